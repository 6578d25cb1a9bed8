/*
 * Runs SQL against one SQLite file. Open builds each connection and applies the password only
 * where the probed native library supports it. Every public method disposes its connection before
 * returning, except ExecuteReader, which leaves that to the returned reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 文件 SQLite 数据库操作：每次调用打开一个连接，用完关闭。
    /// 相对路径按程序目录解析。带密码打开需要支持加密的 SQLite 本地库；
    /// 本地库不支持加密时（此处用的 e_sqlite3 即如此）以无密码方式打开。
    /// </summary>
    public class SQLiteDataHandler
    {
        private readonly string dbPath;
        private readonly string password;

        public SQLiteDataHandler(string dbFile, string password)
        {
            // A null or empty name fails here, before any connection is made.
            if (string.IsNullOrEmpty(dbFile))
                throw new ArgumentNullException("dbFile");
            // A relative name such as data\a.db becomes the startup folder plus data\a.db; a
            // rooted path is kept as given.
            dbPath = Path.IsPathRooted(dbFile) ? dbFile : Path.Combine(System.Windows.Forms.Application.StartupPath, dbFile);
            this.password = password;
        }

        /// <summary>
        /// Lazy runs the probe once, on first use, and shares the result across threads.
        /// </summary>
        private static readonly Lazy<bool> codecAvailable = new Lazy<bool>(ProbeCodec);

        /// <summary>
        /// 本地库是否带加密编解码器（编译选项中有 HAS_CODEC）。
        /// </summary>
        private static bool ProbeCodec()
        {
            // Uses a throwaway in-memory connection, so the probe never touches the database file.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=:memory:"))
            using (SQLiteCommand command = new SQLiteCommand("PRAGMA compile_options", conn))
            {
                conn.Open();
                using (SQLiteDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        if (Convert.ToString(reader[0]).IndexOf("HAS_CODEC", StringComparison.OrdinalIgnoreCase) >= 0)
                            return true;
            }
            return false;
        }

        private SQLiteConnection Open()
        {
            // FailIfMissing=false lets opening create the file when it does not exist.
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + ";Version=3;FailIfMissing=false");
            // The probe runs only when a password is given, because && stops at an empty one.
            if (!string.IsNullOrEmpty(password) && codecAvailable.Value)
                conn.SetPassword(password);
            conn.Open();
            return conn;
        }

        public DataTable ExecuteDataTable(string sql)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand command = new SQLiteCommand(sql, conn))
            {
                DataTable dt = new DataTable();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                    adapter.Fill(dt);
                return dt;
            }
        }

        public int ExecuteNonQuery(string sql)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand command = new SQLiteCommand(sql, conn))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询并返回读取器；读取器关闭时连接随之关闭。
        /// </summary>
        public SQLiteDataReader ExecuteReader(string sql, IList<SQLiteParameter> parameters)
        {
            SQLiteConnection conn = Open();
            try
            {
                using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                {
                    if (parameters != null)
                        foreach (SQLiteParameter p in parameters)
                            command.Parameters.Add(p);
                    // CloseConnection ties the connection's lifetime to the reader, which the
                    // caller must close.
                    return command.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                // If the command fails, no reader exists to close the connection, so it is
                // disposed here before rethrowing.
                conn.Dispose();
                throw;
            }
        }
    }
}
