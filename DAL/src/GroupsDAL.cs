/*
 * Data access for Groups rows, keyed by Groupid rather than Id. Entity writes, deletes and lookups
 * go through an EntityControl. Raw SQL text goes to an ExecuteSQLAndProc helper.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class GroupsDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public GroupsDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入Groups对象到Groups表中
        /// </summary>
        /// <param name="Groups">Groups对象</param>
        public void add(Groups Groups)
        {
            control.AddEntity(Groups);
        }

        /// <summary>
        /// 更新指定Groups对象到Groups表中
        /// </summary>
        /// <param name="Groups">Groups对象</param>
        public void update(Groups Groups)
        {
            // Groups uses Groupid as its key, so that property, not an Id, is passed to
            // UpdateEntity.
            control.UpdateEntity(Groups, Groups.Groupid);
        }

        /// <summary>
        /// 根据Id删除Groups对象
        /// </summary>
        /// <param name="groupId">Groups的Id</param>
        public void delete(int groupId)
        {
            Groups Groups = new Groups();
            // Only Groupid is set on the stub handed to DeleteEntity.
            Groups.Groupid = groupId;
            control.DeleteEntity(Groups);
        }

        /// <summary>
        /// 根据Id查询Groups
        /// </summary>
        /// <param name="groupId">Groups的Id</param>
        public Groups GetById(string groupId)
        {
            // Matches on the "GroupID" column; this spelling differs from the "ID" used by most
            // classes here.
            Groups result = (Groups)control.GetEntity("Model.Groups", "GroupID", groupId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.Groups", where, orderBy);
            return result;
        }

        public Groups GetTop(string where, string orderBy)
        {
            // The cast throws if the result is neither a Groups nor null.
            return (Groups)control.GetEntitiesTop("Model.Groups", where, orderBy);
        }

        /// <summary>
        /// Returns nothing; the text goes to the helper's ExecuteNonQuery.
        /// </summary>
        public void ExecuteSQL(string sql)
        {
            execute.ExecuteNonQuery(sql);
        }
    }
}
