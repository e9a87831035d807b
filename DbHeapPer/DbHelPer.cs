/*
 * Data access for the local database file JMST.JM, kept in the folder given by FileFold.XmlPath.
 * DbHelPerFactory hands out DbHelPer instances, and every operation opens its own connection
 * through JetEngine and disposes it before returning. Each SQL string passes through
 * JetEngine.Translate before it is run as a SqliteCommand. The generic Select, Insert and Update
 * build their SQL from a model type's name and public properties, using the property marked
 * PrimaryKeyAttribute as the key. Multi-statement writes go through Run, which executes them in
 * one transaction and reports success as a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;
using Jet;

namespace DbHeapPer
{
    /// <summary>
    /// 数据库操作接口
    /// </summary>
    public interface IDBHelper
    {
        DataTable Select(string sql);
        DataTable Select(string sql, params OleDbParameter[] parms);
        /// <summary>
        /// Maps rows of the table named after T onto new T instances by matching column and
        /// property names.
        /// </summary>
        List<T> Select<T>() where T : new();
        object GetScalar(string sql);
        int Insert(string sql);
        int Update(string sql);
        int Delete(string sql);
        bool IsExists(string sql);
        /// <summary>
        /// Runs every statement in one transaction. The result is true only if all of them succeed.
        /// </summary>
        bool Transaction(List<string> sqls);
        /// <summary>
        /// Each key is a SQL string and each value is either null or an OleDbParameter[] for that
        /// statement.
        /// </summary>
        bool Transaction(Hashtable sqls);
        int Insert<T>(T model);
        int Update<T>(T model);
    }

    /// <summary>
    /// 数据库文件夹地址
    /// </summary>
    public static class FileFold
    {
        /// <summary>
        /// The value defaults to the application's startup folder. Assigning XmlPath redirects
        /// every later DbHelPer call to a JMST.JM file in the new folder.
        /// </summary>
        private static string _xmlPath = System.Windows.Forms.Application.StartupPath;
        public static string XmlPath
        {
            get { return _xmlPath; }
            set { _xmlPath = value; }
        }
    }

    public static class DbHelPerFactory
    {
        public static IDBHelper GetSqlControl()
        {
            // The helper holds no state, so a fresh instance per call behaves the same as a shared
            // one.
            return new DbHelPer();
        }
    }

    /// <summary>
    /// 本地数据库 JMST.JM 的操作
    /// </summary>
    public class DbHelPer : IDBHelper
    {
        private SqliteConnection Open()
        {
            // A connection is opened on each call, and each caller disposes it with a using block.
            return JetEngine.Open(Path.Combine(FileFold.XmlPath, "JMST.JM"));
        }

        private SqliteCommand Command(SqliteConnection conn, string sql)
        {
            // Every statement passes through JetEngine.Translate before it reaches SQLite.
            return new SqliteCommand(JetEngine.Translate(sql), conn);
        }

        public DataTable Select(string sql)
        {
            using (SqliteConnection conn = Open())
                return JetEngine.Fill(Command(conn, sql));
        }

        public DataTable Select(string sql, params OleDbParameter[] parms)
        {
            using (SqliteConnection conn = Open())
            {
                SqliteCommand cmd = Command(conn, sql);
                // The OleDb parameters are copied into SQLite ones by name. Their values go
                // through Value, so DateTime becomes text and null becomes DBNull.
                foreach (OleDbParameter p in parms)
                    cmd.Parameters.Add(new SqliteParameter(p.ParameterName, Value(p.Value)));
                return JetEngine.Fill(cmd);
            }
        }

        public List<T> Select<T>() where T : new()
        {
            List<T> list = new List<T>();
            // The table name is the type name, so a type Person reads "select * from Person".
            foreach (DataRow row in Select("select * from " + typeof(T).Name).Rows)
            {
                T model = new T();
                // Only properties with a matching, non-NULL column are set. The rest keep whatever
                // value T's constructor gave them.
                foreach (PropertyInfo p in typeof(T).GetProperties())
                    if (row.Table.Columns.Contains(p.Name) && !(row[p.Name] is DBNull))
                        p.SetValue(model, Convert.ChangeType(row[p.Name], p.PropertyType), null);
                list.Add(model);
            }
            return list;
        }

        public object GetScalar(string sql)
        {
            using (SqliteConnection conn = Open())
            {
                object o = Command(conn, sql).ExecuteScalar();
                // A NULL value from the database comes back as null rather than DBNull.
                return o is DBNull ? null : o;
            }
        }

        private int Execute(string sql)
        {
            // Returns the number of rows affected by the statement. Insert, Update and Delete all
            // share this path.
            using (SqliteConnection conn = Open())
                return Command(conn, sql).ExecuteNonQuery();
        }

        public int Insert(string sql) { return Execute(sql); }

        public int Update(string sql) { return Execute(sql); }

        public int Delete(string sql) { return Execute(sql); }

        public bool IsExists(string sql)
        {
            object o = GetScalar(sql);
            // A null result is false, and any count above zero is true. A scalar of 3 gives true,
            // 0 gives false, and no value gives false. A non-numeric result makes Convert.ToInt64
            // throw.
            return o != null && Convert.ToInt64(o) > 0;
        }

        public bool Transaction(List<string> sqls)
        {
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            // A null value marks a statement that has no parameters.
            foreach (string sql in sqls) list.Add(new DictionaryEntry(sql, null));
            return Run(list);
        }

        public bool Transaction(Hashtable sqls)
        {
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            // Hashtable enumeration order is unrelated to the order entries were added, so the
            // statements run in no guaranteed order.
            foreach (DictionaryEntry e in sqls) list.Add(e);
            return Run(list);
        }

        private bool Run(List<DictionaryEntry> statements)
        {
            // The connection and the transaction are opened outside the try block, so a failure to
            // open propagates instead of returning false.
            using (SqliteConnection conn = Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            {
                try
                {
                    foreach (DictionaryEntry e in statements)
                    {
                        SqliteCommand cmd = Command(conn, (string)e.Key);
                        // Each command is bound to the shared transaction so that all statements
                        // commit or roll back together.
                        cmd.Transaction = tran;
                        if (e.Value != null)
                            foreach (OleDbParameter p in (OleDbParameter[])e.Value)
                                cmd.Parameters.Add(new SqliteParameter(p.ParameterName, Value(p.Value)));
                        cmd.ExecuteNonQuery();
                    }
                    // The commit is reached only after every statement has run without throwing.
                    tran.Commit();
                    return true;
                }
                catch
                {
                    // Any exception undoes the earlier statements. The error itself is swallowed,
                    // and false is the only signal the caller gets.
                    tran.Rollback();
                    return false;
                }
            }
        }

        private static object Value(object v)
        {
            // DateTime values are stored as text such as "2020-01-31 14:05:00". Every other value
            // is passed through, with null mapped to DBNull.
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
            return v ?? DBNull.Value;
        }

        public int Insert<T>(T model)
        {
            List<string> cols = new List<string>();
            OleDbParameter[] ps = Parameters(model, cols, null);
            // For a type Person with properties Id and Name, this builds "insert into
            // Person(Id,Name) values(@Id,@Name)".
            string sql = "insert into " + typeof(T).Name + "(" + string.Join(",", cols.ToArray()) + ") values(@" + string.Join(",@", cols.ToArray()) + ")";
            // The result reports whether the transaction succeeded (1 or 0), not a count of
            // affected rows.
            return Transaction(new Hashtable { { sql, ps } }) ? 1 : 0;
        }

        public int Update<T>(T model)
        {
            List<string> cols = new List<string>();
            string key = null;
            // The lambda captures the primary-key name while the parameters are built.
            OleDbParameter[] ps = Parameters(model, cols, k => key = k);
            List<string> sets = new List<string>();
            // Every column except the key goes into the SET list. For Person with key Id, the
            // statement becomes "update Person set Name=@Name where Id=@Id".
            foreach (string c in cols) if (c != key) sets.Add(c + "=@" + c);
            string sql = "update " + typeof(T).Name + " set " + string.Join(",", sets.ToArray()) + " where " + key + "=@" + key;
            return Transaction(new Hashtable { { sql, ps } }) ? 1 : 0;
        }

        // The model's properties as parameters; the key is the property marked [PrimaryKey].
        private static OleDbParameter[] Parameters<T>(T model, List<string> cols, Action<string> key)
        {
            List<OleDbParameter> ps = new List<OleDbParameter>();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                // If several properties carry the attribute, the last one GetProperties reports
                // becomes the key.
                if (key != null && p.IsDefined(typeof(TbColAttribute.PrimaryKeyAttribute), true)) key(p.Name);
                cols.Add(p.Name);
                // The parameter name carries the @ prefix so that it matches the placeholders
                // Insert<T> and Update<T> write. A null property value becomes DBNull.
                ps.Add(new OleDbParameter("@" + p.Name, p.GetValue(model, null) ?? DBNull.Value));
            }
            return ps.ToArray();
        }
    }
}

namespace TbColAttribute
{
    /// <summary>
    /// 主键列
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }
}
