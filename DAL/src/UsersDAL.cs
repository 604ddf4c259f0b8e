/*
 * Data access for Users rows. Entity operations go through an EntityControl, and single-user
 * lookups exist for the key, mail address, user name and real name, each matching one column.
 * Custom SQL has two routes: through the control, returning an int, or through an
 * ExecuteSQLAndProc helper, returning nothing or an IList.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class UsersDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public UsersDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入Users对象到Users表中
        /// </summary>
        /// <param name="Users">Users对象</param>
        public void add(Users Users)
        {
            control.AddEntity(Users);
        }

        /// <summary>
        /// 更新指定Users对象到Users表中
        /// </summary>
        /// <param name="Users">Users对象</param>
        public void update(Users Users)
        {
            // The update key is the entity's own Id.
            control.UpdateEntity(Users, Users.Id);
        }

        /// <summary>
        /// 根据Id删除Users对象
        /// </summary>
        /// <param name="userId">用户Id</param>
        public void delete(int userId)
        {
            Users Users = new Users();
            // Only Id is set; every other property stays at its default before DeleteEntity.
            Users.Id = userId;
            control.DeleteEntity(Users);
        }

        /// <summary>
        /// 根据Id查询用户
        /// </summary>
        /// <param name="userId">用户Id</param>
        public Users GetById(string userId)
        {
            // The key comes in as a string, unlike delete's int, and is matched on the "ID"
            // column.
            Users result = (Users)control.GetEntity("Model.Users", "ID", userId);
            return result;
        }

        /// <summary>
        /// 根据email查询得到用户信息
        /// </summary>
        /// <param name="userMail">用户email</param>
        public Users GetByEmail(string userMail)
        {
            // Matches on the "UserMail" column and casts to one Users, so the caller gets a single
            // record, not a list.
            Users result = (Users)control.GetEntity("Model.Users", "UserMail", userMail);
            return result;
        }

        /// <summary>
        /// 根据UserName查询得到用户信息
        /// </summary>
        /// <param name="userName">用户名</param>
        public Users GetByUserName(string userName)
        {
            // Looks up by the "UserName" column.
            Users result = (Users)control.GetEntity("Model.Users", "UserName", userName);
            return result;
        }

        /// <summary>
        /// 根据Alias查询得到用户信息
        /// </summary>
        /// <param name="userAlias">用户真实姓名</param>
        public Users GetByUserAlias(string userAlias)
        {
            // The alias is matched on the "TrueName" column.
            Users result = (Users)control.GetEntity("Model.Users", "TrueName", userAlias);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.Users", where, orderBy);
            return result;
        }

        public Users GetTop(string where, string orderBy)
        {
            // The cast throws if the result is neither a Users nor null.
            return (Users)control.GetEntitiesTop("Model.Users", where, orderBy);
        }

        public int ExecuteNonQuery(string sql)
        {
            // This route goes through the control and returns its int, unlike ExecuteSQL below.
            return control.ExecuteNonQuery(sql);
        }
        public void ExecuteSQL(string sql)
        {
            // This route goes through the helper and returns nothing.
            execute.ExecuteNonQuery(sql);
        }

        public IList ExecuteSQLQuery(string sql)
        {
            // Returns the helper's IList for the given text.
            return execute.ExecuteSQL(sql);
        }
    }
}
