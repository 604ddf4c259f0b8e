/*
 * Runs plain SQL text on the connection of an NHibernate session that the caller supplies. Both
 * methods dispose that session when they finish, so the caller must not use it afterwards.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using NHibernate;
using System.Data.Common;

namespace DAL
{
    /// <summary>
    /// 直接运行执行器
    /// 不能直接在ExecuteSQLAndProc.cs中加方法，因为该类不是静态类
    /// 直接运行执行器，执行不带参数的SQL语句
    /// </summary>
    public static class DirectRun
    {
        /// <summary>
        /// 返回指定表的记录数
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="where">条件</param>
        public static int GetRecordCount(NHibernate.ISession session, string tableName, string where)
        {
            // Remains 0 when the reader yields no row.
            int rs = 0;
            // Example: tableName "Users" with where "ID>5" gives "Select Count(*) From Users Where
            // ID>5"; a null or empty where leaves off the Where clause.
            string tempSql = "Select Count(*) From " + tableName;
            if (!string.IsNullOrEmpty(where) && where != "")
            {
                tempSql += " Where " + where;
            }

            // The using block disposes the caller's session on exit, even if the command throws.
            using (session)
            {
                IDbConnection myConn = session.Connection;
                IDbCommand cmd = myConn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = tempSql;
                IDataReader mySQL = cmd.ExecuteReader();
                // Only the first column of the first row is read and converted with
                // Convert.ToInt32.
                if (mySQL.Read())
                    rs = Convert.ToInt32(mySQL[0]);
            }
            return rs;
        }


        public static int ExecuteNonQuery(NHibernate.ISession session, string cmdText)
        {
            using (session)
            {
                IDbConnection myConn = session.Connection;
                IDbCommand cmd = myConn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = cmdText;
                // Returns the affected-row count reported by the provider's ExecuteNonQuery.
                int ret = cmd.ExecuteNonQuery();
                return ret;
            }

        }
    }
}
