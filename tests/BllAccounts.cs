/*
 * Tests the business-layer account classes directly against the database: the seeded admin login,
 * refusal of taken user names, aliases and emails, the next department depth ID under the root,
 * and contacts and groups kept apart by owner. Names carry a per-run suffix so rows from other
 * runs do not collide. Most tests remove their rows in finally blocks, so a failed assertion still
 * cleans up.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using BLL;
using Model;
using Xunit;

public class BllAccounts
{
    /// <summary>
    /// Eight hex characters of a fresh GUID, shared by the tests of this class for one run and
    /// appended to names to keep them apart from rows left by earlier runs.
    /// </summary>
    private static readonly string unique = Guid.NewGuid().ToString("N").Substring(0, 8);

    [Fact]
    public void AdminLogsInByNameOrAliasWithMd5Password()
    {
        UsersBLL users = new UsersBLL();
        // as UserLoginControl compares it: the MD5 hex in capitals, first 32 characters
        string pwd = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("admin"))).Replace("-", "").Substring(0, 32);
        Assert.Equal(pwd, users.GetByUserName("admin").UserPwd);
        Assert.Equal(0, users.GetByUserAlias("Administrator").UserType);
    }

    [Fact]
    public void UserNameOrAliasTakenIsRefused()
    {
        UsersBLL users = new UsersBLL();
        string name = "u" + unique;
        // The name must be free before the add; after it, the checks expect refusal of the name,
        // the alias and the email.
        Assert.True(users.CheckUserNameForAdd(name));
        users.AddUser(name, "alias" + unique, "x", 0, name + "@localhost", "", "", "", 1, "000", 1, 1, 5, 1);
        Users added = users.GetByUserAlias("alias" + unique);
        try
        {
            Assert.Equal(name, added.UserName);
            Assert.False(users.CheckUserNameForAdd(name));
            Assert.False(users.CheckUserNameForAdd("alias" + unique));
            Assert.False(users.CheckUserEmailForAdd(name + "@localhost"));
        }
        finally
        {
            users.DeleteUser(added.Id);
        }
        // Runs after finally, so it confirms that the delete removed the user.
        Assert.Null(users.GetByUserName(name));
    }

    [Fact]
    public void DepartmentAddedUnderRootGetsNextDepthId()
    {
        DepartBLL departs = new DepartBLL();
        string name = "d" + unique;
        string max = departs.GetMaxDepthID("000");
        // A depth ID is the parent's code followed by a three-digit child index: "000007" gives
        // Substring(3) "007", 7 + 1 = 8, and "000008"; an empty result means no child yet and
        // gives "000001".
        string depthId = "000" + (max == "" ? 1 : int.Parse(max.Substring(3)) + 1).ToString("000");
        departs.AddDepartment(name, depthId, 0, "");
        Depart added = departs.GetByDepthId(depthId);
        try
        {
            Assert.Equal(name, added.Name);
            Assert.Equal(depthId, departs.GetMaxDepthID("000"));
            // Exactly one match is expected under parent "0", since the name is unique to this
            // run.
            Assert.Single(departs.GetDepartmentList("0", name));
            Assert.False(departs.CheckDepartNameForAdd(name, 0));
        }
        finally
        {
            departs.delete(added.Id);
        }
    }

    [Fact]
    public void ContactAddedIsFoundByItsOwner()
    {
        AddressBookBLL book = new AddressBookBLL();
        string owner = "o" + unique;
        book.AddContact("Ann " + unique, "ann@localhost", "", "", "", "", "", "", owner);
        // A partial name, "Ann", finds the owner's contact, while another owner gets nothing even
        // for the full name.
        var found = book.GetByContractUser(owner, "Ann");
        Assert.Single(found);
        Assert.Empty(book.GetByContractUser("admin", "Ann " + unique));
        book.ExecuteSQLDeleteContact(((AddressBook)found[0]).Id);
        Assert.Empty(book.GetByContractUser(owner, ""));

        // The group just added is the owner's newest, even when another user adds one right after.
        GroupsBLL groups = new GroupsBLL();
        groups.AddGroup("g" + unique, "", owner);
        groups.AddGroup("g" + unique, "", "admin");
        int own = groups.GetTopGroupID(owner), other = groups.GetTopGroupID("admin");
        groups.ExecuteSQLDeleteGroup(own);
        groups.ExecuteSQLDeleteGroup(other);
        // Both groups are deleted before the assertion, so a failure here leaves no rows behind.
        Assert.NotEqual(other, own);
    }
}
