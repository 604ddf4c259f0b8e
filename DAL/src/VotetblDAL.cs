/*
 * Data access for Votetbl rows, keyed by Voteid. Entity operations go through an EntityControl.
 * Raw SQL goes to an ExecuteSQLAndProc helper, either with no result or as aggregate text returned
 * unparsed.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class VotetblDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public VotetblDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入Votetbl对象到Votetbl表中
        /// </summary>
        /// <param name="Votetbl">Votetbl对象</param>
        public void add(Votetbl Votetbl)
        {
            control.AddEntity(Votetbl);
        }

        /// <summary>
        /// 更新指定Votetbl对象到Votetbl表中
        /// </summary>
        /// <param name="Votetbl">Votetbl对象</param>
        public void update(Votetbl Votetbl)
        {
            // Votetbl's key is Voteid, so that property is passed to UpdateEntity.
            control.UpdateEntity(Votetbl, Votetbl.Voteid);
        }

        /// <summary>
        /// 根据Id删除Votetbl对象
        /// </summary>
        /// <param name="voteId">Votetbl的Id</param>
        public void delete(int voteId)
        {
            Votetbl Votetbl = new Votetbl();
            // Only Voteid is set on the stub handed to DeleteEntity.
            Votetbl.Voteid = voteId;
            control.DeleteEntity(Votetbl);
        }

        /// <summary>
        /// 根据Id查询Votetbl
        /// </summary>
        /// <param name="voteId">Votetbl的Id</param>
        public Votetbl GetById(string voteId)
        {
            // Matches on the "Voteid" column; a null reference from GetEntity passes through the
            // cast.
            Votetbl result = (Votetbl)control.GetEntity("Model.Votetbl", "Voteid", voteId);
            return result;
        }

        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            // The where and orderBy text reach GetEntities unchanged.
            IList result = control.GetEntities("Model.Votetbl", where, orderBy);
            return result;
        }
        public Votetbl GetTop(string where, string orderBy)
        {
            // The cast throws if GetEntitiesTop returns anything other than a Votetbl or null.
            return (Votetbl)control.GetEntitiesTop("Model.Votetbl", where, orderBy);
        }

        public void ExecuteSQL(string sql)
        {
            // Returns nothing; the text runs through the helper's ExecuteNonQuery.
            execute.ExecuteNonQuery(sql);
        }
        public string ExecuteAggregateFunction(string strSql)
        {
            // Returns the helper's text unparsed, so the caller decides how to read it; nothing
            // here throws on non-numeric output.
            return execute.ExecuteAggregateSQL(strSql);
        }
    }
}
