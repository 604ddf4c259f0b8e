/*
 * Data access for SupervServices rows. Add, update, delete, key lookup, filtered listing and top
 * match all go through one EntityControl. There is no raw-SQL helper. Each read names
 * "Model.SupervServices" and casts the single object returned.
 */
using System.Collections.Generic;
using Model;
using System.Collections;
namespace DAL
{
    public class SupervServicesDAL
    {
        private EntityControl control;

        public SupervServicesDAL()
        {
            // The control is created from "Model", matching the entity name prefix used in the
            // reads.
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入SupervServices对象到SupervServices表中
        /// </summary>
        /// <param name="SupervServices">SupervServices对象</param>
        public void add(SupervServices SupervServices)
        {
            control.AddEntity(SupervServices);
        }

        /// <summary>
        /// 更新指定SupervServices对象到SupervServices表中
        /// </summary>
        /// <param name="SupervServices">SupervServices对象</param>
        public void update(SupervServices SupervServices)
        {
            // The update key comes from the entity's own Id property.
            control.UpdateEntity(SupervServices, SupervServices.Id);
        }

        /// <summary>
        /// 根据Id删除SupervServices对象
        /// </summary>
        /// <param name="SupervServicesId">SupervServices的Id</param>
        public void delete(int SupervServicesId)
        {
            // Only Id is set; every other property keeps its default before DeleteEntity.
            SupervServices SupervServices = new SupervServices();
            SupervServices.Id = SupervServicesId;
            control.DeleteEntity(SupervServices);
        }

        /// <summary>
        /// 根据Id查询SupervServices
        /// </summary>
        /// <param name="SupervServicesId">SupervServices的Id</param>
        public SupervServices GetById(string SupervServicesId)
        {
            // The key arrives as a string, unlike delete's int, and is matched on the "ID" column.
            SupervServices result = (SupervServices)control.GetEntity("Model.SupervServices", "ID", SupervServicesId);
            return result;
        }

        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            // The where and orderBy text reach GetEntities unchanged.
            IList result = control.GetEntities("Model.SupervServices", where, orderBy);
            return result;
        }

        public SupervServices GetTop(string where, string orderBy)
        {
            // A result that is neither a SupervServices nor null makes this cast throw
            // InvalidCastException.
            return (SupervServices)control.GetEntitiesTop("Model.SupervServices", where, orderBy);
        }
    }
}
