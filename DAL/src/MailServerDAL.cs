/*
 * Data access for MailServer rows, limited to add, update, delete, lookup by key and filtered
 * listing. All five operations go through one EntityControl, with no raw-SQL helper and no GetTop.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class MailServerDAL
    {
        private EntityControl control;

        public MailServerDAL()
        {
            // The control is built from "Model", matching the "Model.MailServer" entity name used
            // in the reads.
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入MailServer对象到MailServer表中
        /// </summary>
        /// <param name="MailServer">MailServer对象</param>
        public void add(MailServer MailServer)
        {
            control.AddEntity(MailServer);
        }

        /// <summary>
        /// 更新指定MailServer对象到MailServer表中
        /// </summary>
        /// <param name="MailServer">MailServer对象</param>
        public void update(MailServer MailServer)
        {
            // The key for the update is the entity's own Id.
            control.UpdateEntity(MailServer, MailServer.Id);
        }

        /// <summary>
        /// 根据Id删除MailServer对象
        /// </summary>
        /// <param name="mailServerId">MailServer的Id</param>
        public void delete(int mailServerId)
        {
            // The stub carries only Id; other properties keep their defaults.
            MailServer MailServer = new MailServer();
            MailServer.Id = mailServerId;
            control.DeleteEntity(MailServer);
        }

        /// <summary>
        /// 根据Id查询MailServer
        /// </summary>
        /// <param name="mailServerId">MailServer的Id</param>
        public MailServer GetById(string mailServerId)
        {
            // The string key is matched on the "ID" column; a null reference passes through the
            // cast unchanged.
            MailServer result = (MailServer)control.GetEntity("Model.MailServer", "ID", mailServerId);
            return result;
        }

        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            // where and orderBy are passed unchanged to GetEntities.
            IList result = control.GetEntities("Model.MailServer", where, orderBy);
            return result;
        }
    }
}
