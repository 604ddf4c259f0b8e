/*
 * Data access for ResultTbl rows, keyed by Itemid. Entity operations go through an EntityControl.
 * Raw SQL text, including aggregate queries whose result is parsed to an int, goes to an
 * ExecuteSQLAndProc helper.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class ResultTblDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public ResultTblDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入ResultTbl对象到ResultTbl表中
        /// </summary>
        /// <param name="ResultTbl">ResultTbl对象</param>
        public void add(ResultTbl ResultTbl)
        {
            control.AddEntity(ResultTbl);
        }

        /// <summary>
        /// 更新指定ResultTbl对象到ResultTbl表中
        /// </summary>
        /// <param name="ResultTbl">ResultTbl对象</param>
        public void update(ResultTbl ResultTbl)
        {
            // ResultTbl's key is Itemid, so that property is passed to UpdateEntity.
            control.UpdateEntity(ResultTbl, ResultTbl.Itemid);
        }

        /// <summary>
        /// 根据Id删除ResultTbl对象
        /// </summary>
        /// <param name="itemId">ResultTbl的Id</param>
        public void delete(int itemId)
        {
            ResultTbl ResultTbl = new ResultTbl();
            // Only Itemid is set on the stub handed to DeleteEntity.
            ResultTbl.Itemid = itemId;
            control.DeleteEntity(ResultTbl);
        }

        /// <summary>
        /// 根据Id查询ResultTbl
        /// </summary>
        /// <param name="itemId">ResultTbl的Id</param>
        public ResultTbl GetById(string itemId)
        {
            // Matches on the "ItemId" column; the cast lets a null reference through.
            ResultTbl result = (ResultTbl)control.GetEntity("Model.ResultTbl", "ItemId", itemId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.ResultTbl", where, orderBy);
            return result;
        }

        public void ExecuteSQL(string sql)
        {
            // Returns nothing; any result of the helper's ExecuteNonQuery is dropped.
            execute.ExecuteNonQuery(sql);
        }

        public int ExecuteAggregateFunction(string strSql)
        {
            // int.Parse needs whole-number text from the helper: "7" gives 7, while "7.0" throws
            // FormatException and null throws ArgumentNullException.
            return int.Parse(execute.ExecuteAggregateSQL(strSql));
        }
    }
}
