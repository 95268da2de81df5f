/*
 * Checks the schema export option group and its controller: SetDefaults overwriting earlier
 * values, Clone giving an independent copy whose values can be set by name, how the commit count
 * is shown, and how help keywords map to web topics and context ids.
 */
using Devart.DbForge;
using Devart.DbForge.Oracle;
using Devart.Shell;
using Devart.Shell.Common;
using Xunit;

namespace BackEnd.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Two options are set opposite to their defaults before SetDefaults, so the next test
        /// shows SetDefaults overwriting them.
        /// </summary>
        private static OracleDataOptionGroup Group()
        {
            OracleDataOptionGroup group = new OracleDataOptionGroup("OracleSchemaExportWizard", "Schema Export");
            group.IncludeUserInfo = true;
            group.DisableConstraints = false;
            group.SetDefaults();
            return group;
        }

        [Fact]
        public void DefaultsComeFromTheDefaultValues()
        {
            OracleDataOptionGroup group = Group();
            Assert.False(group.IncludeUserInfo);
            Assert.True(group.DisableConstraints);
            Assert.True(group.IncludeUseDatabase);
            Assert.Equal(100, group.InsertCommitAfter);
            Assert.Equal(ErrorHandlingMode.Abort, group.ErrorHandlingMode);
        }

        [Fact]
        public void CloneKeepsValuesApart()
        {
            OracleDataOptionGroup group = Group();
            group.InsertCommitAfter = 7;
            OracleDataOptionGroup clone = (OracleDataOptionGroup)group.Clone();
            // SetValue takes the option's name; a decimal becomes the int count, and the string
            // "Ignore" becomes the enum value.
            clone.SetValue("InsertCommitAfter", 9m);
            clone.SetValue("ErrorHandlingMode", "Ignore");
            Assert.Equal("OracleSchemaExportWizard", clone.Id);
            Assert.Equal(7, group.InsertCommitAfter);
            Assert.Equal(9, clone.InsertCommitAfter);
            Assert.Equal(ErrorHandlingMode.Abort, group.ErrorHandlingMode);
            Assert.Equal(ErrorHandlingMode.Ignore, clone.ErrorHandlingMode);
        }

        [Fact]
        public void ControllerShowsTheCommitCountAndHidesIt()
        {
            OracleDataOptionGroup group = Group();
            group.InsertCommitAfter = 250;
            OptionGroupController controller = new OracleDataOptionGroupController();
            // The count of 250 is shown inside InsertCommit's text, while InsertCommitAfter itself
            // is hidden and has no special editor of its own.
            Assert.Equal("Insert COMMIT after every 250 rows", controller.GetDisplayText(null, group, "InsertCommit"));
            Assert.Equal(SR.DdlOption_IncludeColumnNames, controller.GetDisplayText(null, group, "IncludeColumnNames"));
            Assert.True(controller.IsVisible(null, group, "InsertCommit"));
            Assert.False(controller.IsVisible(null, group, "InsertCommitAfter"));
            Assert.True(controller.HasSpecialEditor(null, group, "InsertCommit"));
            Assert.False(controller.HasSpecialEditor(null, group, "InsertCommitAfter"));
        }

        [Fact]
        public void HelpKeywordsGiveTopicsAndContextIds()
        {
            // The help lookups below are checked with the shell's IDE type set to Visual.
            ServiceManager.Shell.IdeType = IdeType.Visual;
            Assert.Equal("Options_Schema_Export_Wizard", CommonHelpKeywords.GetWebTopic(HelpKeywords.SchemaExportOptionsPage));
            Assert.Equal(321, CommonHelpKeywords.GetContextId(HelpKeywords.SchemaExportOptionsPage));
            Assert.Equal("Additional_Query_Export_Utility_Wizard", CommonHelpKeywords.GetWebTopic(HelpKeywords.ExportAdditionalQuery));
            // A page can have a web topic and no context id, and a keyword that is not known gives
            // null.
            Assert.Null(CommonHelpKeywords.GetContextId(HelpKeywords.ExportAdditionalQuery));
            Assert.Null(CommonHelpKeywords.GetWebTopic("Devart.DbForge.Oracle.NoSuchPage"));
        }
    }
}
