/*
 * Holds one SQLite in-memory database on a connection opened in the constructor, and runs every
 * query, command, paged read and count against it. Its data lives only as long as that connection
 * stays open, so BackupDatabase is the way to load it from, or save it to, a database file. The
 * two non-query methods wrap their statements in a transaction that commits only after every
 * statement has run, while the read methods run without one. Dispose, or the finalizer if Dispose
 * is never called, disposes the connection and with it the database.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SQLite;

using System.IO;
using System.Windows.Forms;


namespace Alnonex.Framework.Communication
{
    public class SQLiteMemoryDataHandler:ISQLiteMemoryDataHandler
    {
        /// <summary>
        /// The only handle to the memory database; disposing it discards all its tables.
        /// </summary>
        private SQLiteConnection _globalConnection;

        public SQLiteMemoryDataHandler()
        {
            //构建内存数据库
            string connectionString = "Data Source=:memory:;Version=3;New=True;";
            _globalConnection = new SQLiteConnection(connectionString);
            this._globalConnection.Open();
        }

        /// <summary>
        /// 执行无关SQL,在同一事务中执行
        /// </summary>
        /// <param name="batchSqls">SQL序列</param>
        /// <returns>受影响的行</returns>
        public int ExecuteBatchNonQuery(IList<string> batchSqls)
        {
            return ExecuteBatchNonQuery(batchSqls, null);
        }

        /// <summary>
        /// 执行无关SQL,在同一事务中执行
        /// </summary>
        /// <param name="batchSqls">SQL序列</param>
        /// <param name="batchParameters">SQL参数</param>
        /// <returns>受影响的行</returns>
        public int ExecuteBatchNonQuery(IList<string> batchSqls, IList<IList<SQLiteParameter>> batchParameters)
        {
            // An empty list is rejected the same way as null, with ArgumentNullException.
            if (batchSqls == null || batchSqls.Count == 0)
            {
                throw new System.ArgumentNullException("batchSqls");
            }
            int result = 0;
            string sql = null;
            IList<SQLiteParameter> parameters = null;
            // Disposing the transaction without reaching Commit rolls it back, so if any statement
            // throws, none of the batch's changes remain.
            using (IDbTransaction transaction = this._globalConnection.BeginTransaction())
            {
                for (int i = 0; i < batchSqls.Count; ++i)
                {
                    parameters = null;
                    sql = batchSqls[i];
                    // Blank or whitespace entries are skipped but still use up their index, so
                    // parameter lists stay aligned by position.
                    if (!string.IsNullOrWhiteSpace(sql))
                    {
                        // batchParameters is matched to batchSqls by index; a null or shorter list
                        // leaves the later statements without parameters.
                        if (batchParameters != null && i < batchParameters.Count)
                        {
                            parameters = batchParameters[i];
                        }
                        using (SQLiteCommand command = new SQLiteCommand(this._globalConnection))
                        {
                            command.CommandText = sql;
                            if (parameters != null && parameters.Count > 0)
                            {
                                foreach (SQLiteParameter item in parameters)
                                {
                                    // Null entries inside a parameter list are skipped here, while
                                    // the single-statement methods add their entries as given.
                                    if (item != null)
                                    {
                                        command.Parameters.Add(item);
                                    }
                                }
                            }
                            // Row counts are summed, e.g. statements affecting 2, 0 and 5 rows
                            // return 7.
                            result += command.ExecuteNonQuery();
                        }
                    }
                }
                transaction.Commit();
            }
            return result;
        }

        /// <summary>
        /// 获取首行数据
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <returns>首行数据</returns>
        public DataRow ExecuteDataRow(string sql)
        {
            List<SQLiteParameter> parameters = null;
            return ExecuteDataRow(sql, parameters);
        }

        /// <summary>
        /// 获取首行数据
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <param name="parameters">参数组</param>
        /// <returns>首行数据</returns>
        public DataRow ExecuteDataRow(string sql, IList<SQLiteParameter> parameters)
        {
            DataSet ds = ExecuteDataSet(sql, parameters);
            // Returns null both for an empty result and for a statement that produced no table.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取查询结果集
        /// </summary>
        /// <param name="sql">查询SQL</param>
        /// <returns>查询结果集</returns>
        public DataSet ExecuteDataSet(string sql)
        {
            List<SQLiteParameter> parameters = null;
            return ExecuteDataSet(sql, parameters);
        }

        /// <summary>
        /// 获取查询结果集
        /// </summary>
        /// <param name="sql">查询SQL</param>
        /// <param name="parameters">参数组</param>
        /// <returns>查询结果集</returns>
        public DataSet ExecuteDataSet(string sql, IList<SQLiteParameter> parameters)
        {
            // The command is disposed on return; the filled DataSet is disconnected and stays
            // usable afterwards.
            using (SQLiteCommand command = new SQLiteCommand(sql, this._globalConnection))
            {
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (SQLiteParameter item in parameters)
                    {
                        command.Parameters.Add(item);
                    }
                }
                // The shared connection is already open, and Fill leaves it open afterwards.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// 获取查询结果集
        /// </summary>
        /// <param name="sql">查询SQL</param>
        /// <returns>查询结果集</returns>
        public DataTable ExecuteDataTable(string sql)
        {
            List<SQLiteParameter> parameters = null;
            return ExecuteDataTable(sql, parameters);
        }

        /// <summary>
        /// 获取查询结果集
        /// </summary>
        /// <param name="sql">查询SQL</param>
        /// <param name="parameters">参数组</param>
        /// <returns>查询结果集</returns>
        public DataTable ExecuteDataTable(string sql, IList<SQLiteParameter> parameters)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, this._globalConnection))
            {
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (SQLiteParameter item in parameters)
                    {
                        command.Parameters.Add(item);
                    }
                }
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                DataTable ret = new DataTable();
                adapter.Fill(ret);
                return ret;
            }
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <param name="sql">非查询SQL</param>
        /// <param name="parameters">参数组</param>
        /// <returns>受影响的行数</returns>        
        public int ExecuteNonQuery(string sql, IList<SQLiteParameter> parameters)
        {
            // Null, empty and whitespace-only SQL are rejected before any transaction starts.
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new System.ArgumentNullException("sql");
            }
            int result = 0;
            // Even a single statement runs in its own transaction, so a failure leaves no partial
            // change.
            using (IDbTransaction transaction = this._globalConnection.BeginTransaction())
            {
                using (SQLiteCommand command = new SQLiteCommand(this._globalConnection))
                {
                    command.CommandText = sql;
                    if (parameters != null && parameters.Count > 0)
                    {
                        foreach (SQLiteParameter item in parameters)
                        {
                            command.Parameters.Add(item);
                        }
                    }
                    result = command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
            return result;
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <param name="sql">非查询SQL</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="pageIndex">页索引，以0开始</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="sql">查询Sql</param>
        /// <returns>当前页数据</returns>
        public DataTable ExecutePager(int pageIndex, int pageSize, string sql)
        {
            return ExecutePager(pageIndex, pageSize, sql, null);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="pageIndex">页索引，以0开始</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="sql">查询Sql</param>
        /// <param name="parameters">查询参数</param>
        /// <returns>当前页数据</returns>
        public DataTable ExecutePager(int pageIndex, int pageSize, string sql, IList<SQLiteParameter> parameters)
        {
            // Out-of-range paging input is corrected instead of rejected: a size of 0 or less
            // becomes 20 and a negative index becomes 0.
            if (pageSize <= 0)
            {
                pageSize = 20;
            }
            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            using (SQLiteCommand command = new SQLiteCommand(sql, this._globalConnection))
            {
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (SQLiteParameter item in parameters)
                    {
                        command.Parameters.Add(item);
                    }
                }
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                DataSet ds = new DataSet();
                // Fill skips pageIndex * pageSize rows and keeps at most pageSize, e.g. index 2
                // and size 20 return rows 40 to 59; the query itself still runs from the start.
                adapter.Fill(ds, pageIndex * pageSize, pageSize, "result");
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }
            }
        }
        //--------------------------------------------------------------DataReader

        /// <summary>
        /// 执行查询，并返回SqlDataReader
        /// </summary>
        /// <param name="sql">查询SQL</param>
        /// <returns>SqlDataReader</returns>
        public SQLiteDataReader ExecuteReader(string sql)
        {
            return ExecuteReader(sql, null);
        }

        /// <summary>
        /// 执行查询，并返回SqlDataReader
        /// </summary>
        /// <param name="sql">查询SQL</param>
        /// <param name="parameters">参数组</param>
        /// <returns>SqlDataReader</returns>
        public SQLiteDataReader ExecuteReader(string sql, IList<SQLiteParameter> parameters)
        {
            // The caller owns the returned reader and must close it.
            using (SQLiteCommand command = new SQLiteCommand(sql, this._globalConnection))
            {
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (SQLiteParameter item in parameters)
                    {
                        command.Parameters.Add(item);
                    }
                }
                SQLiteDataReader ret = command.ExecuteReader();
                return ret;
            }
        }

        /// <summary>
        /// 统计记录数
        /// </summary>
        /// <param name="tableNameOrSelectSql">TABLE Name Or Select Sql</param>
        /// <returns>count(1)</returns>
        public int GetRecordCount(string tableNameOrSelectSql)
        {
            // Blank input is rejected before any SQL is built.
            if (string.IsNullOrWhiteSpace(tableNameOrSelectSql))
            {
                throw new System.ArgumentNullException("tableName");
            }
            // The argument is wrapped as a subquery, e.g. "select id from t where x > 1" becomes
            // "select count(1) from (select id from t where x > 1)".
            string sql = "select count(1) from (" + tableNameOrSelectSql + ")";
            object obj = ExecuteScalar(sql);
            int ret = -1;
            // TryParse overwrites ret, so a result that cannot be read as an int yields 0 rather
            // than -1.
            Int32.TryParse(Convert.ToString(obj), out ret);
            return ret;
        }

        /// <summary>
        /// 执行查询，并返回查询所返回的结果集中第一行的第一列。忽略其它列或行
        /// </summary>
        /// <param name="sql">查询SQL</param>
        /// <returns>第一行第一列对象</returns>
        public object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, null);
        }

        /// <summary>
        /// 执行查询，并返回查询所返回的结果集中第一行的第一列。忽略其它列或行
        /// </summary>
        /// <param name="sql">查询SQL</param>
        /// <param name="parameters">参数组</param>
        /// <returns>第一行第一列对象</returns>
        public object ExecuteScalar(string sql, IList<SQLiteParameter> parameters)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, this._globalConnection))
            {
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (SQLiteParameter item in parameters)
                    {
                        command.Parameters.Add(item);
                    }
                }
                // Gives the first column of the first row, or null when the query returns no rows.
                object ret = command.ExecuteScalar();
                return ret;
            }
        }

        /// <summary>
        /// 获取数据库表架构信息
        /// </summary>
        /// <returns>架构信息</returns>
        public DataTable GetSchema()
        {
            // Lists the memory database's tables through the provider's TABLES schema collection.
            DataTable schemaData = this._globalConnection.GetSchema("TABLES");
            return schemaData;
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="dbFileConnectString">备份数据库的连接</param>
        /// <param name="isFileToMemory">是否从文件数据库向内存数据库备份，True-文件数据复制到内存数据库</param>
        /// <remarks>数据库连接示例： "data source = my.db;PRAGMA foreign_keys=false;Version=3"</remarks>
        public void BackupDatabase(string dbFileConnectString, bool isFileToMemory)
        {
            // The temporary file connection is disposed once the copy finishes, whichever
            // direction it ran.
            using (SQLiteConnection fileConnection = new SQLiteConnection(dbFileConnectString))
            {
                this.BackupDatabase(fileConnection, isFileToMemory);
            }
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="dbPath">备份数据库的路径（文件名）</param>
        /// <param name="password">备份数据库的密钥</param>
        /// <param name="isFileToMemory">是否从文件数据库向内存数据库备份，True-文件数据复制到内存数据库</param>
        public void BackupDatabase(string dbPath, string password, bool isFileToMemory)
        {
            //从文件向内存备份时，文件不存在则改用程序目录下的同名文件
            if (isFileToMemory && !File.Exists(dbPath))
            {
                //获取文件名
                string dbName = Path.GetFileName(dbPath);
                //获取当前程序路径
                string currPathName = System.Windows.Forms.Application.StartupPath;
                //合并成绝对路径
                dbPath = Path.Combine(currPathName, dbName);
            }

            // When loading, a missing file has already been redirected to the program folder, e.g.
            // a missing C:\data\cache.db is read from cache.db there; FailIfMissing=false lets the
            // provider create the file if it still does not exist, and the password goes into the
            // connection string as given.
            string dbFileConnectString = "Data Source=" + dbPath + ";Pooling=true;FailIfMissing=false;Password=" + password;
            using (SQLiteConnection fileConnection = new SQLiteConnection(dbFileConnectString))
            {
                this.BackupDatabase(fileConnection, isFileToMemory);
            }
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="fileConnection">备份数据库的Connection</param>
        /// <param name="isFileToMemory">是否从文件数据库向内存数据库备份，True-文件数据复制到内存数据库</param>
        public void BackupDatabase(SQLiteConnection fileConnection, bool isFileToMemory)
        {
            // An already open connection is used as is. The copy replaces the target's main
            // database with the source's, -1 copies all pages in one step, and the null callback
            // means no progress reporting.
            if (fileConnection.State == ConnectionState.Closed)
            {
                fileConnection.Open();
            }
            //从文件向内存中备份还是从内存向文件备份？
            if (isFileToMemory)
            {
                //将源始文件连接数据库备份到目标内存中
                fileConnection.BackupDatabase(this._globalConnection, "main", "main", -1, null, 0);
            }
            else
            {
                //将内存连接数据库备份到目标文件中
                this._globalConnection.BackupDatabase(fileConnection, "main", "main", -1, null, 0);
            }
        }

        #region IDispose

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~SQLiteMemoryDataHandler()
        {
            Dispose(true);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both callers pass true, so the connection is disposed whether cleanup comes from Dispose
        /// or from the finalizer.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release managed resources. 
                if (this._globalConnection != null)
                {
                    this._globalConnection.Dispose();
                }
            }
        }

        #endregion
    }
}
