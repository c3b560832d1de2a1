// Stand-in for the Jet OLE DB provider (System.Data.OleDb over Access files): the helpers the stand-in types share,
// written for this project; the .mdb files here are SQLite databases read through Mono.Data.Sqlite.
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    /// <summary>
    /// Turns Jet connection strings and Jet SQL into what SQLite takes, and SQLite's values into Jet's.
    /// </summary>
    internal static class JetSql
    {
        /// <summary>
        /// Matches SELECT TOP n at the position where the search starts.
        /// </summary>
        private static readonly Regex SelectTop = new Regex(@"\Gselect\s+top\s+(\d+)\b", RegexOptions.IgnoreCase);

        #region Connection string

        /// <summary>
        /// Returns the file named by the DATA SOURCE key (case-insensitive), unquoted, with slashes for backslashes.
        /// </summary>
        internal static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && string.Equals(part.Substring(0, equals).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(equals + 1).Trim().Trim('\'', '"').Replace('\\', '/');
                }
            }

            throw new ArgumentException("The connection string names no Data Source.");
        }

        /// <summary>
        /// Returns a SQLite connection string for an existing file; a missing file throws, as Jet does.
        /// </summary>
        internal static string SqliteConnectionString(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            }

            return "Data Source=" + path + ";FailIfMissing=True";
        }

        #endregion

        #region SQL

        /// <summary>
        /// Rewrites SELECT TOP n into LIMIT n at the end of the same SELECT and each ? placeholder into @p0, @p1...;
        /// quoted literals and [names] are left alone. Gives the number of placeholders.
        /// </summary>
        internal static string Translate(string sql, out int placeholders)
        {
            for (int i = 0; i < sql.Length; i = LiteralEnd(sql, i) + 1)
            {
                Match match = SelectTop.Match(sql, i);
                if (match.Success && (i == 0 || !char.IsLetterOrDigit(sql[i - 1])))
                {
                    int end = SelectEnd(sql, i + match.Length);
                    sql = sql.Substring(0, i + 6) + " " + sql.Substring(i + match.Length, end - i - match.Length)
                        + " LIMIT " + match.Groups[1].Value + sql.Substring(end);
                }
            }

            StringBuilder translated = new StringBuilder();
            placeholders = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                int end = LiteralEnd(sql, i);
                if (sql[i] == '?')
                {
                    translated.Append("@p").Append(placeholders++);
                }
                else
                {
                    translated.Append(sql, i, end - i + 1);
                }

                i = end;
            }

            return translated.ToString();
        }

        /// <summary>
        /// Returns where the SELECT whose text goes on at start ends: at the parenthesis closing its subquery, or the end.
        /// </summary>
        private static int SelectEnd(string sql, int start)
        {
            int depth = 0;
            for (int i = start; i < sql.Length; i = LiteralEnd(sql, i) + 1)
            {
                if (sql[i] == '(')
                {
                    depth++;
                }
                else if (sql[i] == ')' && depth-- == 0)
                {
                    return i;
                }
            }

            return sql.Length;
        }

        /// <summary>
        /// Returns the index of the last character of the '...', "..." or [...] starting at i, or i itself.
        /// </summary>
        private static int LiteralEnd(string sql, int i)
        {
            char close = sql[i] == '[' ? ']' : sql[i];
            if (close != '\'' && close != '"' && close != ']')
            {
                return i;
            }

            int end = sql.IndexOf(close, i + 1);
            return end < 0 ? sql.Length - 1 : end;
        }

        #endregion

        #region Values

        /// <summary>
        /// Returns an Int64 that fits in Int32 as Int32 (Jet's Long); any other value as it is.
        /// </summary>
        internal static object Narrow(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
            {
                return (int)(long)value;
            }

            return value;
        }

        /// <summary>
        /// Returns the table with its Int64 columns made Int32 where every value fits, and Int64 values that fit
        /// in untyped columns made Int32; the rows stay unchanged.
        /// </summary>
        internal static DataTable NarrowColumns(DataTable table)
        {
            DataTable narrow = table.Clone();
            foreach (DataColumn column in narrow.Columns)
            {
                bool fits = column.DataType == typeof(long);
                for (int i = 0; fits && i < table.Rows.Count; i++)
                {
                    fits = !(Narrow(table.Rows[i][column.Ordinal]) is long);
                }

                if (fits)
                {
                    column.DataType = typeof(int);
                }
            }

            narrow.BeginLoadData();
            foreach (DataRow row in table.Rows)
            {
                object[] values = row.ItemArray;
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = Narrow(values[i]);
                }

                narrow.LoadDataRow(values, true);
            }

            narrow.EndLoadData();
            return narrow;
        }

        #endregion
    }
}
