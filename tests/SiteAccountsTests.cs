/*
 * Drives the account pages of the running site over HTTP. It covers the forgotten-password mail,
 * the language switch, a user's own profile and password, user management by the admin, contacts,
 * groups, and the refusal messages. Field names are built from the placeholder prefix P and the
 * control's ID. Each Post call passes a button name, or null with __EVENTTARGET for a postback
 * event, then field name and value pairs. Test users are made directly through UsersBLL with an
 * MD5 hash, so a test can log in at once, and finally blocks delete them with their groups and
 * contacts.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using BLL;
using Model;
using Xunit;

// Accounts through the started site: password reset, language, own profile, users, contacts and groups (departments are in SiteLinkedPagesTests).
public class SiteAccountsTests
{
    /// <summary>
    /// Naming prefix of controls inside the content placeholder; the control and field IDs appended
    /// to it form the posted field names.
    /// </summary>
    private const string P = "ctl00$ContentPlaceHolder1$";
    /// <summary>
    /// "ac" plus six GUID characters; each test appends its own letter, so names stay apart between
    /// tests and runs.
    /// </summary>
    private static readonly string N = "ac" + Guid.NewGuid().ToString("N").Substring(0, 6);
    private readonly UsersBLL users = new UsersBLL();

    // Made as AddUserControl makes users; the password is "pw".
    private Users User(string name, bool organiser, int departId = 0, string depthId = "000")
    {
        // The full uppercase hex MD5 of "pw", 32 characters, with the hyphens of BitConverter's
        // output removed.
        string pwd = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("pw"))).Replace("-", "");
        // Organisers get type 1 and flag 1, everyone else type 2 and flag 0. The user is read back
        // by name to obtain the generated Id used for cleanup.
        users.AddUser(name, name + "T", pwd, departId, name + "@localhost.test", "", "", "", organiser ? 1 : 2, depthId, organiser ? 1 : 0, 0, 5, 1);
        return users.GetByUserName(name);
    }

    /// <summary>
    /// Each call returns its own Site instance after the login, so separate users do not share one.
    /// </summary>
    private static Site As(string name, string password = "pw")
    {
        var site = new Site();
        site.Login(name, password);
        return site;
    }

    [Fact]
    public void ForgottenPasswordIsStoredAndMailed()
    {
        Users u = User(N + "f", false);
        try
        {
            var site = new Site();
            site.Get("ForgotPassword.aspx");
            const string c = P + "ForgotPasswordControl1$";
            Assert.Contains("has been sent", site.Post(c + "btnSubmit", c + "txtEmail", u.UserMail));
            string mail = Site.Mails("To: " + u.UserMail)[0];
            // The body follows the first blank line, matched with optional CRs. It is Base64 of
            // UTF-8 text, so index 1 of the split is decoded.
            string body = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Split(mail, "\r?\n\r?\n")[1]));
            // The new password is the word after the first ": " in the body; logging in with it
            // must land on Default.aspx.
            Assert.EndsWith("/Default.aspx", As(u.UserName, Regex.Match(body, ": (\\w+)").Groups[1].Value).Url.AbsolutePath);
        }
        finally
        {
            users.DeleteUser(u.Id);
        }
    }

    [Fact]
    public void LanguageSwitchesEveryTextAndBack()
    {
        // Login page texts in the same order in both arrays, so index i pairs a string with its
        // translation.
        string[] en = { "Meeting list", "User name", "Password", "Log in", "Forgot password", "All rights reserved" };
        string[] zh = { "会议列表", "用户名", "密码", "登录", "忘记密码", "版权所有" };
        const string l = "ctl00$MainMenu$drpLanguage";
        var site = new Site();
        site.Get("Login.aspx");
        // Setting __EVENTTARGET to the language list raises its change event; tags are stripped so
        // texts split by markup still match.
        string page = Regex.Replace(site.Post(null, "__EVENTTARGET", l, l, "zh-cn"), "<[^>]*>", "");
        for (int i = 0; i < en.Length; i++) { Assert.Contains(zh[i], page); Assert.DoesNotContain(en[i], page); }
        // The second switch acts on the state the first one left, proving the change goes both
        // ways.
        page = Regex.Replace(site.Post(null, "__EVENTTARGET", l, l, "en-us"), "<[^>]*>", "");
        for (int i = 0; i < en.Length; i++) { Assert.Contains(en[i], page); Assert.DoesNotContain(zh[i], page); }
    }

    [Fact]
    public void ProfileShownEditedAndPasswordChanged()
    {
        Users u = User(N + "p", false);
        try
        {
            var site = As(u.UserName);
            Assert.Contains(u.UserMail, site.Get("Users/PersonalInfo.aspx"));
            site.Get("Users/EditPersonal.aspx");
            const string e = P + "EditPersonalInfoControl1$", p = P + "UpdatePwdControl1$";
            // The edited address must appear on the page returned by the submit.
            Assert.Contains(N + "e@localhost.test", site.Post(e + "btnSubmit", e + "txtTrueName", u.TrueName, e + "txtEmail", N + "e@localhost.test"));
            site.Get("Users/UpdatePersonalPwd.aspx");
            site.Post(p + "btnSubmit", p + "txtOldPwd", "pw", p + "txtNewPwd", "pw2", p + "txtReNewPwd", "pw2");
            // A fresh login with the new password reaching Default.aspx shows that the change was
            // stored.
            Assert.EndsWith("/Default.aspx", As(u.UserName, "pw2").Url.AbsolutePath);
        }
        finally
        {
            users.DeleteUser(u.Id);
        }
    }

    [Fact]
    public void UserAddedWithPermissionOrganisesWithoutAttendsAndIsDeleted()
    {
        // o is given meeting permission and t is not; both start with N, so a query on N lists
        // them together.
        string o = N + "o", t = N + "t";
        const string l = P + "UserListControl1$", a = P + "AddUserControl1$";
        var admin = As("admin", "admin");
        try
        {
            admin.Get("Users/UserManage.aspx");
            // Each add starts from the list's add button, whose postback brings up the add form.
            admin.Post(l + "btnAddUser");
            admin.Post(a + "btnSubmit", a + "txtName", o, a + "txtTrueName", o + "T", a + "txtUserPwd", "pw", a + "txtRePwd", "pw", a + "txtEmail", o + "@localhost.test", a + "chkAddMeetingPermissions", "on");
            admin.Post(l + "btnAddUser");
            admin.Post(a + "btnSubmit", a + "txtName", t, a + "txtTrueName", t + "T", a + "txtUserPwd", "pw", a + "txtRePwd", "pw", a + "txtEmail", t + "@localhost.test");
            Assert.Contains(t, admin.Post(l + "btnQuery", l + "txtUserName", N));
            // The organiser logs in with the value given as true name, o + "T".
            var organiser = As(o + "T");
            organiser.Get("Users/AddressBook.aspx");
            Assert.EndsWith("/Users/AddressBook.aspx", organiser.Url.AbsolutePath);
            var attendee = As(t);
            attendee.Get("Users/AddressBook.aspx");
            // Without the permission, the address book sends the user back to the login page.
            Assert.EndsWith("/Login.aspx", attendee.Url.AbsolutePath);
            // Rows ctl01 and ctl02 are the two users listed by the query on N; both are ticked and
            // deleted in one post.
            Assert.DoesNotContain(t + "@localhost.test", admin.Post(l + "btnDelete", l + "txtUserName", N, l + "lvUserList$ctl01$CheckBoxSelectAllItems", "on", l + "lvUserList$ctl02$CheckBoxSelectAllItems", "on"));
            Assert.Null(users.GetByUserName(o));
        }
        finally
        {
            // Each user is looked up again because the test may stop before or after the delete.
            foreach (string name in new[] { o, t }) if (users.GetByUserName(name) != null) users.DeleteUser(users.GetByUserName(name).Id);
        }
    }

    [Fact]
    public void UserListedByDepartmentEditedAndPasswordReset()
    {
        const string l = P + "UserListControl1$", d = P + "AddDepartmentControl1$", u = P + "UpdateUserControl1$", r = P + "UpdateUserPwdControl1$";
        var admin = As("admin", "admin");
        // The department is created through the page under parent 0, then found by name to get its
        // Id and Depthid.
        admin.Get("Department/AddDepartment.aspx?parentId=0&nodeValuePath=0");
        admin.Post(d + "btnSubmit", d + "txtName", N, d + "txtNotes", "");
        var departs = new DepartBLL();
        var depart = (Depart)departs.GetAll("Name = '" + N + "'", null)[0];
        // inside belongs to the new department; outside stays at root "000" with department 0.
        Users inside = User(N + "d", false, depart.Id, depart.Depthid), outside = User(N + "x", false);
        try
        {
            admin.Get("Users/UserManage.aspx");
            // Takes the tree node's postback argument, "sel|" followed by digits and underscores,
            // from the anchor whose text is the department name; &#39; is the encoded quote before
            // the closing parenthesis.
            string node = Regex.Match(admin.Html, "(sel\\|[\\d_]+)&#39;\\)\">" + N + "<").Groups[1].Value;
            // Posting that argument to the tree selects the node, and the returned list must hold
            // only the department's user.
            string list = admin.Post(null, "__EVENTTARGET", l + "tvDepartment", "__EVENTARGUMENT", node);
            Assert.Contains(inside.UserName, list);
            Assert.DoesNotContain(outside.UserName, list);
            // The edit and reset buttons act on the ticked first row, which is inside, the only
            // user in the department.
            admin.Post(l + "btnEdit", l + "lvUserList$ctl01$CheckBoxSelectAllItems", "on");
            Assert.Contains(N + "e@localhost.test", admin.Post(u + "btnSubmit", u + "txtTrueName", inside.TrueName, u + "txtEmail", N + "e@localhost.test"));
            admin.Post(l + "btnUpdatePwd", l + "lvUserList$ctl01$CheckBoxSelectAllItems", "on");
            admin.Post(r + "btnSubmit", r + "txtNewPwd", "pw2", r + "txtReNewPwd", "pw2");
            Assert.EndsWith("/Default.aspx", As(inside.UserName, "pw2").Url.AbsolutePath);
        }
        finally
        {
            users.DeleteUser(inside.Id);
            users.DeleteUser(outside.Id);
            // The department is deleted last, after its user.
            departs.delete(depart.Id);
        }
    }

    [Fact]
    public void ContactsAddedEditedSearchedAndDeleted()
    {
        Users u = User(N + "c", true);
        const string c = P + "ContactListControl1$", n = P + "AddContactControl1$", e = P + "UpdateContactControl1$";
        try
        {
            var site = As(u.UserName);
            site.Get("Users/AddressBook.aspx");
            foreach (string name in new[] { "Ann", "Bob" })
            {
                site.Post(c + "btnAddContact");
                site.Post(n + "btnSubmit", n + "txtName", name + N, n + "txtEmail", name + "@localhost.test");
            }
            // Querying "Bob" narrows the list, so the first row ticked for the edit is Bob's.
            string found = site.Post(c + "btnQuery", c + "txtContactName", "Bob");
            Assert.DoesNotContain("Ann" + N, found);
            site.Post(c + "btnEdit", c + "txtContactName", "Bob", c + "lvContactList$ctl01$CheckBoxSelectAllItems", "on");
            // Bob is renamed Rob, so the delete check below looks for Rob.
            Assert.Contains("Rob" + N, site.Post(e + "btnSubmit", e + "txtName", "Rob" + N, e + "txtEmail", "rob@localhost.test"));
            // The first two rows are ticked and deleted; neither Ann nor Rob may remain.
            string left = site.Post(c + "btnDelete", c + "lvContactList$ctl01$CheckBoxSelectAllItems", "on", c + "lvContactList$ctl02$CheckBoxSelectAllItems", "on");
            Assert.DoesNotContain("Ann" + N, left);
            Assert.DoesNotContain("Rob" + N, left);
        }
        finally
        {
            users.DeleteUser(u.Id);
        }
    }

    [Fact]
    public void GroupAddedWithContactRenamedAndDeleted()
    {
        Users u = User(N + "g", true);
        var book = new AddressBookBLL();
        var members = new UserGroupBLL();
        var groups = new GroupsBLL();
        groups.AddGroup(N + "0", "", u.UserName); // so that the group added next is not the lowest GroupID
        book.AddContact("Cy" + N, "cy@localhost.test", "", "", "", "", "", "", u.UserName);
        // The new user's only contact, so index 0 is it.
        int contact = ((AddressBook)book.GetByContractUser(u.UserName, "")[0]).Id;
        const string g = P + "GroupListControl1$", a = P + "AddGroupControl1$", e = P + "UpdateGroupControl1$";
        try
        {
            var site = As(u.UserName);
            site.Get("Users/Group.aspx");
            site.Post(g + "btnAddGroup");
            // Ticking the first contact row in the add form puts that contact into the new group.
            site.Post(a + "btnSubmit", a + "txtName", N, a + "lvContactList$ctl01$CheckBoxSelectAllItems", "on");
            // Index 0 of the user's groups is expected to be the group just added.
            int group = ((Groups)groups.GetByContractUser(u.UserName, "")[0]).Groupid;
            Assert.True(members.InGroup(contact, group));
            var admin = As("admin", "admin"); // another user's group is not opened
            // admin may not open another user's group: the page omits its name and ends on the
            // group list.
            Assert.DoesNotContain(N, admin.Get("Users/UpdateGroup.aspx?groupId=" + group));
            Assert.Equal("/Users/Group.aspx", admin.Url.AbsolutePath);
            site.Post(g + "btnEdit", g + "lvGroupList$ctl01$CheckBoxSelectAllItems", "on");
            // The contact's name link opens the contact editor; cancelling must return to the
            // group editor with the same groupId.
            site.Post(null, "__EVENTTARGET", e + "lvContactList$ctl01$lbtName");
            site.Post(P + "UpdateContactControl1$btnCancel");
            Assert.Equal("?groupId=" + group, site.Url.Query);
            // The rename is posted without the contact's box, so the contact leaves the group.
            Assert.Contains(N + "r", site.Post(e + "btnSubmit", e + "txtName", N + "r"));
            Assert.False(members.InGroup(contact, group));
            Assert.DoesNotContain(N + "r", site.Post(g + "btnDelete", g + "lvGroupList$ctl01$CheckBoxSelectAllItems", "on"));
        }
        finally
        {
            // Removes the groups listed for the user with an empty name filter, the extra N + "0"
            // included.
            foreach (Groups left in groups.GetByContractUser(u.UserName, "")) groups.ExecuteSQLDeleteGroup(left.Groupid);
            book.ExecuteSQLDeleteContact(contact);
            users.DeleteUser(u.Id);
        }
    }

    [Fact]
    public void TakenNamesAndAddressesAndWrongPasswordsAreRefused()
    {
        Users u = User(N + "r", true);
        var groups = new GroupsBLL();
        // Two groups, so that renaming the second to the first's name can be refused.
        groups.AddGroup(N + "1", "", u.UserName);
        groups.AddGroup(N + "2", "", u.UserName);
        const string f = P + "ForgotPasswordControl1$", a = P + "AddUserControl1$", e = P + "EditPersonalInfoControl1$", p = P + "UpdatePwdControl1$", g = P + "UpdateGroupControl1$";
        try
        {
            var site = new Site();
            site.Get("ForgotPassword.aspx");
            Assert.Contains("No account uses this email address", site.Post(f + "btnSubmit", f + "txtEmail", N + "none@localhost.test"));

            var admin = As("admin", "admin");
            admin.Get("Users/AddUser.aspx?departId=0&nodeValuePath=000");
            // The admin adds a user with this user's ID and email; both conflicts are reported on
            // the same page.
            string page = admin.Post(a + "btnSubmit", a + "txtName", u.UserName, a + "txtTrueName", N, a + "txtUserPwd", "pw", a + "txtRePwd", "pw", a + "txtEmail", u.UserMail);
            Assert.Contains("This user ID already exists", page);
            Assert.Contains("This email address is already used", page);

            site = As(u.UserName);
            site.Get("Users/EditPersonal.aspx");
            // admin@localhost is expected to be held by the admin account, so the user cannot take
            // it.
            Assert.Contains("This email address is already used", site.Post(e + "btnSubmit", e + "txtTrueName", u.TrueName, e + "txtEmail", "admin@localhost"));
            site.Get("Users/UpdatePersonalPwd.aspx");
            Assert.Contains("The current password is wrong", site.Post(p + "btnSubmit", p + "txtOldPwd", "bad", p + "txtNewPwd", "pw2", p + "txtReNewPwd", "pw2"));
            // Opens the editor of group N + "2", found by name, so that it can be renamed to N +
            // "1".
            site.Get("Users/UpdateGroup.aspx?groupId=" + ((Groups)groups.GetByContractUser(u.UserName, N + "2")[0]).Groupid);
            Assert.Contains("This name already exists", site.Post(g + "btnSubmit", g + "txtName", N + "1"));
        }
        finally
        {
            foreach (Groups group in groups.GetByContractUser(u.UserName, "")) groups.ExecuteSQLDeleteGroup(group.Groupid);
            users.DeleteUser(u.Id);
        }
    }
}
