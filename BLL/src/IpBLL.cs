using System;
using System.Collections;

namespace BLL
{
    /// <summary>
    /// 从系统表中读取数据的类
    /// </summary>
    public class IpBLL
    {
        DAL.IpDAL dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public IpBLL()
        {
            dal = new DAL.IpDAL();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, e.g. it's
            // becomes it''s. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

         /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="Ip">实体类</param>
        public void add(Model.Ip Ip)
        {
            dal.add(Ip);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="Ip">实体类</param>
        public void update(Model.Ip Ip)
        {
            dal.update(Ip);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="meetingId">要删除的string值</param>
        public void delete(string meetingId)
        {
            dal.delete(meetingId);
        }

        /// <summary>
        /// 根据string查询一条记录
        /// </summary>
        /// <param name="meetingId">string</param>
        /// <returns>实体类</returns>
        public Model.Ip GetById(string meetingId)
        {
            return dal.GetById(meetingId);
        }

        /// <summary>
        /// 查询符合条件的记录集
        /// </summary>
        /// <param name="where">WHERE条件</param>
        /// <param name="orderBy">ORDER BY条件</param>
        /// <returns>记录集</returns>
        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        /// <summary>
        /// 验证用户IP(同时只针对投票的验证)
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public bool CheckVoteUserIP(string voteId, string userName)
        {
            // True only when no row yet pairs this meeting id with the given value. One matching
            // row or several gives false.
            int count = dal.GetAll("meetingid = '" + EscapeSql(voteId) + "' and IP = '" + EscapeSql(userName) + "'", null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证用户名(同时只针对投票的验证)
        /// </summary>
        /// <param name="userIP"></param>
        /// <returns></returns>
        public bool CheckVoteUserName(string voteId, string userIP)
        {
            // The second argument is matched against the IP column. True means no row exists yet
            // for this meeting and value.
            int count = dal.GetAll("meetingid = '" + EscapeSql(voteId) + "' and IP = '" + EscapeSql(userIP) + "'", null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
