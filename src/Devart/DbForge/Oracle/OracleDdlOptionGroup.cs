/*
 * Declares the DDL options of the Oracle schema export as public fields on an option group, each
 * carrying its default, category, display text and description keys as attributes. The export
 * reads them by field name through IOptionGroup.GetValue: for example, NameConverter.GetName reads
 * UseSchemaNamePrefix and Backup reads FormatDdlText.
 */
using System.ComponentModel;
using Devart.Shell;

namespace Devart.DbForge.Oracle
{
    /// <summary>
    /// DDL options of the Oracle schema export.
    /// </summary>
    public abstract class OracleDdlOptionGroup : OptionGroup
    {
        protected OracleDdlOptionGroup(string id, string displayName)
            : base(id, displayName)
        {
        }

        [Persistent, Category("Ddl"), DefaultValue(true),
        StringResource(typeof(OracleSR), "DdlOption_DisableConstraints"),
        FullDescription(typeof(OracleSR), "DdlOptionDescription_DisableConstraints")]
        public bool DisableConstraints = true;

        /// <summary>
        /// When on, names are written as "SCHEMA"."NAME"; when off, just as "NAME".
        /// </summary>
        [Persistent, Category("Ddl"), DefaultValue(false),
        StringResource(typeof(OracleSR), "DdlOption_UseSchemaNamePrefix"),
        FullDescription(typeof(OracleSR), "DdlOptionDescription_UseSchemaNamePrefix")]
        public bool UseSchemaNamePrefix;

        /// <summary>
        /// When on, Backup passes each DDL statement through SqlFormatter before writing it.
        /// </summary>
        [Persistent, Category("Ddl"), DefaultValue(false),
        StringResource(typeof(OracleSR), "DdlOption_FormatDdlText"),
        FullDescription(typeof(OracleSR), "DdlOptionDescription_FormatDdlText")]
        public bool FormatDdlText;

        /// <summary>
        /// Backup.Execute reads this to open the script with ALTER SESSION SET CURRENT_SCHEMA.
        /// </summary>
        [Persistent, Category("Ddl"), DefaultValue(true),
        StringResource(typeof(OracleSR), "DdlOption_IncludeUseDatabase"),
        FullDescription(typeof(OracleSR), "DdlOptionDescription_IncludeUseDatabase")]
        public bool IncludeUseDatabase = true;
    }

    internal class OracleDdlOptionGroupController : OptionGroupController
    {
    }
}
