// Example: the options page's part of the schema export. It lists the export's options as the
// page shows them, gives the page's help topic, and opens the InsertCommit editor.
using System;
using System.Collections.Generic;
using System.Reflection;
using Devart.DbForge;
using Devart.DbForge.Oracle;
using Devart.Shell;
using Devart.Shell.Common;

static class OptionsPage
{
    [STAThread]
    static void Main()
    {
        ServiceManager.Shell.IdeType = IdeType.Visual;
        OracleDataOptionGroup group = new OracleDataOptionGroup("OracleSchemaExportWizard", "Schema Export");
        group.SetDefaults();
        Type controllerType = typeof(OracleDataOptionGroup).GetCustomAttribute<OptionGroupControllerAttribute>().ControllerType;
        OptionGroupController controller = (OptionGroupController)Activator.CreateInstance(controllerType);

        foreach (FieldInfo field in group.GetType().GetFields())
        {
            if (controller.IsVisible(null, group, field.Name))
                Console.WriteLine("{0}: {1}", controller.GetDisplayText(null, group, field.Name), field.GetValue(group));
        }
        Console.WriteLine("Help: {0}, context id {1}", CommonHelpKeywords.GetWebTopic(HelpKeywords.SchemaExportOptionsPage),
            CommonHelpKeywords.GetContextId(HelpKeywords.SchemaExportOptionsPage));

        controller.Edit(null, group, "InsertCommit", new List<string>());
        Console.WriteLine("InsertCommit: {0}, InsertCommitAfter: {1}", group.InsertCommit, group.InsertCommitAfter);
    }
}
