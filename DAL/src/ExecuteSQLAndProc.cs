/*
 * Runs raw SQL text and stored procedures over ADO.NET, outside the entity layer. Every public
 * method builds a new NHibernate Configuration and session factory, takes a connection from that
 * factory's connection provider and attaches it to a command. It then closes that connection
 * through the provider in a finally block, so the connection is handed back even when execution
 * throws. Row-returning methods copy each row into an object[] inside an ArrayList, and the
 * stored-procedure methods bind ParamInfo pairs first. No state is kept between calls.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Engine;

namespace DAL
{
    /// <summary>
    /// 直接使用ADO.NET执行SQL和存储过程
    /// </summary>
    public class ExecuteSQLAndProc
    {
        /// <summary>
        /// One stored-procedure parameter: Name is copied to ParameterName unchanged and Value is
        /// assigned as-is.
        /// </summary>
        public struct ParamInfo
        {
            public string Name;
            public object Value;
        }

        #region ExecuteSQL
        /// <summary>
        /// Reads only the first column of the first row and returns it as a string, or "0" when
        /// there are no rows. For example, a count query yielding 3 returns "3". A database NULL in
        /// that cell becomes DBNull's string form, an empty string.
        /// </summary>
        public string ExecuteAggregateSQL(string query)
        {
            string retVal;
            Configuration cfg = new Configuration();
            // The cast to ISessionFactoryImplementor gives access to ConnectionProvider, which is
            // used to get and close the connection.
            ISessionFactoryImplementor factory = (ISessionFactoryImplementor)cfg.BuildSessionFactory();
            // The driver's fresh connection only serves to create an IDbCommand; the command's
            // Connection is replaced with the provider's connection before it runs.
            IDbCommand command = factory.ConnectionProvider.Driver.CreateConnection().CreateCommand();
            command.CommandText = query;
            IDbConnection connection = factory.ConnectionProvider.GetConnection();
            try
            {
                command.Connection = connection;
                IDataReader rd = command.ExecuteReader();
                if (rd.Read())
                {
                    retVal = rd.GetValue(0).ToString();
                }
                else
                {
                    retVal = "0";
                }
            }
            finally
            {
                // CloseConnection takes a DbConnection, hence the cast of the IDbConnection
                // obtained above.
                factory.ConnectionProvider.CloseConnection((System.Data.Common.DbConnection)connection);
            }
            return retVal;            
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public IList ExecuteSQL(string query)
        {
            // Each row becomes an object[] sized to that row's FieldCount, in select-column order,
            // and is appended to the list. A query with no rows returns an empty list, not null.
            IList retList = new ArrayList();
            Configuration cfg = new Configuration();
            ISessionFactoryImplementor factory = (ISessionFactoryImplementor)cfg.BuildSessionFactory();           
            IDbCommand command =factory.ConnectionProvider.Driver.CreateConnection().CreateCommand();
            command.CommandText = query;
            IDbConnection connection = factory.ConnectionProvider.GetConnection();
            try
            {
                command.Connection = connection;
                IDataReader rd = command.ExecuteReader();
                while (rd.Read())
                {
                    int cols = rd.FieldCount;
                    object[] columns = new object[cols];
                    for (int i = 0; i < cols; i++)
                        columns[i] = rd.GetValue(i);

                    retList.Add(columns);
                }
            }
            finally
            {
                factory.ConnectionProvider.CloseConnection((System.Data.Common.DbConnection)connection);
            }
            return retList;
        }
        #endregion

        #region ExecuteNonQuery
        /// <summary>
        /// Any affected-row count from the command is discarded.
        /// </summary>
        public void ExecuteNonQuery(string query)
        {
            Configuration cfg = new Configuration();
            ISessionFactoryImplementor factory = (ISessionFactoryImplementor)cfg.BuildSessionFactory();
            IDbCommand command = factory.ConnectionProvider.Driver.CreateConnection().CreateCommand();
            command.CommandText = query;
            IDbConnection connection = factory.ConnectionProvider.GetConnection();
            try
            {
                command.Connection = connection;
                command.ExecuteNonQuery();
            }
            finally
            {
                factory.ConnectionProvider.CloseConnection((System.Data.Common.DbConnection)connection);
            }
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="spName"></param>
        /// <param name="paramInfos"></param>
        public void ExecuteStoredProcNonQuery(string spName, ICollection paramInfos)
        {
            Configuration cfg = new Configuration();
            ISessionFactoryImplementor factory = (ISessionFactoryImplementor)cfg.BuildSessionFactory();
            IDbCommand command = factory.ConnectionProvider.Driver.CreateConnection().CreateCommand();
            command.CommandText = spName;
            // StoredProcedure makes the provider treat CommandText as a procedure name rather than
            // SQL text.
            command.CommandType = CommandType.StoredProcedure;
            // A null collection means no parameters. Each element is unboxed to ParamInfo in the
            // foreach, so an element of any other type throws InvalidCastException.
            if (paramInfos != null)
            {
                foreach (ParamInfo paramInfo in paramInfos)
                {
                    IDbDataParameter param = command.CreateParameter();
                    param.ParameterName = paramInfo.Name;
                    param.Value = paramInfo.Value;
                    command.Parameters.Add(param);
                }
            }
            // The connection is fetched only after parameter binding, so a bad parameter
            // collection fails before any connection is taken.
            IDbConnection connection = factory.ConnectionProvider.GetConnection();
            try
            {
                command.Connection = connection;
                command.ExecuteNonQuery();
            }
            finally
            {
                factory.ConnectionProvider.CloseConnection((System.Data.Common.DbConnection)connection);
            }
        }
        #endregion

        #region ExecuteStoredProc
        /// <summary>
        /// Binds parameters like ExecuteStoredProcNonQuery, then reads rows like ExecuteSQL. Only
        /// the reader's first result set is read, because NextResult is never called.
        /// </summary>
        public IList ExecuteStoredProc(string spName, ICollection paramInfos)
        {
            IList retList = new ArrayList();
            Configuration cfg = new Configuration();
            ISessionFactoryImplementor factory = (ISessionFactoryImplementor)cfg.BuildSessionFactory();            
            IDbCommand command = factory.ConnectionProvider.Driver.CreateConnection().CreateCommand();
            command.CommandText = spName;
            command.CommandType = CommandType.StoredProcedure;
            if (paramInfos != null)
            {
                foreach (ParamInfo paramInfo in paramInfos)
                {
                    IDbDataParameter param = command.CreateParameter();
                    param.ParameterName = paramInfo.Name;
                    param.Value = paramInfo.Value;
                    command.Parameters.Add(param);
                }
            }
            IDbConnection connection = factory.ConnectionProvider.GetConnection();
            try
            {
                command.Connection = connection;
                IDataReader rd = command.ExecuteReader();
                while (rd.Read())
                {
                    int cols = rd.FieldCount;
                    object[] columns = new object[cols];
                    for (int i = 0; i < cols; i++)
                        columns[i] = rd.GetValue(i);

                    retList.Add(columns);
                }
            }
            finally
            {
                factory.ConnectionProvider.CloseConnection((System.Data.Common.DbConnection)connection);
            }
            return retList;
        }
        #endregion        
    }
}
