/*
 * Specializes the generic Backup process for Oracle in four ways: it adds user information to the
 * DDL, wraps each table's data in ALTER text when foreign keys are to be disabled, resets the
 * session schema at the end of the script, and chooses how each column value is read.
 * PrepareForTable records the current table and a copy with foreign keys disabled, and
 * FinishTableDataBlock reads those same two fields, so for each table the former must run first.
 * AnalyzeRowSize fills isVarLengthColumn, which RetrieveProviderSpecificValue then indexes by
 * field number. RetrieveProviderSpecificValue also grows the inherited retrieveDataMethods cache
 * one column at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.InteropServices;
using Devart.Data.Oracle;
using Devart.DbForge.DbObjectControllers.Oracle;
using Devart.DbForge.DbObjects;
using Devart.DbForge.DbObjects.Oracle;
using Devart.DbForge.Oracle;

namespace Devart.DbForge.Oracle
{
    class OracleBackup : Backup
    {
        // Fields...
        private OracleTable alteredTable;
        private int currentRowNumber = 0;
        /// <summary>
        /// Table whose data is being written; set by PrepareForTable and read again by
        /// FinishTableDataBlock.
        /// </summary>
        private IDbTable generatingTable;
        /// <summary>
        /// Set when a UseStatement object is generated and never cleared in this class; PostBackup
        /// checks it to decide whether to append the schema reset block.
        /// </summary>
        private bool currentSchemaChanged = false;

        public OracleBackup()
            : base(Constants.OracleProviderId)
        {
        }

        protected override void OnObjectDdlGenerated(ObjectDdlGeneratedEventArgs e)
        {
            // Only the object type "UseStatement" is matched, using a case-sensitive comparison;
            // every event still reaches the base handler below.
            if (e.ObjectType == "UseStatement")
            {
                // Need execute "ALTER SESSION SET CURRENT_SCHEMA = USER" so that "use SchemaName" work correctly.
                currentSchemaChanged = true;
            }
            base.OnObjectDdlGenerated(e);
        }

        #region Ddl

        protected override void InitializeDdlGenerator()
        {
            base.InitializeDdlGenerator();
            // With IncludeUserInfo on, the backup's Database name is registered with the DDL
            // generator as an object of type "User", with an empty first argument.
            if (BackupTemplate.Options.GetValue<bool>("IncludeUserInfo"))
                DdlGenerator.AddObjectInfo(string.Empty, "User", new[] { BackupTemplate.Database });
        }

        #endregion

        #region Tables Data

        protected override void FinishTableDataBlock(CharList buffer)
        {
            base.FinishTableDataBlock(buffer);

            // Does nothing unless DisableConstraints is on, and then needs alteredTable and
            // generatingTable as set by PrepareForTable for this same table.
            if (BackupTemplate.Options.GetValue<bool>("DisableConstraints"))
            {
                if (!BackupTemplate.Options.GetValue<bool>("UseSchemaNamePrefix"))
                    NameConverter.Validate(generatingTable.Name, ValidateOptions.NoSchema); // throw exception if invalid name
                else
                {
                    string curFullName = generatingTable.FullName;
                }
                // The two tables are compared in the opposite order from PrepareForTable, which
                // compares the clone against the original. The text written here is therefore the
                // counterpart of that earlier text. A null or empty result writes nothing.
                string alterText = generatingTable.GetAlterText(alteredTable, BackupTemplate.Options);
                if (!string.IsNullOrEmpty(alterText))
                {
                    // The newline separates the statement from what base.FinishTableDataBlock has
                    // just written.
                    WriteOutputBuffer(Environment.NewLine);
                    WriteOutputBuffer(alterText, BackupTemplate.Options.GetValue<bool>("FormatDdlText"));
                }
            }
        }

        protected override void PrepareForTable(BackupReaderItem record)
        {
            base.PrepareForTable(record);

            // Stored before the option check, so generatingTable names the current table even when
            // constraints are left alone.
            generatingTable = record.Table;

            if (BackupTemplate.Options.GetValue<bool>("DisableConstraints"))
            {
                // In the clone only OracleForeignKey constraints are set to disabled; other
                // constraint types keep their Enabled value.
                alteredTable = (OracleTable) generatingTable.CloneTo(null);

                foreach (IOracleConstraint constraint in alteredTable.Constraints)
                {
                    if (constraint is OracleForeignKey)
                        constraint.Enabled = false;
                }

                if (!BackupTemplate.Options.GetValue<bool>("UseSchemaNamePrefix"))
                    NameConverter.Validate(generatingTable.Name, ValidateOptions.NoSchema); // throw exception if invalid name
                else
                {
                    string curFullName = generatingTable.FullName;
                }
                // Compares the clone against the original, so the only difference carried into the
                // alter text is the foreign-key change made above.
                string alterText = alteredTable.GetAlterText(generatingTable, BackupTemplate.Options);
                if (!string.IsNullOrEmpty(alterText))
                {
                    WriteOutputBuffer(Environment.NewLine);
                    WriteOutputBuffer(alterText, BackupTemplate.Options.GetValue<bool>("FormatDdlText"));
                }
            }
        }

        protected override void PostBackup()
        {
            base.PostBackup();

            // Appended only when IncludeUseDatabase is on and a use statement was generated
            // earlier in this backup.
            if (BackupTemplate.Options.GetValue<bool>("IncludeUseDatabase") && currentSchemaChanged)
            {
                WriteBackupBuffer(Environment.NewLine, false);
                // The PL/SQL block reads the connected user from DUAL and sets CURRENT_SCHEMA back
                // to it. The closing "/" line ends the block so that script runners execute it.
                WriteBackupBuffer(OracleSR.CommentUse +
                "DECLARE\r\n" +
                "  p VARCHAR2(255);\r\n" +
                "BEGIN \r\n" +
                "  SELECT USER INTO p FROM DUAL;\r\n" +
                "  EXECUTE IMMEDIATE 'ALTER SESSION SET CURRENT_SCHEMA = ' || p;\r\n" +
                "END;\r\n" +
                "/", false);
            }
        }

        /// <summary>
        /// Stateless readers kept in the per-column cache: BFILE values are wrapped in a BFileName
        /// built from the provider's OracleBFile, and columns of unknown type always yield DBNull.
        /// </summary>
        static RetrieveDataMethod retrieveAsBFileName = (locReader, locField) => new BFileName((OracleBFile)locReader.GetProviderSpecificValue(locField));
        static RetrieveDataMethod retrieveAsNull = (locReader, locField) => DBNull.Value;

        /// <summary>
        /// Returns one column's value for the current row. The first time a field index is seen, a
        /// reader is picked and appended to retrieveDataMethods. Because Add stores it at index
        /// Count, the cache stays aligned only if fields are first requested in the order 0, 1, 2
        /// and so on. Later rows reuse the cached choice.
        /// </summary>
        protected override object RetrieveProviderSpecificValue(IList<IDbColumn> supportedColumns, DbDataReader reader, int field)
        {
            if (retrieveDataMethods.Count <= field)
            {
                // The tests run in this order, so a type that matches several goes to the first
                // branch. Non-binary numerics, text and string types, and ROWID or UROWID are read
                // as strings.
                if ((supportedColumns[field].DataType.IsNumeric && !supportedColumns[field].DataType.IsBinary) ||
                    (supportedColumns[field].DataType.IsText || supportedColumns[field].DataType.IsString ||
                    supportedColumns[field].DataType.Name == "ROWID" || supportedColumns[field].DataType.Name == "UROWID"))
                {
                    retrieveDataMethods.Add(new RetrieveDataMethod(RetrieveAsString));
                }
                else if ((supportedColumns[field].DataType.IsBlob || supportedColumns[field].DataType.IsBinary) && 
                    supportedColumns[field].DataType.Name != "BFILE")
                {
                    retrieveDataMethods.Add(new RetrieveDataMethod(RetrieveAsBinGetVal));
                }
                else if (supportedColumns[field].DataType.Name == "BFILE")
                {
                    retrieveDataMethods.Add(new RetrieveDataMethod(retrieveAsBFileName));
                }
                else if (!((OracleColumnType)supportedColumns[field].DataType).IsKnownType)
                {
                    retrieveDataMethods.Add(new RetrieveDataMethod(retrieveAsNull));
                }
                else
                    retrieveDataMethods.Add(null);
            }

            // The cache entry is created before this check, so a NULL in the first row still fixes
            // the reader for that column. A NULL in a column that AnalyzeRowSize flagged as
            // variable-length adds 4 to currentBufferSize.
            if (reader.IsDBNull(field))
            {
                if (isVarLengthColumn[field])
                    currentBufferSize += 4;
                return DBNull.Value;
            }

            if (retrieveDataMethods[field] != null)
            {
                return retrieveDataMethods[field](reader, field);
            }

            return reader.GetProviderSpecificValue(field);
        }

        /// <summary>
        /// Estimates the size of one row and rebuilds isVarLengthColumn with one flag per column,
        /// in column order. Unknown types count 4 and are flagged. Known types in the switch add a
        /// fixed estimate, and known types not listed add nothing but are flagged. For example,
        /// NUMBER(10) adds 10*2+2+2 = 24 and CHAR(20) adds 40, so those two columns give 64.
        /// </summary>
        protected override long AnalyzeRowSize(IList<IDbColumn> supportedColumns)
        {
            long rowLength = 0;
            this.isVarLengthColumn.Clear();
            for (int i = 0; i < supportedColumns.Count; i++)
            {
                OracleColumn column = (OracleColumn)supportedColumns[i];
                OracleColumnType type = (OracleColumnType)column.DataType;

                if (type.IsKnownType)
                    this.isVarLengthColumn.Add(false);
                else
                {
                    this.isVarLengthColumn.Add(true);
                    rowLength += 4;
                    continue;
                }

                switch (type.Name)
                {
                    case "NUMBER":
                    {
                        rowLength += ((type.Precision.GetValueOrDefault() * 2) + 2) + 2;
                        break;
                    }
                    case "CHAR":
                    case "NCHAR":
                        rowLength += type.Length * 2;
                        break;
                    case "RAW":
                        rowLength += type.Length;
                        break;
                    case "FLOAT":
                    case "BINARY_FLOAT":
                    case "BINARY_DOUBLE":
                        // For example, a precision of 126 adds (126+2)*2 = 256, and a missing
                        // precision adds 4.
                        rowLength += ((type.Precision.GetValueOrDefault() + 2) * 2);
                        break;
                    case "DATE":
                        // Date, timestamp and interval types count the marshalled size of the
                        // matching provider structure.
                        rowLength += Marshal.SizeOf(typeof(OracleDate));
                        break;
                    case "TIMESTAMP":
                    case "TIMESTAMP WITH LOCAL TIME ZONE":
                    case "TIMESTAMP WITH TIME ZONE":
                        rowLength += Marshal.SizeOf(typeof(OracleTimeStamp));
                        break;
                    case "INTERVAL YEAR TO MONTH":
                        rowLength += Marshal.SizeOf(typeof(OracleIntervalYM));
                        break;
                    case "INTERVAL DAY TO SECOND":
                        rowLength += Marshal.SizeOf(typeof(OracleIntervalDS));
                        break;
                    case "ROWID":
                        rowLength += 20;
                        break;
                    case "UROWID":
                        rowLength += 4000;
                        break;
                    case "BFILE":
                        rowLength += 500;
                        break;
                    default:
                        // The flag was already added as false above, so it is overwritten by index
                        // here, not appended.
                        this.isVarLengthColumn[i] = true;
                        break;
                }
            }
            return rowLength;
        }

        /// <summary>
        /// Cancels the command first, then closes the reader in finally so the reader is closed
        /// even if Cancel throws; either argument may be null.
        /// </summary>
        protected override void AbortReader(IDataReader reader, Devart.DbForge.Data.IDbCommandExtension command)
        {
            try
            {
                if (command != null)
                    command.Cancel();
            }
            finally
            {
                if (reader != null && !reader.IsClosed)
                    reader.Close();
            }
        }

        #endregion
    }
}
