/*
 * Wraps UsersDAL with user lookups, uniqueness checks and profile updates. Search and check
 * methods build WHERE fragments with caller text passed through EscapeSql. They then either return
 * the matching rows or reduce them to a count compared with 0 or 1. Update methods load the stored
 * Users row by name or id, overwrite only the listed fields and hand the whole row back to update,
 * so unlisted columns such as the password or user type keep their values. Several lookups assume
 * the user exists and use the result directly.
 */
using System;
using System.Collections;

namespace BLL
{
    /// <summary>
    /// 从系统表中读取数据的类
    /// </summary>
    public class UsersBLL
    {
        DAL.UsersDAL dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public UsersBLL()
        {
            dal = new DAL.UsersDAL();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes, e.g. a'b becomes a''b, so the value stays inside one SQL
            // literal; null stays null and concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

         /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="Users">实体类</param>
        public void add(Model.Users Users)
        {
            dal.add(Users);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="Users">实体类</param>
        public void update(Model.Users Users)
        {
            dal.update(Users);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="userId">要删除的记录Id</param>
        public void delete(int userId)
        {
            dal.delete(userId);
        }

        /// <summary>
        /// 根据string查询一条记录
        /// </summary>
        /// <param name="userId">string</param>
        /// <returns>实体类</returns>
        public Model.Users GetById(string userId)
        {
            return dal.GetById(userId);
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
        /// 按部门级别查询用户 
        /// </summary>
        /// <param name="parentId">父id</param>
        /// <param name="depthId">对应级别结构id</param>
        /// <param name="userNameQuery">用户名查询子句</param>
        /// <returns></returns>
        public IList GetUsersList(int parentId, string depthId, string userNameQuery)
        {

            string whereLikeDepthId;

            // parentId 0 means no department filter. Any other value restricts the list to users
            // whose DepthID starts with depthId, e.g. 0102 yields DepthID like '0102%', which also
            // matches deeper codes such as 010203. parentId itself never enters the SQL.
            if (parentId == 0)
            {
                whereLikeDepthId = "UserType <> 0";
            }
            else
            {
                whereLikeDepthId = "UserType <> 0 and DepthID like '" + EscapeSql(depthId) + "%'";
            }


            // A non-empty name adds a substring match on UserName joined with AND, so the depth
            // prefix and the name must both match.
            if (userNameQuery != "" && userNameQuery != null)
            {
                whereLikeDepthId = whereLikeDepthId + " and UserName like '%" + EscapeSql(userNameQuery) + "%'";
            }
            else
            {
                whereLikeDepthId = whereLikeDepthId ?? "";
            }


            return dal.GetAll(whereLikeDepthId, null);
        }

        /// <summary>
        /// 按部门级别查询用户 首页
        /// </summary>
        /// <param name="departId">部门Id</param>
        /// <returns></returns>
        public IList GetUsersListByDepartId(string departId)
        {

            // An empty string or "0" lists all users whose UserType is not 0. Any other id matches
            // DepartID exactly without that UserType filter, and a null departId also takes that
            // branch and compares against ''.
            if (departId == string.Empty || departId == "0")
            {
                return dal.GetAll("UserType <> 0", null);
            }
            else
            {
                return dal.GetAll("DepartID = '" + EscapeSql(departId) + "' ", null);

            }
        }

        /// <summary>
        /// 按用户名模糊查询
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IList QueryByUserName(string userName)
        {


            // Substring match that skips UserType 0 rows; an empty userName matches every such
            // user.
            return dal.GetAll("UserType <> 0 and UserName like '%" + EscapeSql(userName) + "%' ", null);
        }

        /// <summary>
        /// 查询最顶层一条记录
        /// </summary>
        /// <param name="where">WHERE条件</param>
        /// <param name="orderBy">ORDER BY条件</param>
        /// <returns>记录集</returns>
        public Model.Users GetTop(string where, string orderBy)
        {
            return dal.GetTop(where, orderBy);
        }

        /// <summary>
        /// 按邮箱查询用户
        /// </summary>
        /// <param name="userMail">用户邮箱地址</param>
        /// <returns></returns>
        public string GetUserNameByMail(string userMail)
        {
            // Expects a user with this mail address; when GetByEmail returns null, reading
            // UserName throws NullReferenceException.
            return dal.GetByEmail(userMail).UserName;
        }

        /// <summary>
        /// 按用户名查询用户 
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public Model.Users GetByUserName(string userName)
        {
            return dal.GetByUserName(userName);
        }

        /// <summary>
        /// 按用户登陆帐号查询用户
        /// </summary>
        /// <param name="userAlias"></param>
        /// <returns></returns>
        public Model.Users GetByUserAlias(string userAlias)
        {
            return dal.GetByUserAlias(userAlias);
        }

        /// <summary>
        /// 取与会者限制
        /// </summary>
        /// <returns></returns>
        public int GetUserAttendeeCount(string userName)
        {
            // GetTop returns the first matching row; if no user has this name the result is null
            // and the next line throws.
            Model.Users users = dal.GetTop("UserName = '" + EscapeSql(userName) + "'", null);

            int amount = users.AmountOfAttendee;

            return amount;
        }

        /// <summary>
        /// 取会议室数量限制
        /// </summary>
        /// <returns></returns>
        public int GetUserAmountOfMeetingrooms(string userName)
        {
            // Same lookup as GetUserAttendeeCount, reading the meeting-room limit instead.
            Model.Users users = dal.GetTop("UserName = '" + EscapeSql(userName) + "'", null);

            int amount = users.AmountOfMeetingrooms;

            return amount;
        }

        /// <summary>
        /// 验证用户是否使用自定义组织机构通讯录
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public bool CheckUserEnabledUseStructure(string userName)
        {
            Model.Users users = dal.GetTop("UserName = '" + EscapeSql(userName) + "'", null);

            int useStructure = users.UseOrganizationAddressBook;

            // Only the stored value 1 counts as enabled; any other number returns false.
            if (useStructure == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证用户名(新建时)
        /// </summary>
        /// <param name="userName">用户名(登陆账号或者姓名)</param>
        public bool CheckUserNameForAdd(string userName)
        {
            // The input is compared with both UserName and TrueName, so a new login is rejected if
            // it equals any existing login or display name; true means no conflict.
            int count = dal.GetAll("UserName = '" + EscapeSql(userName) + "' or TrueName = '" + EscapeSql(userName) + "'", null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证用户账户(更新时)
        /// </summary>
        /// <param name="userAlias">用户账户(登陆账号或者姓名)</param>
        public bool CheckUserAliasForUpdate(string userName, string userAlias)
        {
            // Same two-column check as CheckUserNameForAdd, except that the row whose UserName
            // equals userName is excluded. A user who keeps their own value is therefore not
            // reported as a conflict.
            int count = dal.GetAll("(UserName = '" + EscapeSql(userAlias) + "' or TrueName = '" + EscapeSql(userAlias) + "') and UserName <> '" + EscapeSql(userName) + "'", null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证用户Email(新建时)
        /// </summary>
        /// <param name="email">用户email</param>
        public bool CheckUserEmailForAdd(string email)
        {
            // True only when no row has exactly this mail address.
            int count = dal.GetAll(" UserMail = '" + EscapeSql(email) + "' ", null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证用户Email(更新时)
        /// </summary>
        /// <param name="email">用户email</param>
        public bool CheckUserEmailForUpdate(string userName, string email)
        {
            // Excludes the user's own row by UserName, so keeping an unchanged address returns
            // true.
            int count = dal.GetAll("UserMail = '" + EscapeSql(email) + "' and UserName <> '" + EscapeSql(userName) + "'", null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证用户Email(重置密码时)
        /// </summary>
        /// <param name="email">用户email</param>
        public bool CheckUserEmailForResetPwd(string email)
        {
            int count = dal.GetAll("UserMail = '" + EscapeSql(email) + "'", null).Count;

            // True only when exactly one row has this address; no match and duplicate addresses
            // both return false.
            if (count == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证部门是否可以删除
        /// </summary>
        /// <param name="departId">部门Id</param>
        public bool CheckUsersIfCanDelete(int departId)
        {
            // A department can be deleted only when no user row references it; the int id goes
            // into the SQL unquoted.
            int count = dal.GetAll("DepartID = " + departId + " ", null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// 验证旧密码
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="oldPasswordMD5">MD5格式旧密码</param>
        /// <returns></returns>
        public bool CheckUserOldPassword(string userName, string oldPasswordMD5)
        {
            // The stored hash is compared with the supplied one by ordinal string equality, so
            // letter case must match. If the user is missing, GetByUserName's result is null and
            // this line throws.
            string userPwdMD5 = dal.GetByUserName(userName).UserPwd.ToString();

            if (userPwdMD5 != oldPasswordMD5)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 用户删除
        /// </summary>
        /// <param name="userId">用户Id</param>
        public void DeleteUser(int userId)
        {
            // Removes the row by ID with a raw DELETE statement; an id that matches no row deletes
            // nothing.
            dal.ExecuteSQL("delete from Users where ID = " + userId + " ");
        }

        /// <summary>
        /// 用户添加
        /// </summary>
        /// <param name="userName">用户登陆帐号</param>
        /// <param name="trueName">用户姓名</param>
        /// <param name="password">用户密码</param>
        /// <param name="departId">用户所在部门Id</param>
        /// <param name="email">用户邮件地址</param>
        /// <param name="address">用户通讯地址</param>
        /// <param name="telephone">用户办公电话</param>
        /// <param name="mobile">用户手机号码</param>
        /// <param name="userType">用户类型(1为普通用户，2为管理员，3为高级管理员)</param>
        /// <param name="depthId">用户级别码</param>
        /// <param name="addMeetingPermissions">添加预约会议权限(1为可以添加永久会议室，2为可以添加计划会议，3为可以添加极速会议)</param>
        /// <param name="useOrganizationAddressBook">是否使用单位组织通讯录(1为使用，2为不使用)</param>
        public void AddUser(string userName, string trueName, string password, int departId, string email, string address, string telephone, string mobile,
                      int userType, string depthId, int addMeetingPermissions, int useOrganizationAddressBook, int amountOfAttendee, int amountOfMeetingrooms)
        {
            Model.Users users = new Model.Users();
            users.UserName = userName;
            users.TrueName = trueName;
            // The password is stored exactly as passed, in the same form CheckUserOldPassword
            // later compares against.
            users.UserPwd = password;
            users.Departid = departId;
            users.UserMail = email;
            users.Address = address;
            users.UserTel = telephone;
            users.Mobile = mobile;
            users.UserType = userType;
            users.Depthid = depthId;
            users.AddMeetingPermissions = addMeetingPermissions;
            users.UseOrganizationAddressBook = useOrganizationAddressBook;
            users.AmountOfAttendee = amountOfAttendee;
            users.AmountOfMeetingrooms = amountOfMeetingrooms;

            // This method runs no uniqueness check; CheckUserNameForAdd and CheckUserEmailForAdd
            // answer that question before adding.
            dal.add(users);

        }

        /// <summary>
        /// 用户更新(用户更新自身信息)
        /// </summary>
        /// <param name="userName">用户登陆帐号</param>
        /// <param name="trueName">用户姓名</param>
        /// <param name="email">用户邮件地址</param>
        /// <param name="address">用户通讯地址</param>
        /// <param name="telephone">用户办公电话</param>
        /// <param name="mobile">用户手机号码</param>
        public void UpdateUserInfo(string userName, string trueName, string email, string address, string telephone, string mobile)
        {
            Model.Users users = new Model.Users();
            // Loads the stored row so that fields not listed here, such as password, type and
            // limits, survive the update; the empty instance above is discarded.
            users = dal.GetByUserName(userName);

            // Reassigning UserName the same lookup name leaves it unchanged, so this path cannot
            // rename a user.
            users.UserName = userName;
            users.TrueName = trueName;
            users.UserMail = email;
            users.Address = address;
            users.UserTel = telephone;
            users.Mobile = mobile;

            dal.update(users);


        }

        /// <summary>
        /// 用户更新(管理员更新)
        /// </summary>
        /// <param name="userName">用户登陆帐号</param>
        /// <param name="trueName">用户姓名</param>
        /// <param name="departId">用户部门Id</param>
        /// <param name="email">用户邮件地址</param>
        /// <param name="address">用户通讯地址</param>
        /// <param name="telephone">用户办公电话</param>
        /// <param name="mobile">用户手机号码</param>
        /// <param name="userType">用户类型(1为普通用户，2为管理员，3为高级管理员)</param>
        /// <param name="depthId">用户级别码</param>
        /// <param name="addMeetingPermissions">添加预约会议权限(1为可以添加永久会议室，2为可以添加计划会议，3为可以添加极速会议)</param>
        /// <param name="useOrganizationAddressBook">是否使用单位组织通讯录(0为使用，1为不使用)</param>
        public void UpdateUserInfoForAdmin(int userId, string userName, string trueName, int departId, string email, string address, string telephone, string mobile, int userType, string depthId, int addMeetingPermissions, int useOrganizationAddressBook, int amountOfAttendee, int amountOfMeetingrooms)
        {

            Model.Users users = new Model.Users();
            // Loads by id rather than by name, so unlike UpdateUserInfo this path can change
            // UserName.
            users = dal.GetById(userId.ToString());

            users.UserName = userName;
            users.TrueName = trueName;
            users.Departid = departId;
            users.UserMail = email;
            users.Address = address;
            users.UserTel = telephone;
            users.Mobile = mobile;
            users.UserType = userType;
            users.Depthid = depthId;
            users.AddMeetingPermissions = addMeetingPermissions;
            // Stored as given; CheckUserEnabledUseStructure treats only the value 1 as enabled.
            users.UseOrganizationAddressBook = useOrganizationAddressBook;
            users.AmountOfAttendee = amountOfAttendee;
            users.AmountOfMeetingrooms = amountOfMeetingrooms;

            dal.update(users);
        }

        /// <summary>
        /// 管理员更新用户密码
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="newPwd">加密后的新密码</param>
        public void AdminUpdateUserPwd(int userId, string newPwd)
        {
            Model.Users users = new Model.Users();
            // Loads by id, replaces only the password and writes the full row back, so other
            // columns are preserved.
            users = dal.GetById(userId.ToString());

            users.UserPwd = newPwd;

            dal.update(users);

        }

        /// <summary>
        /// 用户自行更新密码
        /// </summary>
        /// <param name="userName">用户登陆帐号</param>
        /// <param name="newPwd">加密后的新密码</param>
        public void UpdateUserPwd(string userName, string newPwd)
        {
            Model.Users users = new Model.Users();
            // Same load-modify-save as AdminUpdateUserPwd, keyed by login name; a missing user
            // makes the loaded row null and the next line throws.
            users = dal.GetByUserName(userName);

            users.UserPwd = newPwd;

            dal.update(users);

        }
    }
}
