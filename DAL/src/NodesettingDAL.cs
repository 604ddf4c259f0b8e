/*
 * Data access for Nodesetting rows. It offers add, update, delete, lookup by key and filtered
 * listing, all through one EntityControl. There is no raw-SQL helper and no GetTop.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class NodesettingDAL
    {
        private EntityControl control;

        public NodesettingDAL()
        {
            // Each instance has its own control, created from the "Model" name that prefixes
            // "Model.Nodesetting".
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入Nodesetting对象到Nodesetting表中
        /// </summary>
        /// <param name="Nodesetting">Nodesetting对象</param>
        public void add(Nodesetting Nodesetting)
        {
            control.AddEntity(Nodesetting);
        }

        /// <summary>
        /// 更新指定Nodesetting对象到Nodesetting表中
        /// </summary>
        /// <param name="Nodesetting">Nodesetting对象</param>
        public void update(Nodesetting Nodesetting)
        {
            // The update key is read from the entity's Id property.
            control.UpdateEntity(Nodesetting, Nodesetting.Id);
        }

        /// <summary>
        /// 根据Id删除Nodesetting对象
        /// </summary>
        /// <param name="nodesettingId">Nodesetting的Id</param>
        public void delete(int nodesettingId)
        {
            // Only Id is set on this object before it is passed to DeleteEntity.
            Nodesetting Nodesetting = new Nodesetting();
            Nodesetting.Id = nodesettingId; 
            control.DeleteEntity(Nodesetting);
        }

        /// <summary>
        /// 根据Id查询Nodesetting
        /// </summary>
        /// <param name="nodesettingId">Nodesetting的Id</param>
        public Nodesetting GetById(string nodesettingId)
        {
            // The key comes in as a string, unlike the int taken by delete, and is matched on the
            // "ID" column.
            Nodesetting result = (Nodesetting)control.GetEntity("Model.Nodesetting", "ID", nodesettingId);
            return result;
        }

        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            // The filter and ordering text reach GetEntities unchanged.
            IList result = control.GetEntities("Model.Nodesetting", where, orderBy);
            return result;
        }
    }
}
