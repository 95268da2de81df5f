using System.Collections;
using System.Collections.Generic;

namespace Devart.Shell.Common
{
    /// <summary>
    /// The shell's help tables: a keyword's web topic, and its context id in the help file.
    /// </summary>
    public static class CommonHelpKeywords
    {
        private static readonly Dictionary<string, string> webKeywords = new Dictionary<string, string>();
        private static readonly Hashtable keywords = new Hashtable();

        public static void AddWebKeywordTable(IDictionary<string, string> table)
        {
            foreach (KeyValuePair<string, string> item in table)
                webKeywords[item.Key] = item.Value;
        }

        public static void AddKeywordTable(Hashtable table)
        {
            foreach (DictionaryEntry item in table)
                keywords[item.Key] = item.Value;
        }

        /// <summary>
        /// Null for a keyword that has no web topic.
        /// </summary>
        public static string GetWebTopic(string keyword)
        {
            string topic;
            return webKeywords.TryGetValue(keyword, out topic) ? topic : null;
        }

        /// <summary>
        /// Null for a keyword that has no context id.
        /// </summary>
        public static int? GetContextId(string keyword)
        {
            return keywords[keyword] as int?;
        }
    }
}
