// Stand-in for SQL Server (a plain stand-in, not the product): splits T-SQL batches into
// statements and rewrites the T-SQL that the suite's SQL uses into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    static class TSql
    {
        const RegexOptions I = RegexOptions.IgnoreCase;

        /// <summary>Keywords that start a new statement at the start of a line (T-SQL needs no ';').</summary>
        static readonly Regex StatementStart = new Regex(@"^(INSERT|UPDATE|DELETE|CREATE|DROP|ALTER|USE|DECLARE|SET\s+(@|NOCOUNT|ANSI_|QUOTED_|XACT_|DATEFORMAT|LANGUAGE|TRANSACTION|ARITHABORT|CONCAT_)|OPEN|CLOSE|EXEC|EXECUTE|BEGIN\s+TRAN|COMMIT|ROLLBACK|PRINT|TRUNCATE|BACKUP|RESTORE)\b", I);

        /// <summary>Splits a batch at ';', at GO lines and before a statement keyword that starts a line.</summary>
        public static List<string> Split(string batch)
        {
            var result = new List<string>();
            var current = new StringBuilder();
            int depth = 0;
            bool lineStart = true;
            for (int i = 0; i < batch.Length; i++)
            {
                char c = batch[i];
                int skip = SkipLiteral(batch, i);
                if (skip > i)
                {
                    current.Append(batch, i, skip - i);
                    i = skip - 1;
                    lineStart = false;
                    continue;
                }
                if (c == '(') depth++;
                if (c == ')') depth--;
                if (lineStart && !char.IsWhiteSpace(c) && depth == 0)
                {
                    string rest = batch.Substring(i);
                    // SQL Server itself rejects GO with a syntax error, because GO is a batch
                    // separator of client tools such as sqlcmd. Here a GO line ends the current
                    // statement the same way ';' does.
                    var go = Regex.Match(rest, @"^GO[ \t]*(\r?\n|$)", I);
                    if (go.Success)
                    {
                        Flush(result, current);
                        i += go.Length - 1;
                        continue;
                    }
                    if (StatementStart.IsMatch(rest) && !Regex.IsMatch(current.ToString(), @"\b(THEN|ELSE|BEGIN|AS)\s*$|^\s*IF\b[^;]*\)\s*$", I))
                        Flush(result, current);
                }
                if (c == ';' && depth == 0)
                {
                    Flush(result, current);
                    lineStart = false;
                    continue;
                }
                if (c == '\n') lineStart = true;
                else if (!char.IsWhiteSpace(c)) lineStart = false;
                current.Append(c);
            }
            Flush(result, current);
            return result;
        }

        static void Flush(List<string> result, StringBuilder current)
        {
            string s = current.ToString().Trim();
            if (s.Length > 0) result.Add(s);
            current.Clear();
        }

        /// <summary>The index after a string literal, bracketed name or comment at i; i when there is none.</summary>
        static int SkipLiteral(string s, int i)
        {
            char c = s[i];
            if (c == '\'' || c == '"' || c == '[')
            {
                char end = c == '[' ? ']' : c;
                int j = i + 1;
                while (j < s.Length)
                {
                    if (s[j] == end)
                    {
                        if (j + 1 < s.Length && s[j + 1] == end) { j += 2; continue; }
                        return j + 1;
                    }
                    j++;
                }
                return s.Length;
            }
            if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
            {
                int j = s.IndexOf('\n', i);
                return j < 0 ? s.Length : j;
            }
            if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
            {
                int j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                return j < 0 ? s.Length : j + 2;
            }
            return i;
        }

        /// <summary>
        /// The IDENTITY seed and increment are dropped, so every such column counts from 1 by 1
        /// under SQLite. SQL Server honors IDENTITY(seed, increment).
        /// </summary>
        static readonly (Regex, string)[] CodeRules =
        {
            (new Regex(@"@@IDENTITY|\bSCOPE_IDENTITY\s*\(\s*\)", I), "last_insert_rowid()"),
            (new Regex(@"\bGETDATE\s*\(\s*\)", I), "strftime('%Y-%m-%d %H:%M:%f','now','localtime')"),
            (new Regex(@"\bGETUTCDATE\s*\(\s*\)", I), "strftime('%Y-%m-%d %H:%M:%f','now')"),
            (new Regex(@"\bISNULL\s*\(", I), "IFNULL("),
            (new Regex(@"\bLEN\s*\(", I), "LENGTH("),
            (new Regex(@"\((\s*max\s*)\)", I), ""),
            (new Regex(@"\b(INT|BIGINT)\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?", I), "INTEGER PRIMARY KEY AUTOINCREMENT"),
            (new Regex(@"\b(NON)?CLUSTERED\b|\bON\s+PRIMARY\b|\bTEXTIMAGE_ON\s+PRIMARY\b|\bWITH\s*\(\s*NOLOCK\s*\)", I), ""),
            (new Regex(@"^\s*BEGIN\s+TRAN(SACTION)?\b.*$", I | RegexOptions.Singleline), "BEGIN"),
            (new Regex(@"^\s*(COMMIT|ROLLBACK)\s+TRAN(SACTION)?\b.*$", I | RegexOptions.Singleline), "$1"),
        };

        /// <summary>Rewrites one statement for SQLite; a leading SELECT TOP n becomes LIMIT n.</summary>
        public static string Rewrite(string statement)
        {
            var sb = new StringBuilder();
            var code = new StringBuilder();
            for (int i = 0; i < statement.Length; i++)
            {
                int skip = SkipLiteral(statement, i);
                if (skip == i) { code.Append(statement[i]); continue; }
                string literal = statement.Substring(i, skip - i);
                i = skip - 1;
                if (literal[0] == '[')
                {
                    string name = literal.Substring(1, literal.Length - 2);
                    if (name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < statement.Length && statement[i + 1] == '.') { i++; continue; }
                    if (name.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase)) { code.Append("PRIMARY"); continue; }
                    literal = "\"" + name.Replace("\"", "\"\"") + "\"";
                }
                else if (literal[0] == '\'' && code.Length > 0 && (code[code.Length - 1] == 'N' || code[code.Length - 1] == 'n')
                         && (code.Length == 1 || !IsWordChar(code[code.Length - 2])))
                {
                    code.Length--;
                }
                else if (literal[0] == '-' || literal[0] == '/')
                {
                    literal = " ";
                }
                sb.Append(RewriteCode(code.ToString()));
                code.Clear();
                sb.Append(literal);
            }
            sb.Append(RewriteCode(code.ToString()));
            string sql = ConvertToCast(sb.ToString());
            var top = new Regex(@"^(\s*SELECT\s+(DISTINCT\s+)?)TOP\s*\(?\s*(\d+|@\w+)\s*\)?", I).Match(sql);
            if (top.Success)
                sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd() + " LIMIT " + top.Groups[3].Value;
            return sql;
        }

        static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#'; }

        static string RewriteCode(string code)
        {
            code = Regex.Replace(code, @"\b(dbo|sys)\s*\.\s*", "", I);
            foreach (var (regex, replacement) in CodeRules)
                code = regex.Replace(code, replacement);
            // T-SQL variable names ignore case; SQLite's parameter names do not.
            return Regex.Replace(code, @"@(\w+)", m => "@" + m.Groups[1].Value.ToLowerInvariant());
        }

        /// <summary>CONVERT(type, expr[, style]) becomes CAST(expr AS type); to a date type the value stays as it is.</summary>
        static string ConvertToCast(string sql)
        {
            var convert = new Regex(@"\bCONVERT\s*\(", I);
            for (var m = convert.Match(sql); m.Success; m = convert.Match(sql))
            {
                var args = Arguments(sql, m.Index + m.Length, out int end);
                if (args.Count < 2) break;
                string type = args[0].Trim();
                // The style argument is ignored, and a conversion to a date type returns the value
                // unconverted. SQL Server converts the value and formats it according to the
                // style.
                string replacement = Regex.IsMatch(type, @"^(date|datetime|datetime2|smalldatetime)\b", I)
                    ? "(" + args[1] + ")"
                    : "CAST(" + args[1] + " AS " + type + ")";
                sql = sql.Substring(0, m.Index) + replacement + sql.Substring(end);
            }
            return sql;
        }

        /// <summary>The top-level, comma-separated arguments from start up to the closing parenthesis.</summary>
        public static List<string> Arguments(string s, int start, out int end)
        {
            var args = new List<string>();
            int depth = 0, from = start;
            for (int i = start; i < s.Length; i++)
            {
                int skip = SkipLiteral(s, i);
                if (skip > i) { i = skip - 1; continue; }
                if (s[i] == '(') depth++;
                else if (s[i] == ')')
                {
                    if (depth-- == 0) { args.Add(s.Substring(from, i - from)); end = i + 1; return args; }
                }
                else if (s[i] == ',' && depth == 0) { args.Add(s.Substring(from, i - from)); from = i + 1; }
            }
            end = s.Length;
            args.Add(s.Substring(from));
            return args;
        }

        /// <summary>Splits at top-level commas (a DECLARE list).</summary>
        public static List<string> SplitCommas(string s)
        {
            return Arguments(s + ")", 0, out _);
        }
    }
}
