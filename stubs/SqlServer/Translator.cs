// Part of the SQL Server stand-in (see Program.cs): the T-SQL that the project's statements and
// EF's SQL Server SQL use, turned into PostgreSQL. Nothing more is translated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    internal static class Translator
    {
        /// <summary>
        /// SQL Server accepts INSERT without INTO and DELETE without FROM anywhere. Here the
        /// missing keyword is added only when the statement opens the text, with no leading
        /// whitespace or comment, or follows a semicolon. After a WITH clause, for example, the
        /// statement reaches PostgreSQL without it.
        /// </summary>
        private static readonly (Regex, string)[] Words =
        {
            (new Regex(@"(^|;\s*)INSERT\s+(?!INTO\b)", RegexOptions.IgnoreCase), "${1}INSERT INTO "),
            (new Regex(@"(^|;\s*)DELETE\s+(?!FROM\b)", RegexOptions.IgnoreCase), "${1}DELETE FROM "),
            (new Regex(@"\bnvarchar\b", RegexOptions.IgnoreCase), "varchar"),
            (new Regex(@"\bdatetime2?\b", RegexOptions.IgnoreCase), "timestamp"),
            (new Regex(@"\bbit\b", RegexOptions.IgnoreCase), "boolean"),
        };

        private static readonly Regex Count = new Regex(@"\bCOUNT(_BIG)?\s*\(", RegexOptions.IgnoreCase);
        /// <summary>
        /// Only a TOP with a plain number, right after the text's opening SELECT, becomes a LIMIT
        /// appended at the very end. SQL Server also takes TOP in subqueries, in later statements
        /// and with a variable or expression, and those pass through untranslated.
        /// </summary>
        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s*", RegexOptions.IgnoreCase);
        private static readonly Regex Parameter = new Regex(@"(?<!@)@(\w+)");

        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "distinct", "top", "from", "where", "and", "or", "not", "null", "is", "in", "like", "between", "as", "on", "join", "inner",
            "left", "right", "outer", "group", "order", "by", "having", "asc", "desc", "insert", "into", "values", "update", "set", "delete",
            "create", "table", "primary", "key", "case", "when", "then", "else", "end", "union", "all", "exists",
        };

        /// <summary>
        /// Translates one T-SQL statement text. Parameters (@name) become $1, $2 ... in the order of
        /// <paramref name="parameterNames"/>, which lists them without '@', lower-cased; names not
        /// listed are added to it. As in SQL Server, a name, bracketed or bare (but no keyword or
        /// function name), is found without regard to case among the tables of <paramref name="columns"/>
        /// (their columns by table name) and then among the columns of the tables that the statement
        /// names, and written as the table has it. CREATE TABLE keeps its table and column names as written.
        /// </summary>
        public static string ToPostgres(string tsql, List<string> parameterNames, ILookup<string, string> columns = null)
        {
            StringBuilder code = new StringBuilder();     // text outside literals, with placeholders
            List<string> literals = new List<string>();
            List<(string Name, bool Bracketed, bool Call)> names = new List<(string, bool, bool)>();
            List<string> defined = new List<string>();    // the columns of CREATE TABLE
            int create = 0, depth = 0;                    // CREATE TABLE: 1 before its column list, 2 in it
            bool item = false;                            // at the start of a column definition
            int i = 0;
            while (i < tsql.Length)
            {
                char c = tsql[i];
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < tsql.Length && tsql[i + 1] == '\'' && (i == 0 || !IsWord(tsql[i - 1]))))
                {
                    int start = c == '\'' ? i : i + 1;
                    int end = start + 1;
                    while (end < tsql.Length && !(tsql[end] == '\'' && (end + 1 >= tsql.Length || tsql[end + 1] != '\''))) end += tsql[end] == '\'' ? 2 : 1;
                    literals.Add(tsql.Substring(start, Math.Min(end + 1, tsql.Length) - start));
                    code.Append('\u0001').Append(literals.Count - 1).Append('\u0002');
                    i = end + 1;
                }
                else if (c == '[' || (IsWord(c) && !char.IsDigit(c)))
                {
                    int end = i + 1;
                    StringBuilder name = new StringBuilder();
                    if (c == '[')
                    {
                        while (end < tsql.Length && !(tsql[end] == ']' && (end + 1 >= tsql.Length || tsql[end + 1] != ']')))
                        {
                            name.Append(tsql[end]);
                            end += tsql[end] == ']' ? 2 : 1;
                        }
                        end++;
                    }
                    else
                    {
                        end = i;
                        while (end < tsql.Length && IsWord(tsql[end])) end++;
                        name.Append(tsql, i, end - i);
                    }
                    string word = name.ToString();
                    int next = end;
                    while (next < tsql.Length && char.IsWhiteSpace(tsql[next])) next++;
                    if (c != '[' && (c == '@' || c == '#' || Keywords.Contains(word)))
                    {
                        if (word.Equals("table", StringComparison.OrdinalIgnoreCase) && Regex.IsMatch(code.ToString(), @"\bcreate\s+$", RegexOptions.IgnoreCase)) create = 1;
                        code.Append(word);
                    }
                    else if (create == 1 || (create == 2 && item && depth == 1))
                    {
                        if (create == 2) defined.Add(word);
                        literals.Add(Quoted(word));
                        code.Append('\u0001').Append(literals.Count - 1).Append('\u0002');
                    }
                    else
                    {
                        names.Add((word, c == '[', c != '[' && next < tsql.Length && tsql[next] == '('));
                        code.Append('\u0003').Append(names.Count - 1).Append('\u0002');
                    }
                    item = false;
                    i = end;
                }
                else
                {
                    if (create == 1 && c == '(') create = 2;
                    if (create == 2 && (c == '(' || c == ')')) depth += c == '(' ? 1 : -1;
                    if (create == 2 && depth == 0) create = 0;
                    item = create == 2 && depth == 1 && (c == '(' || c == ',' || (item && char.IsWhiteSpace(c)));
                    code.Append(c);
                    i++;
                }
            }

            ILookup<string, string> tables = (columns?.Select(t => t.Key) ?? Enumerable.Empty<string>()).ToLookup(t => t, StringComparer.OrdinalIgnoreCase);
            ILookup<string, string> named = names.Select(n => Resolve(tables, n.Name)).Where(t => t != null).Distinct()
                .SelectMany(t => columns[t]).Concat(defined).Distinct().ToLookup(n => n, StringComparer.OrdinalIgnoreCase);
            string sql = Regex.Replace(code.ToString(), "\u0003(\\d+)\u0002", m =>
            {
                (string word, bool bracketed, bool call) = names[int.Parse(m.Groups[1].Value)];
                string name = Resolve(tables, word) ?? (call ? null : Resolve(named, word));
                if (name == null && !bracketed) return word;
                literals.Add(Quoted(name ?? word));
                return "\u0001" + (literals.Count - 1) + "\u0002";
            });
            foreach ((Regex pattern, string replacement) in Words) sql = pattern.Replace(sql, replacement);
            sql = CountsAsInt(sql);
            Match top = Top.Match(sql);
            if (top.Success)
            {
                sql = sql.Substring(0, top.Groups[1].Length) + sql.Substring(top.Length).TrimEnd().TrimEnd(';')
                    + " LIMIT " + (top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value);
            }
            sql = Parameter.Replace(sql, m =>
            {
                string name = m.Groups[1].Value.ToLowerInvariant();
                int index = parameterNames.IndexOf(name);
                if (index < 0)
                {
                    parameterNames.Add(name);
                    index = parameterNames.Count - 1;
                }
                return "$" + (index + 1);
            });
            return Regex.Replace(sql, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>T-SQL's COUNT is an int (COUNT_BIG a bigint); PostgreSQL's count is a bigint.</summary>
        private static string CountsAsInt(string sql)
        {
            MatchCollection counts = Count.Matches(sql);
            for (int m = counts.Count - 1; m >= 0; m--)
            {
                Match count = counts[m];
                int depth = 1, end = count.Index + count.Length;
                while (end < sql.Length && depth > 0)
                {
                    if (sql[end] == '(') depth++;
                    else if (sql[end] == ')') depth--;
                    end++;
                }
                string call = "COUNT(" + sql.Substring(count.Index + count.Length, end - count.Index - count.Length);
                sql = sql.Substring(0, count.Index) + (count.Groups[1].Success ? call : "CAST(" + call + " AS int)") + sql.Substring(end);
            }
            return sql;
        }

        /// <summary>The name as it stands in <paramref name="names"/>, the same case first; null when none matches.</summary>
        private static string Resolve(ILookup<string, string> names, string name)
        {
            if (names == null || !names.Contains(name)) return null;
            return names[name].Contains(name) ? name : names[name].First();
        }

        private static string Quoted(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        private static bool IsWord(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#';
    }
}
