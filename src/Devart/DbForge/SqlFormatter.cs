// A plain stand-in for the SQL formatter: it only puts each top-level item within a statement's
// outer parentheses on its own line, indented two spaces. See README.
using System;
using System.Text;

namespace Devart.DbForge
{
    public static class SqlFormatter
    {
        public static string Format(string text)
        {
            StringBuilder result = new StringBuilder();
            // The quote character of an open string or quoted name, '\0' outside one; parentheses,
            // commas and semicolons inside are copied as they stand, and a doubled '' closes and
            // reopens.
            char quote = '\0';
            // Rises and falls on every '(' and ')' outside quotes even when no break is written,
            // so the comma in NUMBER(10, 2), at depth 2, stays on its line.
            int depth = 0;
            bool outer = true;
            bool lineStart = false;
            foreach (char c in text)
            {
                if (quote != '\0' || c == '"' || c == '\'')
                    quote = quote == '\0' ? c : (c == quote ? '\0' : quote);
                else if (c == '(' && depth++ == 0 && outer)
                {
                    result.Append("(" + Environment.NewLine + "  ");
                    lineStart = true;
                    continue;
                }
                else if (c == ')' && --depth == 0 && outer)
                {
                    result.Append(Environment.NewLine + ")");
                    // Only the first top-level group of a statement is split: in INSERT INTO T (A,
                    // B) VALUES (1, 2) the column list is broken up but the values stay as they
                    // are until a ';' at depth 0.
                    outer = false;
                    continue;
                }
                else if (c == ',' && depth == 1 && outer)
                {
                    result.Append("," + Environment.NewLine + "  ");
                    lineStart = true;
                    continue;
                }
                else if (c == ';' && depth == 0)
                    outer = true;
                if (lineStart && c == ' ')
                    continue;
                lineStart = false;
                result.Append(c);
            }
            return result.ToString();
        }
    }
}
