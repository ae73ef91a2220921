using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using teltelix.Cas.Util;

namespace teltelix.Cas.Queries
{
    /// <summary>
    /// Turns a conditions string into a where clause. Conditions are separated by ';', each
    /// "key op value" with op one of = != &lt;&gt; &lt; &gt; &lt;= &gt;=; a string value may be
    /// quoted. Example: "context = DR1; timeout >= 60".
    /// </summary>
    public class ConditionFactory
    {
        private static Regex conditionRx = new Regex(@"^\s*(?<key>[a-z]+)\s*(?<op><=|>=|!=|<>|=|<|>)\s*(?<value>.*?)\s*$",
            RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);

        // key -> servers column; the int keys are numeric columns
        private static Dictionary<string, string> serverColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "name", "[name]" }, { "timeout", "[queue]" }, { "context", "[target]" }, { "dbuser", "[usr]" },
            { "dbmachine", "[host]" }, { "dbcatalog", "[cat]" }, { "execcap", "[execlimit]" }, { "gpriv", "[privs]" },
            { "dbpw", "[password]" }
        };
        private static string[] intKeys = new string[] { "timeout", "execcap" };

        /// <summary>
        /// The where clause (without "where") over the servers table for the GetServers conditions.
        /// </summary>
        public static string ServerConditions2SQL(string conditions)
        {
            List<string> clauses = new List<string>();
            foreach (string condition in conditions.Split(';'))
            {
                if (condition.Trim().Length == 0)
                {
                    continue;
                }
                Match m = conditionRx.Match(condition);
                if (!m.Success)
                {
                    throw new CasJobsException("Invalid condition '" + condition.Trim() + "'.");
                }
                string key = m.Groups["key"].Value;
                string column;
                if (!serverColumns.TryGetValue(key, out column))
                {
                    throw new CasJobsException("Unknown condition key '" + key + "'.");
                }
                string value = m.Groups["value"].Value;
                if (Array.IndexOf(intKeys, key.ToLower()) > -1)
                {
                    int number;
                    if (!int.TryParse(value, out number))
                    {
                        throw new CasJobsException("The value of '" + key + "' must be a whole number.");
                    }
                    value = number.ToString();
                }
                else
                {
                    if (value.Length > 1 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0])
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                    value = "'" + value.Replace("'", "''") + "'";
                }
                clauses.Add(column + " " + m.Groups["op"].Value + " " + value);
            }
            return String.Join(" and ", clauses.ToArray());
        }
    }
}
