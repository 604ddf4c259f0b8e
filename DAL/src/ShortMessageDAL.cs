/*
 * Data access for ShortMessage rows, keyed by Msgid. Entity operations go through an
 * EntityControl. Raw SQL goes to an ExecuteSQLAndProc helper in three forms: aggregate text
 * returned as a string, row lists, or statements with no result.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class ShortMessageDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public ShortMessageDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入ShortMessage对象到ShortMessage表中
        /// </summary>
        /// <param name="ShortMessage">ShortMessage对象</param>
        public void add(ShortMessage ShortMessage)
        {
            control.AddEntity(ShortMessage);
        }

        /// <summary>
        /// 更新指定ShortMessage对象到ShortMessage表中
        /// </summary>
        /// <param name="ShortMessage">ShortMessage对象</param>
        public void update(ShortMessage ShortMessage)
        {
            // ShortMessage's key is Msgid, so that property is passed to UpdateEntity.
            control.UpdateEntity(ShortMessage, ShortMessage.Msgid);
        }

        /// <summary>
        /// 根据Id删除ShortMessage对象
        /// </summary>
        /// <param name="msgId">ShortMessage的Id</param>
        public void delete(int msgId)
        {
            ShortMessage ShortMessage = new ShortMessage();
            // Only Msgid is set on the stub passed to DeleteEntity.
            ShortMessage.Msgid = msgId;
            control.DeleteEntity(ShortMessage);
        }

        /// <summary>
        /// 根据Id查询ShortMessage
        /// </summary>
        /// <param name="msgId">ShortMessage的Id</param>
        public ShortMessage GetById(string msgId)
        {
            // Matches on the "MsgID" column; a null reference from GetEntity passes through the
            // cast.
            ShortMessage result = (ShortMessage)control.GetEntity("Model.ShortMessage", "MsgID", msgId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.ShortMessage", where, orderBy);
            return result;
        }

        public string ExecuteAggregateFunction(string strSql)
        {
            // Unlike ProgramDAL's version, the helper's text is returned as is, with no int.Parse,
            // so a non-numeric result cannot throw here.
            return execute.ExecuteAggregateSQL(strSql);
        }
        /// <summary>
        /// 执行sql查询，返回IList
        /// </summary>
        /// <param name="strSql">sql语句</param>
        public IList ExecuteSQL(string strSql)
        {
            // The IList comes straight from the helper, bypassing the EntityControl.
            return execute.ExecuteSQL(strSql);

        }
        public void ExecuteNonQuery(string sql)
        {
            // Returns nothing; any result of the helper's ExecuteNonQuery is dropped.
            execute.ExecuteNonQuery(sql);
        }
    }
}
