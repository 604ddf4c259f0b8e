using System;
using System.Collections;

namespace BLL
{
    /// <summary>
    /// 从系统表中读取数据的类
    /// </summary>
    public class ServicesManageLogBLL
    {
        DAL.ServicesManageLogDAL dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ServicesManageLogBLL()
        {
            dal = new DAL.ServicesManageLogDAL();
        }

         /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="servicesManageLog">实体类</param>
        public void add(Model.ServicesManageLog servicesManageLog)
        {
            dal.add(servicesManageLog);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="servicesManageLog">实体类</param>
        public void update(Model.ServicesManageLog servicesManageLog)
        {
            dal.update(servicesManageLog);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="servicesManageLogId">要删除的记录Id</param>
        public void delete(int servicesManageLogId)
        {
            dal.delete(servicesManageLogId);
        }

        /// <summary>
        /// 根据string查询一条记录
        /// </summary>
        /// <param name="servicesManageLogId">string</param>
        /// <returns>实体类</returns>
        public Model.ServicesManageLog GetById(string servicesManageLogId)
        {
            return dal.GetById(servicesManageLogId);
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
        /// 取得服务管理日志
        /// </summary>
        /// <returns></returns>
        public IList GetServicesManageLog()
        {
            // Passes no filter, so every log row comes back, newest DoTime first.
            return dal.GetAll(null, "order by DoTime desc");
        }

        /// <summary>
        /// 添加一条服务日志
        /// </summary>
        /// <param name="operationType">操作类型</param>
        /// <param name="reasonType">操作原因</param>
        /// <param name="doTime">操作时间</param>
        /// <param name="successFlag">操作结果</param>
        public void AddServicesManageLog(int operationType, int reasonType, DateTime doTime, int successFlag)
        {
            // Builds a new log entry from the four given values. Other properties keep their Model
            // defaults.
            Model.ServicesManageLog servicesManageLog = new Model.ServicesManageLog();
            servicesManageLog.OperationType = operationType;
            servicesManageLog.ReasonType = reasonType;
            servicesManageLog.DoTime = doTime;
            servicesManageLog.SuccessFlag = successFlag;
            // Note is set to an empty string explicitly instead of being left at its default.
            servicesManageLog.Note = string.Empty;

            dal.add(servicesManageLog);
        }

        /// <summary>
        /// 删除服务日志
        /// </summary>
        public void DeleteServicesManageLogs()
        {
            // Deletes every row of ServicesManageLog with no filter. There is no way to keep part
            // of the log through this method.
            dal.ExecuteSQL("delete from ServicesManageLog");
        }
    }
}
