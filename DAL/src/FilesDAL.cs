/*
 * Data access for Files rows. Entity operations go through an EntityControl. Rows can be looked up
 * by key or by meeting id, and each lookup casts a single object to Files. Raw SQL goes to an
 * ExecuteSQLAndProc helper, either returning an IList or returning nothing.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class FilesDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public FilesDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入Files对象到Files表中
        /// </summary>
        /// <param name="Files">Files对象</param>
        public void add(Files Files)
        {
            control.AddEntity(Files);
        }

        /// <summary>
        /// 更新指定Files对象到Files表中
        /// </summary>
        /// <param name="Files">Files对象</param>
        public void update(Files Files)
        {
            // The update key is read from the entity's Id and passed beside it.
            control.UpdateEntity(Files, Files.Id);
        }

        /// <summary>
        /// 根据Id删除Files对象
        /// </summary>
        /// <param name="filesId">Files的Id</param>
        public void delete(int filesId)
        {
            // The stub holds only Id; all other properties stay at their defaults.
            Files Files = new Files();
            Files.Id = filesId;
            control.DeleteEntity(Files);
        }

        public Files GetByMeetingId(string meetingId)
        {
            // Matches on the "MeetingID" column and casts to one Files, so the caller gets a
            // single record rather than a list.
            Files result = (Files)control.GetEntity("Model.Files", "MeetingID", meetingId);
            return result;
        }
        /// <summary>
        /// 根据Id查询Files
        /// </summary>
        /// <param name="fileId">Files的Id</param>
        public Files GetById(string fileId)
        {
            // The string id is matched on the "ID" column.
            Files result = (Files)control.GetEntity("Model.Files", "ID", fileId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.Files", where, orderBy);
            return result;
        }
        public Files GetTop(string where, string orderBy)
        {
            return (Files)control.GetEntitiesTop("Model.Files", where, orderBy);
        }

        /// <summary>
        /// Returns the IList from the helper's ExecuteSQL, bypassing the EntityControl.
        /// </summary>
        public IList ExecuteSQLGetList(string sql)
        {
            return execute.ExecuteSQL(sql);
        }

        /// <summary>
        /// Runs text through the helper and discards any result.
        /// </summary>
        public void ExecuteNonQuery(string sql)
        {
            execute.ExecuteNonQuery(sql);
        }
 
    }
}
