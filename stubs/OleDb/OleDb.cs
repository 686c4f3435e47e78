// Stand-in for System.Data.OleDb, which Mono does not implement and whose Jet engine exists only
// on Windows. It holds just the members that AccessDBHelper calls and hands the work on to
// Mono.Data.Sqlite, on the file that the connection string's Data Source names.
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// 数据库连接(SQLite 文件)
    /// </summary>
    public class OleDbConnection
    {
        internal SqliteConnection Inner;

        /// <summary>
        /// 由连接字符串中的 Data Source 打开数据库文件,文件不存在时创建 sys_user 表
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            string file = connectionString.Split(';')
                .Select(p => p.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2 && p[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                .Select(p => p[1].Trim()).First();
            bool isNew = !File.Exists(file);
            Inner = new SqliteConnection("Data Source=" + file);
            if (isNew)
            {
                Inner.Open();
                using (var cmd = new SqliteCommand(@"create table sys_user (Id integer primary key autoincrement,
UserName text, Account text, Password text, QQ text, Phone text, Address text, NO text, Remark text)", Inner))
                {
                    cmd.ExecuteNonQuery();
                }
                Inner.Close();
            }
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }
    }

    /// <summary>
    /// 参数集合:按添加顺序绑定到 ? 占位符
    /// </summary>
    public class OleDbParameterCollection
    {
        internal SqliteParameterCollection Inner;

        public void AddWithValue(string parameterName, object value)
        {
            // The name is not used: OleDb binds by position, and an unnamed parameter binds to the next ?.
            Inner.Add(new SqliteParameter { Value = value });
        }
    }

    /// <summary>
    /// 数据库命令
    /// </summary>
    public class OleDbCommand
    {
        SqliteCommand inner;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            inner = new SqliteCommand(cmdText, connection.Inner);
            Parameters = new OleDbParameterCollection { Inner = inner.Parameters };
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public object ExecuteScalar()
        {
            return inner.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader { Inner = inner.ExecuteReader() };
        }
    }

    /// <summary>
    /// 只进数据读取器
    /// </summary>
    public class OleDbDataReader
    {
        internal SqliteDataReader Inner;

        public bool HasRows
        {
            get { return Inner.HasRows; }
        }

        public bool Read()
        {
            return Inner.Read();
        }

        public object this[string name]
        {
            get { return Inner[name]; }
        }
    }
}
