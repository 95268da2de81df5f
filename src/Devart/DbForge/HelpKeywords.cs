/*
 * Maps Oracle help keywords to help topics and hands them to CommonHelpKeywords in two tables. One
 * table maps each keyword to a web topic name. The other maps keywords to integer context ids and
 * is added only when the shell's IDE type is Visual. Each keyword is a public static string made
 * by putting OraclePrefix in front of a suffix, so other code uses the field instead of the
 * literal text. Both tables are built once, from the static constructor, and the static field
 * initializers run before its body, so every key is already set when the tables are filled.
 */
using System.Collections;
using System.Collections.Generic;
using Devart.DbForge.Oracle;
using Devart.Shell;
using Devart.Shell.Common;
using Devart.Shell.Controls;

namespace Devart.DbForge
{
    public sealed class HelpKeywords
    {
        #region Private keywords
        /// <summary>
        /// Shared prefix for every keyword below; for example ExportExpStart becomes
        /// "Devart.DbForge.Oracle.Export.ExportStart". Changing it changes every key in both tables
        /// at once.
        /// </summary>
        private const string OraclePrefix = "Devart.DbForge.Oracle.";

        #region Connection Editor
        /// <summary>
        /// Each keyword's full text must stay unique across the class, because both tables below
        /// use it as a key and a repeated key makes their initializers throw during type
        /// initialization.
        /// </summary>
        public static readonly string ConnectionEditor = OraclePrefix + "ConnectionEditor";
        public static readonly string ConnectionEditorDirectMode = OraclePrefix + "ConnectionEditorDirectMode";
        public static readonly string ConnectionEditorGeneral = OraclePrefix + "ConnectionEditorGeneral";
        public static readonly string ConnectionEditorAdvanced = OraclePrefix + "ConnectionEditorAdvanced";
        public static readonly string ConnectionPrompt = OraclePrefix + "ConnectionPrompt";
        public static readonly string ParametersEditor = OraclePrefix + "ParametersEditor";
        public static readonly string AssignPlanTable = OraclePrefix + "AssignPlanTable";
        #endregion
        #region New Export/Import Utility
        /// <summary>
        /// Export and import steps come in pairs marked Exp and Imp in the field name, but the
        /// field name and the suffix do not always line up. For example, ExportImpUsers holds
        /// "Export.ImportSelectUsers" while ExportImpUser holds "Export.ImportUsers", so read the
        /// suffix rather than deriving it from the name.
        /// </summary>
        public static readonly string ExportExpStart = OraclePrefix + "Export.ExportStart";
        public static readonly string ExportImpStart = OraclePrefix + "Export.ImportStart";
        public static readonly string ExportExpUsers = OraclePrefix + "Export.ExportUsers";
        public static readonly string ExportImpUsers = OraclePrefix + "Export.ImportSelectUsers";
        public static readonly string ExportExpOptions = OraclePrefix + "Export.ExportOptions";
        public static readonly string ExportImpOptions = OraclePrefix + "Export.ImportOptions";
        public static readonly string ExportImpFull = OraclePrefix + "Export.ImportFull";
        public static readonly string ExportExpTablespaces = OraclePrefix + "Export.ExportTablespaces";
        public static readonly string ExportExpTable = OraclePrefix + "Export.ExportTable";
        public static readonly string ExportImpTablespaces = OraclePrefix + "Export.ImportTablespaces";
        public static readonly string ExportExpFinish = OraclePrefix + "Export.ExportFinish";
        public static readonly string ExportImpFinish = OraclePrefix + "Export.ImportFinish";
        public static readonly string ExportExpUseFile = OraclePrefix + "Export.ExportUseFile";
        public static readonly string ExportImpUseFile = OraclePrefix + "Export.ImportUseFile";
        public static readonly string ExportImpTable = OraclePrefix + "Export.ImportTables";
        public static readonly string ExportImpTableSelect = OraclePrefix + "Export.ImportTableSelect";
        public static readonly string ExportImpUser = OraclePrefix + "Export.ImportUsers";
        public static readonly string ExportExpProcess = OraclePrefix + "Export.ExportProcess";
        public static readonly string ExportImpProcess = OraclePrefix + "Export.ImportProcess";
        /// <summary>
        /// ExportAdditionalQuery has a web topic in AddWebKeywords but no context id entry in
        /// Register, so it is added to the web table only.
        /// </summary>
        public static readonly string ExportAdditionalQuery = OraclePrefix + "Export.AdditionalQuery";
        #endregion
        #region Tools
        public static readonly string EventMonitor = OraclePrefix + "EventMonitor";
        public static readonly string SessionManager = OraclePrefix + "SessionManager";
        public static readonly string SecurityManager = OraclePrefix + "SecurityManager";
        #endregion
        #region Dialog boxes Oracle
        public static readonly string RebuildIndexForm = OraclePrefix + "RebuildIndexForm";
        public static readonly string EnableConstraintForm = OraclePrefix + "EnableConstraintForm";
        public static readonly string DisableConstraintForm = OraclePrefix + "DisableConstraintForm";
        public static readonly string EnableTriggerForm = OraclePrefix + "EnableTriggerForm";
        public static readonly string DisableTriggerForm = OraclePrefix + "DisableTriggerForm";
        #endregion

        #region SchemaExport/Import wizard
        public static readonly string SchemaExportConnectionPage = OraclePrefix + "SchemaExportConnectionPage";
        public static readonly string SchemaExportObjectsPage = OraclePrefix + "SchemaExportObjectsPage";
        public static readonly string SchemaExportOptionsPage = OraclePrefix + "SchemaExportOptionsPage";
        public static readonly string SchemaExportErrorsPage = OraclePrefix + "SchemaExportErrorsPage";
        public static readonly string SchemaExportProgressPage = OraclePrefix + "SchemaExportProgressPage";
        public static readonly string SchemaExportFinishPage = OraclePrefix + "SchemaExportFinishPage";
        public static readonly string SchemaImportFinishPage = OraclePrefix + "SchemaImportFinishPage";
        public static readonly string SchemaImportFilePage = OraclePrefix + "SchemaImportFilePage";
        public static readonly string SchemaImportProgressPage = OraclePrefix + "SchemaImportProgressPage";
        #endregion

        #region Profiler
        public static readonly string SqlProfiler = OraclePrefix + "SqlProfiler";
        #endregion

        #region projectOptions
        public static readonly string OracleProjectOptionsPage = OraclePrefix + "ProjectOptionsPage";
        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Private so the class cannot be instantiated; everything is reached through static
        /// members.
        /// </summary>
        private HelpKeywords()
        {

        }

        /// <summary>
        /// Runs once, before the first access to any static member of the class. An exception
        /// thrown here, for example from a duplicate key, surfaces as a TypeInitializationException
        /// and leaves the type unusable for the rest of the process.
        /// </summary>
        static HelpKeywords()
        {
            // Web topics are registered whatever the IDE type is.
            AddWebKeywords();
            // Context ids are added only for the Visual IDE type; the guard is inside Register.
            Register();
        }
        #endregion Constructor

        #region Internal Methods

        /// <summary>
        /// Builds the keyword-to-web-topic dictionary and passes it to
        /// CommonHelpKeywords.AddWebKeywordTable. Each value is a topic name with words joined by
        /// underscores; for example, ConnectionEditor maps to "Connection_Manager_Dialog_Box".
        /// Every keyword field declared in the class has an entry here.
        /// </summary>
        private static void AddWebKeywords()
        {
            // The collection initializer calls Add for each pair, so a key listed twice throws
            // ArgumentException while the dictionary is built, before anything is registered.
            Devart.Shell.Common.CommonHelpKeywords.AddWebKeywordTable(new Dictionary<string, string>()
            {
                #region Connection Editor
                {ConnectionEditor, "Connection_Manager_Dialog_Box"},
                {ConnectionEditorDirectMode, "Direct_Connection"},
                {ConnectionEditorGeneral, "General_Database_Connection_Properties_Dialog_Box"},
                {ConnectionEditorAdvanced, "Advanced_Database_Connection_Properties_Dialog_Box"},
                {ConnectionPrompt, "Connect_to_Oracle_Server_Dialog_Box"},
                {ParametersEditor, "Edit_Parameters_Dialog_Box"},
                {AssignPlanTable, "Assign_Plan_Table_Dialog_Box"},
                #endregion
                #region New Export/Import Utility
                {ExportExpStart, "Export_Mode_Export_Utility_Wizard"},
                {ExportImpStart, "Import_Mode_Import_Utility_Wizard"},
                {ExportExpUsers, "Export_Users_Export_Utility_Wizard"},
                {ExportImpUsers, "Select_Users_Import_Utility_Wizard"},
                {ExportExpOptions, "Export_Objects_and_Settings_Export_Utility_Wizard"},
                {ExportImpOptions, "Import_Options_Import_Utility_Wizard"},
                {ExportImpFull, "Import_Whole_File_Import_Utility_Wizard"},
                {ExportExpTablespaces, "Export_Tablespaces_Export_Utility_Wizard"},
                {ExportExpTable, "Export_Tables_Export_Utility_Wizard"},
                {ExportImpTablespaces, "Import_Tablespaces_Import_Utility_Wizard"},
                {ExportExpFinish, "Export_Complete_Export_Utility_Wizard"},
                {ExportImpFinish, "Import_Complete_Import_Utility_Wizard"},
                {ExportExpUseFile, "File_Paths_Export_Utility_Wizard"},
                {ExportImpUseFile, "File_Paths_Import_Utility_Wizard"},
                {ExportImpTable, "Import_Tables_Import_Utility_Wizard"},
                {ExportImpTableSelect, "Select_Tables_Import_Utility_Wizard"},
                {ExportImpUser, "Import_Users_Import_Utility_Wizard"},
                {ExportExpProcess, "Export_Process_Export_Utility_Wizard"},
                {ExportImpProcess, "Import_Process_Import_Utility_Wizard"},
                {ExportAdditionalQuery, "Additional_Query_Export_Utility_Wizard"},
                #endregion
                #region Tools

                {EventMonitor,"Event_Monitor_Window"},
                {SessionManager,"Session_Manager"},
                {SecurityManager,"Security_Manager_Window"},
                #endregion
                #region Dialog boxes Oracle
                { RebuildIndexForm , "Rebuild_Indexes_Dialog_Box"},
                { EnableConstraintForm ,"Enable_Constraints_Dialog_Box"},
                { DisableConstraintForm , "Disable_Constraints_Dialog_Box"},
                { EnableTriggerForm ,  "Enable_Triggers_Dialog_Box"},
                { DisableTriggerForm , "Disable_Triggers_Dialog_Box"},
                #endregion
                #region SchemaExport/Import wizard
                { SchemaExportConnectionPage, "General_Schema_Export_Wizard" },
                { SchemaExportObjectsPage, "Export_Content_Schema_Export_Wizard" },
                { SchemaExportOptionsPage, "Options_Schema_Export_Wizard"},
                { SchemaExportErrorsPage, "Errors_handling_Schema_Export_Wizard"},
                { SchemaExportProgressPage, "Export_Progress_Schema_Export_Wizard" },
                { SchemaExportFinishPage, "Finish_Schema_Export_Wizard"},
                { SchemaImportFinishPage , "Operation_Complete_Schema_Import_Wizard"},
                { SchemaImportFilePage, "Schema_Script_File_Schema_Import_Wizard" },
                { SchemaImportProgressPage,"Import_Progress_Schema_Import_Wizard" },
                #endregion
                { SqlProfiler,"Profiler_View" },
                #region projectOptions
                {OracleProjectOptionsPage , "Project_Options_New_Database_Project_Wizard"},
                #endregion
            });
        }

        /// <summary>
        /// Registers integer help context ids for the keywords. The values are ints stored in a
        /// non-generic Hashtable, so they are boxed and anything reading them must cast back.
        /// </summary>
        private static void Register()
        {
            // For any other IDE type this method adds nothing, and only the web table from
            // AddWebKeywords exists for these keywords.
            if (ServiceManager.Shell.IdeType != IdeType.Visual)
                return;

            #region called by contextId

            // Hashtable.Add also throws on a repeated key. The groups are listed in a different
            // order than in AddWebKeywords, which does not matter for a hash table. Every keyword
            // except ExportAdditionalQuery appears here with its own id.
            Devart.Shell.Common.CommonHelpKeywords.AddKeywordTable(new Hashtable
            {
                #region Connection Editor
                {ConnectionEditor,423},
                {ConnectionEditorDirectMode,122},
                {ConnectionEditorGeneral,146},
                {ConnectionEditorAdvanced,147},
                {ConnectionPrompt,103},
                {ParametersEditor,66},
                {AssignPlanTable, 145},
                #endregion
                #region Tools

                {EventMonitor,260},
                {SessionManager,261},
                {SecurityManager , 276},
                #endregion
                #region Dialog boxes Oracle
                { RebuildIndexForm ,  141},
                { EnableConstraintForm , 101},
                { DisableConstraintForm ,  102},
                { EnableTriggerForm , 150},
                { DisableTriggerForm , 153},
                #endregion
                #region SchemaExport/Import wizard
                {SchemaExportFinishPage, 155},
                {SchemaExportProgressPage,154},
                {SchemaExportConnectionPage ,151},
                {SchemaExportObjectsPage , 180},
                {SchemaExportOptionsPage , 321},
                {SchemaExportErrorsPage , 152},
                {SchemaImportFinishPage , 216},
                {SchemaImportFilePage , 156},
                {SchemaImportProgressPage , 157},
                #endregion
                #region New Export/Import Utility
                {ExportExpStart,186},
                {ExportImpStart,194},
                {ExportExpUsers,188},
                {ExportImpUsers,205},
                {ExportExpOptions,189},
                {ExportImpOptions,201},
                {ExportImpFull,198},
                {ExportExpTablespaces,191},
                {ExportExpTable,187},
                {ExportImpTablespaces,199},
                {ExportExpFinish,193},
                {ExportImpFinish,204},
                {ExportExpUseFile,190},
                {ExportImpUseFile,202},
                {ExportImpTable,195},
                {ExportImpTableSelect,196},
                {ExportImpUser,197},
                {ExportExpProcess,192},
                {ExportImpProcess,203},
                #endregion
                { SqlProfiler, 541 },
                {OracleProjectOptionsPage , 373},
            });

            #endregion
        }
        #endregion
    }
}
