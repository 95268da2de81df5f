/*
 * Checks the exported script end to end through CommandLineTests.Export over a small DEPT/EMP
 * database, then tests table alter text and row size analysis directly. The script puts DDL for
 * every table first, with foreign keys added afterwards by ALTER TABLE. Data follows table by
 * table, each table's foreign keys disabled around its inserts, and a block resetting the current
 * schema comes last. Project file lines change this layout, value types decide each literal's
 * form, and the error handling mode decides whether a failing table ends the export or is logged
 * and skipped.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Devart.Data.Oracle;
using Devart.DbForge.DbObjects;
using Devart.DbForge.DbObjects.Oracle;
using Devart.DbForge.Oracle;
using Xunit;
using static BackEnd.Tests.CommandLineTests;

namespace BackEnd.Tests
{
    public class ExportTests
    {
        private const string Schema =
            "CREATE TABLE DEPT (DEPTNO NUMBER(2) NOT NULL PRIMARY KEY, DNAME VARCHAR2(14));" +
            "CREATE TABLE EMP (EMPNO NUMBER(4) NOT NULL PRIMARY KEY, DEPTNO NUMBER(2) REFERENCES DEPT (DEPTNO));" +
            "INSERT INTO DEPT VALUES (10, 'ACCOUNTING'); INSERT INTO DEPT VALUES (20, 'O''BRIEN'); INSERT INTO DEPT VALUES (30, NULL);" +
            "INSERT INTO EMP VALUES (7369, 20);";

        [Fact]
        public void ExportWritesDdlThenDataThenTheSchemaReset()
        {
            // The inline primary keys become named constraints PK_<table> inside CREATE TABLE, and
            // EMP's inline REFERENCES becomes FK_EMP_1, added only once both tables exist. DEPT
            // has no foreign key, so its inserts have no DISABLE/ENABLE around them. The doubled
            // quote in O'BRIEN is kept, and the empty DNAME is written as NULL.
            Assert.Equal(
                "ALTER SESSION SET CURRENT_SCHEMA = \"SCOTT\";\n" +
                "CREATE TABLE \"DEPT\" (\"DEPTNO\" NUMBER(2) NOT NULL, \"DNAME\" VARCHAR2(14), CONSTRAINT \"PK_DEPT\" PRIMARY KEY (\"DEPTNO\"));\n" +
                "CREATE TABLE \"EMP\" (\"EMPNO\" NUMBER(4) NOT NULL, \"DEPTNO\" NUMBER(2), CONSTRAINT \"PK_EMP\" PRIMARY KEY (\"EMPNO\"));\n" +
                "ALTER TABLE \"EMP\" ADD CONSTRAINT \"FK_EMP_1\" FOREIGN KEY (\"DEPTNO\") REFERENCES \"DEPT\" (\"DEPTNO\");\n" +
                "INSERT INTO \"DEPT\" VALUES (10, 'ACCOUNTING');\n" +
                "INSERT INTO \"DEPT\" VALUES (20, 'O''BRIEN');\n" +
                "INSERT INTO \"DEPT\" VALUES (30, NULL);\n" +
                "\nALTER TABLE \"EMP\" DISABLE CONSTRAINT \"FK_EMP_1\";\n" +
                "INSERT INTO \"EMP\" VALUES (7369, 20);\n" +
                "\nALTER TABLE \"EMP\" ENABLE CONSTRAINT \"FK_EMP_1\";\n" +
                "\n-- Sets the current schema back to the user's own\n" +
                "DECLARE\n  p VARCHAR2(255);\nBEGIN \n  SELECT USER INTO p FROM DUAL;\n" +
                "  EXECUTE IMMEDIATE 'ALTER SESSION SET CURRENT_SCHEMA = ' || p;\nEND;\n/",
                Export(Schema, ""));
        }

        /// <summary>
        /// Each row gives project file lines (key=value, several joined by \n), a piece of text,
        /// and whether that text must appear; false rows check that an option removes something.
        /// </summary>
        [Theory]
        [InlineData("IncludeUserInfo=True", "CREATE USER \"SCOTT\" NO AUTHENTICATION;\nALTER SESSION", true)]
        [InlineData("IncludeUseDatabase=False", "CURRENT_SCHEMA", false)]
        [InlineData("DisableConstraints=False", "DISABLE CONSTRAINT", false)]
        [InlineData("UseSchemaNamePrefix=True", "INSERT INTO \"SCOTT\".\"EMP\" VALUES (7369, 20);\n\nALTER TABLE \"SCOTT\".\"EMP\" ENABLE", true)]
        [InlineData("FormatDdlText=True", "CREATE TABLE \"DEPT\" (\n  \"DEPTNO\" NUMBER(2) NOT NULL,\n  \"DNAME\" VARCHAR2(14),\n  CONSTRAINT \"PK_DEPT\" PRIMARY KEY (\"DEPTNO\")\n);", true)]
        [InlineData("IncludeColumnNames=True", "INSERT INTO \"DEPT\"(\"DEPTNO\", \"DNAME\") VALUES (10, 'ACCOUNTING');", true)]
        [InlineData("InsertCommit=True\nInsertCommitAfter=2", "(10, 'ACCOUNTING');\nINSERT INTO \"DEPT\" VALUES (20, 'O''BRIEN');\nCOMMIT;\nINSERT INTO \"DEPT\" VALUES (30, NULL);\nCOMMIT;\n\nALTER", true)]
        public void ProjectFileOptionsChangeTheScript(string project, string text, bool present)
        {
            string script = Export(Schema, project);
            // The export must have succeeded, otherwise an "exit N" error text would pass the
            // false rows trivially.
            Assert.Contains("INSERT INTO", script);
            Assert.Equal(present, script.Contains(text));
        }

        [Fact]
        public void ValuesAreWrittenByType()
        {
            string script = Export(
                "CREATE TABLE T (N NUMBER(7,2), V VARCHAR2(9), D DATE, S TIMESTAMP(6), Y \"INTERVAL YEAR TO MONTH\", " +
                "Z \"INTERVAL DAY TO SECOND\", R RAW(2), B BLOB, F BFILE, G SDO_GEOMETRY, E VARCHAR2(1));" +
                "INSERT INTO T VALUES (800.5, 'it''s', '2024-01-31 10:00:00', '2024-01-31 10:00:00.123456', '1-6', '2 03:04:05', " +
                "X'00FF', X'AB', 'DIR/f''s.txt', 'POINT(1 2)', NULL);", "");
            // 800.5 stays a plain number, DATE and TIMESTAMP become TO_DATE and TO_TIMESTAMP with
            // matching formats (FF6 for microseconds), and '2 03:04:05' comes back with six
            // fraction digits. Both RAW and BLOB are written as HEXTORAW, the BFILE text splits at
            // the slash into alias and file name with the quote doubled, and both the SDO_GEOMETRY
            // value and the NULL give NULL.
            Assert.Contains("INSERT INTO \"T\" VALUES (800.5, 'it''s', TO_DATE('2024-01-31 10:00:00', 'YYYY-MM-DD HH24:MI:SS'), " +
                "TO_TIMESTAMP('2024-01-31 10:00:00.123456', 'YYYY-MM-DD HH24:MI:SS.FF6'), INTERVAL '1-6' YEAR TO MONTH, " +
                "INTERVAL '2 03:04:05.000000' DAY TO SECOND, HEXTORAW('00FF'), HEXTORAW('AB'), BFILENAME('DIR', 'f''s.txt'), NULL, NULL);", script);
        }

        [Fact]
        public void AFailingTableEndsTheExportUnderAbortAndIsLoggedAndSkippedUnderIgnore()
        {
            // A"B holds a double quote, which no Oracle identifier may hold, and C's DATE column
            // holds text that is not a date. C also references F, which is created after it.
            const string sql = "CREATE TABLE \"A\"\"B\" (X NUMBER); CREATE TABLE C (D DATE, E NUMBER REFERENCES F (G)); CREATE TABLE F (G NUMBER PRIMARY KEY);" +
                "INSERT INTO C VALUES ('not a date', 1); INSERT INTO F VALUES (1);";
            // Under the default Abort, the first failing table ends the run with exit 1 and a
            // message naming that table, so C is never reached.
            Assert.Equal("exit 1: Table A\"B: \"A\"B\" can't be written as an Oracle identifier.\n", Export(sql, "").Replace("\r\n", "\n"));

            string log = Path.GetTempFileName();
            // Under Ignore both failing tables are dropped and logged, one line each in order. C's
            // constraint wrapping stays with nothing between its two lines, and F's data is still
            // written.
            string script = Export(sql, "ErrorHandlingMode=Ignore\nWriteLog=True\nLogFileName=" + log);
            Assert.DoesNotContain("A\"B", script);
            Assert.DoesNotContain("INSERT INTO \"C\"", script);
            Assert.Contains("ALTER TABLE \"C\" DISABLE CONSTRAINT \"FK_C_1\";\n\nALTER TABLE \"C\" ENABLE CONSTRAINT \"FK_C_1\";", script);
            Assert.Contains("INSERT INTO \"F\" VALUES (1);", script);
            string[] logged = File.ReadAllLines(log);
            Assert.Equal(2, logged.Length);
            Assert.StartsWith("Table A\"B: ", logged[0]);
            Assert.StartsWith("Table C: ", logged[1]);
        }

        /// <summary>
        /// A fresh EMP owned by SCOTT, with an enabled primary key and a foreign key referring to
        /// it, each time it is called, so the last check below compares two equal but separate
        /// tables.
        /// </summary>
        private static OracleTable Table()
        {
            OracleTable dept = new OracleTable("SCOTT", "EMP");
            OracleConstraint key = new OracleConstraint("PK_EMP", "EMP", true);
            dept.Constraints.Add(key);
            dept.Constraints.Add(new OracleForeignKey("FK_EMP_1", "EMP", true, key));
            return dept;
        }

        [Fact]
        public void AlterTextTakesOneTableToTheOther()
        {
            // After SetDefaults no schema prefix is used, as the first expected text shows.
            OracleDataOptionGroup options = new OracleDataOptionGroup("OracleSchemaExportWizard", "");
            options.SetDefaults();
            OracleTable table = Table();
            // The clone's constraints are separate objects, since disabling them leaves the
            // originals enabled, as checked next.
            OracleTable disabled = (OracleTable)table.CloneTo(null);
            disabled.Constraints.ForEach(constraint => constraint.Enabled = false);

            Assert.True(table.Constraints.TrueForAll(constraint => constraint.Enabled));
            // The receiver is the state to reach: going from table to disabled gives DISABLE for
            // each constraint in order, and the reverse gives ENABLE.
            Assert.Equal("ALTER TABLE \"EMP\" DISABLE CONSTRAINT \"PK_EMP\";\nALTER TABLE \"EMP\" DISABLE CONSTRAINT \"FK_EMP_1\";\n",
                disabled.GetAlterText(table, options).Replace("\r\n", "\n"));
            options.UseSchemaNamePrefix = true;
            Assert.Equal("ALTER TABLE \"SCOTT\".\"EMP\" ENABLE CONSTRAINT \"PK_EMP\";\nALTER TABLE \"SCOTT\".\"EMP\" ENABLE CONSTRAINT \"FK_EMP_1\";\n",
                table.GetAlterText(disabled, options).Replace("\r\n", "\n"));
            // Equal tables give empty text.
            Assert.Equal("", table.GetAlterText(Table(), options));
        }

        /// <summary>
        /// Exposes the protected AnalyzeRowSize and the isVarLengthColumn list it fills, one flag
        /// per column.
        /// </summary>
        private sealed class RowSizeBackup : OracleBackup
        {
            public long RowSize(IList<IDbColumn> columns, out List<bool> varLength)
            {
                long size = AnalyzeRowSize(columns);
                varLength = isVarLengthColumn;
                return size;
            }
        }

        [Fact]
        public void RowSizeSumsEachKnownTypeAndFlagsTheRest()
        {
            List<IDbColumn> columns = new List<IDbColumn>
            {
                new OracleColumn("N", new OracleColumnType("NUMBER", 22, 10, null), true),
                new OracleColumn("C", new OracleColumnType("CHAR", 5, 5, null), true),
                new OracleColumn("R", new OracleColumnType("RAW", 16, 16, null), true),
                new OracleColumn("D", new OracleColumnType("DATE", 7, null, null), true),
                new OracleColumn("T", new OracleColumnType("TIMESTAMP(6) WITH TIME ZONE", 13, null, 6), true),
                new OracleColumn("V", new OracleColumnType("VARCHAR2", 30, 30, null), true),
                new OracleColumn("G", new OracleColumnType("SDO_GEOMETRY", 1, null, null), true),
            };
            List<bool> varLength;
            Assert.Equal(24 + 10 + 16 + Marshal.SizeOf(typeof(OracleDate)) + Marshal.SizeOf(typeof(OracleTimeStamp)) + 4,
                new RowSizeBackup().RowSize(columns, out varLength));
            Assert.Equal(new[] { false, false, false, false, false, true, true }, varLength);
        }
    }
}
