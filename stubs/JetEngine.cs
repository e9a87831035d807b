// Stand-in for the Microsoft Jet engine (the Access database that DbHeapPer reached through OleDb on Windows).
// It opens the program's JMST.JM with SQLite (Mono.Data.Sqlite) and runs the program's Access SQL as written:
// year()/month(), `delete * from`, [bracketed] names, parenthesised joins, text + text, and Jet's `table.column`
// names for duplicated result columns.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet
{
    public static class JetEngine
    {
        static bool registered;

        public static SqliteConnection Open(string file)
        {
            if (!registered)
            {
                SqliteFunction.RegisterFunction(typeof(YearFunction));
                SqliteFunction.RegisterFunction(typeof(MonthFunction));
                SqliteFunction.RegisterFunction(typeof(PlusFunction));
                registered = true;
            }
            SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Version=3");
            conn.Open();
            return conn;
        }

        static readonly Regex DeleteStar = new Regex(@"^\s*delete\s+\*\s+from\b", RegexOptions.IgnoreCase);
        /// <summary>
        /// Only a name + name pair outside quotes becomes jetplus. A + next to a literal or a
        /// bracketed expression stays SQLite's numeric +, whereas Jet would join two texts.
        /// </summary>
        static readonly Regex Plus = new Regex(@"(?<![\w.\]])([A-Za-z_\[][\w.\]]*)\s*\+\s*([A-Za-z_\[][\w.\]]*)(?![\w(])");

        // Access SQL -> SQLite; text inside quotes is left as it is.
        public static string Translate(string sql)
        {
            sql = DeleteStar.Replace(sql, "delete from");
            StringBuilder sb = new StringBuilder();
            string[] parts = sql.Split('\'');
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0) sb.Append('\'');
                sb.Append(i % 2 == 0 ? Plus.Replace(parts[i], "jetplus($1,$2)") : parts[i]);
            }
            return sb.ToString();
        }

        public static DataTable Fill(SqliteCommand cmd)
        {
            DataTable dt = new DataTable("Table");
            using (SqliteDataReader rd = cmd.ExecuteReader())
            {
                string[] names = ColumnNames(cmd, rd);
                List<object[]> rows = new List<object[]>();
                while (rd.Read())
                {
                    object[] v = new object[rd.FieldCount];
                    rd.GetValues(v);
                    rows.Add(v);
                }
                for (int i = 0; i < names.Length; i++)
                {
                    Type t = null;
                    foreach (object[] r in rows)
                        if (!(r[i] is DBNull)) t = t == null || t == r[i].GetType() ? r[i].GetType() : typeof(string);
                    dt.Columns.Add(names[i], t ?? typeof(string));
                }
                foreach (object[] r in rows)
                {
                    for (int i = 0; i < r.Length; i++)
                        if (!(r[i] is DBNull) && dt.Columns[i].DataType == typeof(string)) r[i] = r[i].ToString();
                    dt.Rows.Add(r);
                }
            }
            return dt;
        }

        // Jet names a result column that occurs twice by its table (or alias): mail.smtp, duankou.smtp.
        static string[] ColumnNames(SqliteCommand cmd, SqliteDataReader rd)
        {
            string[] names = new string[rd.FieldCount];
            for (int i = 0; i < names.Length; i++) names[i] = rd.GetName(i);
            Dictionary<string, int> count = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (string n in names) count[n] = count.ContainsKey(n) ? count[n] + 1 : 1;
            if (names.Length == count.Count) return names;
            List<string> qualifiers = Qualifiers(cmd);
            // When the select list cannot be matched column by column, for instance with a bare *,
            // duplicated names stay as SQLite returns them rather than as table.column.
            if (qualifiers == null || qualifiers.Count != names.Length) return names;
            for (int i = 0; i < names.Length; i++)
                if (count[names[i]] > 1 && qualifiers[i] != null) names[i] = qualifiers[i] + "." + names[i];
            return names;
        }

        static readonly Regex SelectList = new Regex(@"^\s*select\s+(?:distinct\s+)?(.*?)\s+from\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        // The table or alias of each result column, null where the column has none.
        static List<string> Qualifiers(SqliteCommand cmd)
        {
            Match m = SelectList.Match(cmd.CommandText);
            if (!m.Success) return null;
            List<string> result = new List<string>();
            foreach (string item in SplitTop(m.Groups[1].Value))
            {
                string s = item.Trim().Replace("[", "").Replace("]", "");
                Match q = Regex.Match(s, @"^(\w+)\.(\*|\w+)$");
                if (!q.Success) { if (s == "*") return null; result.Add(null); continue; }
                if (q.Groups[2].Value != "*") { result.Add(q.Groups[1].Value); continue; }
                Match alias = Regex.Match(m.Groups[2].Value, @"(\w+)\s+as\s+" + q.Groups[1].Value + @"\b", RegexOptions.IgnoreCase);
                string table = alias.Success ? alias.Groups[1].Value : q.Groups[1].Value;
                using (SqliteCommand info = new SqliteCommand("select count(*) from pragma_table_info('" + table + "')", cmd.Connection))
                {
                    long n = (long)info.ExecuteScalar();
                    for (long k = 0; k < n; k++) result.Add(q.Groups[1].Value);
                }
            }
            return result;
        }

        static IEnumerable<string> SplitTop(string list)
        {
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < list.Length; i++)
            {
                char c = list[i];
                if (c == '\'') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0) { yield return list.Substring(start, i - start); start = i + 1; }
            }
            yield return list.Substring(start);
        }

        static object Date(object v)
        {
            DateTime d;
            if (v == null || v is DBNull || !DateTime.TryParse(v.ToString(), out d)) return null;
            return d;
        }

        [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class YearFunction : SqliteFunction
        {
            public override object Invoke(object[] args) { object d = Date(args[0]); return d == null ? null : (object)((DateTime)d).Year; }
        }

        [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class MonthFunction : SqliteFunction
        {
            public override object Invoke(object[] args) { object d = Date(args[0]); return d == null ? null : (object)((DateTime)d).Month; }
        }

        // Jet's +: text + text joins the texts, numbers add, Null gives Null.
        [SqliteFunction(Name = "jetplus", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class PlusFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull) return null;
                if (args[0] is string || args[1] is string) return args[0].ToString() + args[1].ToString();
                // Two numbers are added as double here, while Jet keeps whole-number types whole.
                return Convert.ToDouble(args[0]) + Convert.ToDouble(args[1]);
            }
        }
    }
}
