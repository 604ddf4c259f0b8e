/*
 * Controls a single service-state row with the fixed id 800305 through SupervServicesDAL. Each
 * command method loads that row with GetServicesState. It then overwrites StateFlag, DoFlag and
 * ReasonType with that command's values and writes the whole row back with update. Fields the
 * method does not touch keep their stored values.
 */
using System.Collections;

namespace BLL
{
    /// <summary>
    /// 从系统表中读取数据的类
    /// </summary>
    public class SupervServicesBLL
    {
        DAL.SupervServicesDAL dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public SupervServicesBLL()
        {
            dal = new DAL.SupervServicesDAL();
        }

         /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="SupervServices">实体类</param>
        public void add(Model.SupervServices SupervServices)
        {
            dal.add(SupervServices);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="SupervServices">实体类</param>
        public void update(Model.SupervServices SupervServices)
        {
            dal.update(SupervServices);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="supervServicesId">要删除的记录Id</param>
        public void delete(int supervServicesId)
        {
            dal.delete(supervServicesId);
        }

        /// <summary>
        /// 根据string查询一条记录
        /// </summary>
        /// <param name="supervServicesId">string</param>
        /// <returns>实体类</returns>
        public Model.SupervServices GetById(string supervServicesId)
        {
            return dal.GetById(supervServicesId);
        }

        /// <summary>
        /// 取得服务的运行状态(目前服务的标识号 ServicesFlagNum 为 800305)
        /// </summary>
        /// <returns></returns>
        public Model.SupervServices GetServicesState()
        {
            // The key is fixed, and every command method below reads and writes this same row.
            return dal.GetById("800305");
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
        /// 重启SSG服务
        /// </summary>
        public void ReStartServices(int reasonType)
        {
            Model.SupervServices supervServices = new Model.SupervServices();
            // The new instance above is replaced by the loaded row; if the row is missing, the
            // assignments below throw NullReferenceException.
            supervServices = GetServicesState();

            // Id is reassigned to the same key so the update targets that row whatever was loaded.
            supervServices.Id = 800305;
            // Restart writes StateFlag 2 and DoFlag 2 and keeps the caller's reasonType. The shut
            // and start methods below write the same StateFlag with DoFlag 0 or 1 and a fixed
            // ReasonType of 1.
            supervServices.StateFlag = 2;
            supervServices.DoFlag = 2;
            supervServices.ReasonType = reasonType;

            dal.update(supervServices);
        }


        /// <summary>
        /// 关闭SSG服务
        /// </summary>
        public void ShutServices()
        {
            Model.SupervServices supervServices = new Model.SupervServices();
            supervServices = GetServicesState();

            supervServices.Id = 800305;
            supervServices.StateFlag = 2;
            supervServices.DoFlag = 0;
            supervServices.ReasonType = 1;

            dal.update(supervServices);
        }

        /// <summary>
        /// 开启SSG服务
        /// </summary>
        public void StartServices()
        {
            Model.SupervServices supervServices = new Model.SupervServices();
            supervServices = GetServicesState();

            supervServices.Id = 800305;
            supervServices.StateFlag = 2;
            supervServices.DoFlag = 1;
            supervServices.ReasonType = 1;

            dal.update(supervServices);
        }

        /// <summary>
        ///  将服务设为可操作状态
        /// </summary>
        public void ServicesCanBeOperate()
        {
            Model.SupervServices supervServices = new Model.SupervServices();
            supervServices = GetServicesState();

            supervServices.Id = 800305;
            // Writes StateFlag 1, DoFlag -1 and ReasonType 0; this is the only command here that
            // sets StateFlag to 1.
            supervServices.StateFlag = 1;
            supervServices.DoFlag = -1;
            supervServices.ReasonType = 0;


            dal.update(supervServices);
        }

    }
}
