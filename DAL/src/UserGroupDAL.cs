/*
 * Data access for UserGroup rows. Add, update, delete, key lookup, filtered listing and top match
 * go through an EntityControl. Raw SQL with no result goes to an ExecuteSQLAndProc helper. Reads
 * name "Model.UserGroup" and cast the single object returned.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class UserGroupDAL
    {
        private EntityControl control;
        /// <summary>
        /// Used only by ExecuteSQL; entity work goes through control.
        /// </summary>
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public UserGroupDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入UserGroup对象到UserGroup表中
        /// </summary>
        /// <param name="UserGroup">UserGroup对象</param>
        public void add(UserGroup UserGroup)
        {
            control.AddEntity(UserGroup);
        }

        /// <summary>
        /// 更新指定UserGroup对象到UserGroup表中
        /// </summary>
        /// <param name="UserGroup">UserGroup对象</param>
        public void update(UserGroup UserGroup)
        {
            // UpdateEntity receives the key taken from the entity's Id property.
            control.UpdateEntity(UserGroup, UserGroup.Id);
        }

        /// <summary>
        /// 根据Id删除UserGroup对象
        /// </summary>
        /// <param name="userGroupId">UserGroup的Id</param>
        public void delete(int userGroupId)
        {
            UserGroup UserGroup = new UserGroup();
            // Only Id is set on the stub passed to DeleteEntity.
            UserGroup.Id = userGroupId;
            control.DeleteEntity(UserGroup);
        }

        /// <summary>
        /// 根据Id查询UserGroup
        /// </summary>
        /// <param name="userGroupId">UserGroup的Id</param>
        public UserGroup GetById(string userGroupId)
        {
            // The string key is matched on the "ID" column; a null reference passes through the
            // cast unchanged.
            UserGroup result = (UserGroup)control.GetEntity("Model.UserGroup", "ID", userGroupId);
            return result;
        }

        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.UserGroup", where, orderBy);
            return result;
        }

        public UserGroup GetTop(string where, string orderBy)
        {
            // A result of another type makes this cast throw InvalidCastException.
            return (UserGroup)control.GetEntitiesTop("Model.UserGroup", where, orderBy);
        }

        public void ExecuteSQL(string sql)
        {
            // Despite its name this returns nothing; the helper's ExecuteNonQuery runs the text.
            execute.ExecuteNonQuery(sql);
        }
    }
}
