using System.Collections;

namespace BLL
{
    /// <summary>
    /// 从系统表中读取数据的类
    /// </summary>
    public class ResultTblBLL
    {
        DAL.ResultTblDAL dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResultTblBLL()
        {
            dal = new DAL.ResultTblDAL();
        }

         /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="ResultTbl">实体类</param>
        public void add(Model.ResultTbl ResultTbl)
        {
            dal.add(ResultTbl);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="ResultTbl">实体类</param>
        public void update(Model.ResultTbl ResultTbl)
        {
            dal.update(ResultTbl);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="itemId">要删除的记录Id</param>
        public void delete(int itemId)
        {
            dal.delete(itemId);
        }

        /// <summary>
        /// 根据string查询一条记录
        /// </summary>
        /// <param name="itemId">string</param>
        /// <returns>实体类</returns>
        public Model.ResultTbl GetById(string itemId)
        {
            return dal.GetById(itemId);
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
        /// 根据VoteID查询投票统计结果
        /// </summary>
        /// <param name="voteId"></param>
        /// <returns></returns>
        public IList GetVoteResult(int voteId)
        {
            // voteId is an int, so the filter holds only digits. An unknown vote gives an empty
            // list.
            return dal.GetAll("voteID = " + voteId, null);
        }

        /// <summary>
        /// 取得投票总数
        /// </summary>
        /// <param name="voteID"></param>
        /// <returns></returns>
        public int GetTotalItemCount(int voteID)
        {
            // Adds up itemcount over all rows of the vote. Unlike the COALESCE sums in
            // MeetingRoom1BLL, SUM here yields NULL when the vote has no rows.
            return dal.ExecuteAggregateFunction("select sum(itemcount) as Total from ResultTbl where voteID = " + voteID + " ");
        }

    }
}
