/*
 * Declares what a database-specific data access product must offer. That covers scalar reads as
 * string, int, decimal or DateTime and forward-only readers over SQL text, a table name or a
 * stored procedure. It also covers XML readers, DataSet and DataTable fills, updates driven by
 * caller-supplied insert, delete and update commands, non-query execution, command creation and
 * transaction calls. Most groups come as overloads, from a text-only shortcut up to a form taking
 * a CommandType and a DACParameters collection. Only signatures are fixed here, and how results
 * and connections are produced is left to implementers.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.Common;

namespace Raltetec.Tools.DAC.DACProducts
{
    public interface IDACProduct
    {
        /// <summary>
        /// 执行一个结果为单个字符串的 SQL 字符串查询
        /// </summary>
        /// <param name="ExecuteText"></param>
        /// <returns></returns>
        string GetString(string ExecuteText);
        /// <summary>
        /// Same as the text-only form, but binds the given DACParameters to the query.
        /// </summary>
        string GetString(string ExecuteText,DACParameters Parameters);
        /// <summary>
        /// Integer counterparts of GetString, with and without DACParameters.
        /// </summary>
        int GetInteger(string ExecuteText);
        int GetInteger(string ExecuteText, DACParameters Parameters);
        /// <summary>
        /// Decimal counterparts of GetString.
        /// </summary>
        decimal GetDecimal(string ExecuteText);
        decimal GetDecimal(string ExecuteText, DACParameters Parameters);
        /// <summary>
        /// DateTime counterparts of GetString.
        /// </summary>
        DateTime GetDateTime(string ExecuteText);
        DateTime GetDateTime(string ExecuteText, DACParameters Parameters);
        /// <summary>
        /// 根据SQL语句返回数据
        /// </summary>
        /// <param name="ExecuteText"></param>
        /// <returns></returns>
        IDataReader ExecuteReader(string ExecuteText);
        /// <summary>
        /// 返回一张指定表的数据
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        IDataReader TableReader(string TableName);
        /// <summary>
        /// 返回一个存储过程中的数据
        /// </summary>
        /// <param name="ProcedureName"></param>
        /// <returns></returns>
        IDataReader ProcedureReader(string ProcedureName);
        /// <summary>
        /// 根据不同类型的SQL语句执行并返回查询
        /// </summary>
        /// <param name="ExecuteType"></param>
        /// <param name="ExecuteText"></param>
        /// <returns></returns>
        IDataReader ExecuteReader(CommandType ExecuteType, string ExecuteText);
        /// <summary>
        /// 根据不同类型的SQL语句和传递的参数执行并返回查询
        /// </summary>
        /// <param name="ExecuteType"></param>
        /// <param name="ExecuteText"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        IDataReader ExecuteReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters);
        /// <summary>
        /// 根据 SQL 语句并返回 IDataReader 数据结构的元数据
        /// </summary>
        /// <param name="TableName">返回 IDataReader 数据结构的元数据的表名 DP03</param>
        /// <returns></returns>
        IDataReader GetTableStructure(string TableName);
        /// <summary>
        /// 根据SQL语句获取XML结果集
        /// </summary>
        /// <param name="ExecuteText"></param>
        /// <returns></returns>
        XmlReader ExecuteXmlReader(string ExecuteText);
        /// <summary>
        /// 根据不同类型的SQL语句获取XML结果集
        /// </summary>
        /// <param name="ExecuteType"></param>
        /// <param name="ExecuteText"></param>
        /// <returns></returns>
        XmlReader ExecuteXmlReader(CommandType ExecuteType, string ExecuteText);
        /// <summary>
        /// XML overload that also binds DACParameters.
        /// </summary>
        XmlReader ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters);
        /// <summary>
        /// 执行指定的 SQL 查询，并返回结果作为 DataSet
        /// </summary>
        /// <param name="ExecuteText">需要查询的SQL</param>
        /// <param name="DataSetName">返回的DataSet名字</param>
        /// <param name="TableName">返回的DataTable名字</param>
        /// <returns></returns>
        DataSet ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName);
        /// <summary>
        /// Runs a stored procedure by name and names the resulting DataSet and its table.
        /// </summary>
        DataSet ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName);
        
        /// <summary>
        /// Reads the table given by Table into a DataSet named DataSetName, holding a table named
        /// TableName.
        /// </summary>
        DataSet ExecuteTableDataSet(string Table, string DataSetName, string TableName);

        DataSet ExecuteDataSet(CommandType ExecuteType, string ExecuteText, string DataSetName, string TableName);

        DataSet ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName);

        /// <summary>
        /// Names several result tables through DataTableMapping entries instead of a single table
        /// name.
        /// </summary>
        DataSet ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames);

        /// <summary>
        /// Fills a DataSet that the caller supplies rather than returning a new one.
        /// </summary>
        void ExecuteSTDataSet(DataSet STDataSet, string ExecuteText, string TableName);

        void ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string TableName);

        /// <summary>
        /// DataTable counterparts of the DataSet methods, returning just the named table.
        /// </summary>
        DataTable ExecuteTextDataTable(string ExecuteText, string TableName);

        DataTable ExecuteProcedureDataTable(string ProcedureName, string TableName);

        DataTable ExecuteTableDataTable(string Table, string TableName);

        DataTable ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName);

        DataTable ExecuteDataTable(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string TableName);

        /// <summary>
        /// Sends the changes in SourceData's named table back to the database using the three
        /// supplied commands.
        /// </summary>
        void UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName);

        void UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData);

        /// <summary>
        /// Non-query forms that return an int. Overloads add a CommandType, DACParameters and a
        /// WithTransaction flag.
        /// </summary>
        int ExecuteNonQuery(string ExecuteText);

        int ExecuteProcedure(string ProcedureName);

        int ExecuteNonQuery(string ExecuteText, bool WithTransaction);

        int ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, bool WithTransaction);

        int ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction);

        /// <summary>
        /// Builds an IDbCommand from the text, type and parameters without running it, so it can be
        /// passed to UpdateDBByDataSet or UpdateDBByDataTable.
        /// </summary>
        IDbCommand GetCommand(CommandType ExecuteType, string ExecuteText, DACParameters Parameters);

        /// <summary>
        /// Transaction calls made separately from any single query method.
        /// </summary>
        void BeginTransaction();

        void CommitTransaction();

        void RollbackTransaction();

    }
}
