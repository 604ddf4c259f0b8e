/*
 * Data access for ServicesManageLog rows. Entity add, update, delete, key lookup, filtered listing
 * and top match all go through an EntityControl created for "Model". Raw SQL text takes a separate
 * path through an ExecuteSQLAndProc helper. Reads cast the returned object to ServicesManageLog.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class ServicesManageLogDAL
    {
        private EntityControl control;
        /// <summary>
        /// Only ExecuteSQL uses this helper.
        /// </summary>
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public ServicesManageLogDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入ServicesManageLog对象到ServicesManageLog表中
        /// </summary>
        /// <param name="ServicesManageLog">ServicesManageLog对象</param>
        public void add(ServicesManageLog ServicesManageLog)
        {
            control.AddEntity(ServicesManageLog);
        }

        /// <summary>
        /// 更新指定ServicesManageLog对象到ServicesManageLog表中
        /// </summary>
        /// <param name="servicesManageLog">ServicesManageLog对象</param>
        public void update(ServicesManageLog servicesManageLog)
        {
            // The key is read from the entity's Id property and passed beside it.
            control.UpdateEntity(servicesManageLog, servicesManageLog.Id);
        }

        /// <summary>
        /// 根据Id删除ServicesManageLog对象
        /// </summary>
        /// <param name="servicesManageLogId">ServicesManageLog的Id</param>
        public void delete(int servicesManageLogId)
        {
            // A fresh object carrying only Id stands for the row; its other properties stay at
            // their defaults.
            ServicesManageLog ServicesManageLog = new ServicesManageLog();
            ServicesManageLog.Id = servicesManageLogId;
            control.DeleteEntity(ServicesManageLog);
        }

        /// <summary>
        /// 根据Id查询ServicesManageLog
        /// </summary>
        /// <param name="servicesManageLogId">ServicesManageLog的Id</param>
        public ServicesManageLog GetById(string servicesManageLogId)
        {
            // The key is passed as a string, although delete takes an int, and is matched on the
            // "ID" column.
            ServicesManageLog result = (ServicesManageLog)control.GetEntity("Model.ServicesManageLog", "ID", servicesManageLogId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.ServicesManageLog", where, orderBy);
            return result;
        }
        public ServicesManageLog GetTop(string where, string orderBy)
        {
            // If GetEntitiesTop returns an object of another type, the cast throws
            // InvalidCastException; a null reference passes through.
            return (ServicesManageLog)control.GetEntitiesTop("Model.ServicesManageLog", where, orderBy);
        }

        public void ExecuteSQL(string sql)
        {
            // Despite the name, nothing is returned; the text goes to the helper's
            // ExecuteNonQuery.
            execute.ExecuteNonQuery(sql);
        }

    }
}
