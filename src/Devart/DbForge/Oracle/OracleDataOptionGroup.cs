/*
 * Defines the Oracle data-export option group, which adds user-info, commit, column-name and
 * logging settings to the DDL options it inherits. It also defines a controller that changes how
 * the commit options appear. The controller hides InsertCommitAfter and folds it into the
 * InsertCommit entry. That entry's label shows the current interval, and editing it opens a number
 * dialog that sets both fields together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Devart.Data.Oracle;
using Devart.DbForge.Oracle;
using Devart.Shell;
using Devart.Shell.Controls;

namespace Devart.DbForge.Oracle
{
    [OptionGroupController(typeof(OracleDataOptionGroupController))]
    public class OracleDataOptionGroup : OracleDdlOptionGroup
    {
        public OracleDataOptionGroup(string id, string displayName) 
            : base(id, displayName)
        {
        }

        [Persistent,
        FullDescription(typeof(OracleSR), "DdlOptionDescription_IncludeUserInfo"),
        Category("Users"), DefaultValue(false),
        StringResource(typeof(OracleSR), "DdlOption_IncludeUserInfo")]
        public bool IncludeUserInfo;

        public override void SetDefaults()
        {
            base.SetDefaults();
            // Only the group whose Id is "OracleSchemaExportWizard" has IncludeUserInfo forced to
            // false after the base defaults run; other ids keep whatever the base set.
            if (this.Id == "OracleSchemaExportWizard")
            {
                this.IncludeUserInfo = false;
            }
        }

        public override object Clone()
        {
            // A new group with the same Id and displayName is created, and CopyTo transfers the
            // field values into it.
            OracleDataOptionGroup result = new OracleDataOptionGroup(this.Id, this.displayName);
            this.CopyTo(result);
            return result;
        }

        [Category("DataBackup"), DefaultValue(false), Persistent,
        StringResource(typeof(DbStringsRes), "DataOption_InsertCommit"),
        FullDescription(typeof(DbStringsRes), "DataOptionDescription_InsertCommit")]
        public bool InsertCommit;

        [StringResource(typeof(DbStringsRes), "DataOption_InsertCommitAfter")]
        [Persistent, DefaultValue(100)]
        public int InsertCommitAfter = 100;

        [Persistent, Category("DataBackup"), DefaultValue(false), 
        StringResource(typeof(SR), "DdlOption_IncludeColumnNames"),
        FullDescription(typeof(SR), "DdlOptionDescription_IncludeColumnNames")]
        public bool IncludeColumnNames;

        [Persistent, DefaultValue(false)]
        public bool WriteLog;

        [Persistent, DefaultValue(ErrorHandlingMode.Abort)]
        public ErrorHandlingMode ErrorHandlingMode;

        [Persistent, DefaultValue("SchemaExport.log")]
        public string LogFileName = "SchemaExport.log";
    }

    internal sealed class OracleDataOptionGroupController : OracleDdlOptionGroupController
    {
        public override string GetDisplayText(object context, IOptionGroup group, string name)
        {
            if (name == "InsertCommit")
            {
                // The label resource is a format string that receives the current
                // InsertCommitAfter value, for example 100 by default.
                return string.Format(DbStringsRes.DataOption_InsertCommit, GetValue(context, group, "InsertCommitAfter"));
            }
            return base.GetDisplayText(context, group, name);
        }

        public override bool IsVisible(object context, IOptionGroup group, string name)
        {
            if (name == "InsertCommitAfter")
            {
                // Hidden because it is changed only through the InsertCommit editor.
                return false;
            }
            return base.IsVisible(context, group, name);
        }

        public override bool HasSpecialEditor(object context, IOptionGroup group, string name)
        {
            if (name == "InsertCommit")
            {
                return true;
            }
            return base.HasSpecialEditor(context, group, name);
        }

        public override bool Edit(object context, IOptionGroup group, string name, IList<string> optionsToRefresh)
        {
            if (name == "InsertCommit")
            {
                using (CustomValueEditor editor = new CustomValueEditor(
                    GetValue(context, group, "InsertCommitAfter"),
                    DbStringsRes.DataOption_InsertCommitAfter))
                {
                    editor.AllowZeroValue = false;
                    // On OK, InsertCommit is set to true even if it was off, the interval is
                    // stored, and true is returned. On cancel, control falls through to base.Edit.
                    if (editor.ShowDialog(ServiceManager.Windows.DialogOwner) == System.Windows.Forms.DialogResult.OK)
                    {
                        group.SetValue("InsertCommit", true);
                        group.SetValue("InsertCommitAfter", editor.Result);
                        return true;
                    }
                }
            }
            return base.Edit(context, group, name, optionsToRefresh);
        }
    }
}
