/*
 * Declares the operations on an in-memory SQLite database. Statements run with or without
 * parameter lists, and results come back as affected-row counts, rows, tables, datasets, readers
 * or scalars. GetSchema reads the schema, and BackupDatabase copies between the memory database
 * and a file database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 内存 SQLite 数据库操作接口。
    /// </summary>
    public interface ISQLiteMemoryDataHandler : IDisposable
    {
        int ExecuteBatchNonQuery(IList<string> batchSqls);
        /// <summary>
        /// Pairs a list of parameter lists with the list of statements.
        /// </summary>
        int ExecuteBatchNonQuery(IList<string> batchSqls, IList<IList<SQLiteParameter>> batchParameters);
        DataRow ExecuteDataRow(string sql);
        DataRow ExecuteDataRow(string sql, IList<SQLiteParameter> parameters);
        DataSet ExecuteDataSet(string sql);
        DataSet ExecuteDataSet(string sql, IList<SQLiteParameter> parameters);
        DataTable ExecuteDataTable(string sql);
        DataTable ExecuteDataTable(string sql, IList<SQLiteParameter> parameters);
        int ExecuteNonQuery(string sql);
        int ExecuteNonQuery(string sql, IList<SQLiteParameter> parameters);
        DataTable ExecutePager(int pageIndex, int pageSize, string sql);
        DataTable ExecutePager(int pageIndex, int pageSize, string sql, IList<SQLiteParameter> parameters);
        SQLiteDataReader ExecuteReader(string sql);
        SQLiteDataReader ExecuteReader(string sql, IList<SQLiteParameter> parameters);
        int GetRecordCount(string tableNameOrSelectSql);
        object ExecuteScalar(string sql);
        object ExecuteScalar(string sql, IList<SQLiteParameter> parameters);
        DataTable GetSchema();
        void BackupDatabase(string dbFileConnectString, bool isFileToMemory);
        void BackupDatabase(string dbPath, string password, bool isFileToMemory);
        /// <summary>
        /// The three overloads name the file database by connection string, by path and password,
        /// or by an open connection.
        /// </summary>
        void BackupDatabase(SQLiteConnection fileConnection, bool isFileToMemory);
    }
}
