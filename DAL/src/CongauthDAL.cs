/*
 * Data access for Congauth rows. Entity add, update, delete and lookup go through an
 * EntityControl. Raw SQL uses an ExecuteSQLAndProc helper in two forms: one that hands back an
 * IList and one that returns nothing. There is no GetTop here.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class CongauthDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public CongauthDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入Congauth对象到Congauth表中
        /// </summary>
        /// <param name="Congauth">Congauth对象</param>
        public void add(Congauth Congauth)
        {
            control.AddEntity(Congauth);
        }

        /// <summary>
        /// 更新指定Congauth对象到Congauth表中
        /// </summary>
        /// <param name="Congauth">Congauth对象</param>
        public void update(Congauth Congauth)
        {
            // The key for the update comes from the entity's own Id property.
            control.UpdateEntity(Congauth, Congauth.Id);
        }

        /// <summary>
        /// 根据Id删除Congauth对象
        /// </summary>
        /// <param name="congauthId">Congauth的Id</param>
        public void delete(int congauthId)
        {
            // Only Id is filled in on the object passed to DeleteEntity.
            Congauth Congauth = new Congauth();
            Congauth.Id = congauthId;
            control.DeleteEntity(Congauth);
        }

        /// <summary>
        /// 根据Id查询Congauth
        /// </summary>
        /// <param name="congauthId">Congauth的Id</param>
        public Congauth GetById(string congauthId)
        {
            // The string key is matched on the "ID" column; the cast passes a null reference
            // through unchanged.
            Congauth result = (Congauth)control.GetEntity("Model.Congauth", "ID", congauthId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.Congauth", where, orderBy);
            return result;
        }

        /// <summary>
        /// Unlike the void ExecuteSQL in most classes here, this one returns the IList produced by
        /// the helper's ExecuteSQL.
        /// </summary>
        public IList ExecuteSQL(string strSql)
        {
            return execute.ExecuteSQL(strSql);
        }

        /// <summary>
        /// For text whose result is not needed; nothing comes back to the caller.
        /// </summary>
        public void ExecuteNonQuery(string sql)
        {
            execute.ExecuteNonQuery(sql);
        }
    }
}
