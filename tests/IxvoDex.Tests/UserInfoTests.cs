/*
 * Tests the employee pages through UserInfoController and AccessDBHelper against the info.mdb file
 * in the test output folder, which goes through the OleDb stub to a SQLite file. The constructor
 * deletes that file, so each test starts with a new empty sys_user table. Add saves through the
 * controller, then finds the new Id by account through the helper. The tests cover list order,
 * add, edit, delete and the helper's own rules.
 */
using System;
using System.IO;
using System.Web.Mvc;
using IxvoDex.Common.DBHelper;
using IxvoDex.Model;
using PelvaVel.MvcApp.Controllers;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// 员工页面:UserInfoController 与 AccessDBHelper,数据库为测试输出目录下的 info.mdb
    /// </summary>
    public class UserInfoTests
    {
        readonly UserInfoController controller = new UserInfoController();

        public UserInfoTests()
        {
            // The OleDb stub creates the sys_user table only when the file is missing, so deleting
            // it here gives each test an empty table.
            File.Delete(AppDomain.CurrentDomain.BaseDirectory + "info.mdb");
        }

        ReturnObject<T> Reply<T>(ActionResult result)
        {
            // Save and delete actions reply with a JsonResult whose Data is a ReturnObject of the
            // given type.
            return (ReturnObject<T>)((JsonResult)result).Data;
        }

        string List()
        {
            return ((ContentResult)controller.QueryList()).Content;
        }

        string Add(string userName, string account)
        {
            Assert.Equal("保存记录成功！", Reply<sys_user>(controller.SaveRecord(new sys_user { UserName = userName, Account = account, Password = "pw" })).Message);
            // The save reply does not give the new Id, so it is found by account, which each test
            // keeps unique.
            return new AccessDBHelper().GetUserList().Find(u => u.Account == account).Id;
        }

        [Fact]
        public void List_ShowsUsersOrderedByAccountDescending()
        {
            Add("张三", "a1");
            Add("李四", "b2");
            string json = List();
            Assert.StartsWith("[{", json);
            // Accounts "b2" and "a1" in descending order put 李四 before 张三 in the list.
            Assert.True(json.IndexOf("李四") < json.IndexOf("张三"));
        }

        [Fact]
        public void Add_WithoutId_InsertsUser()
        {
            Add("张三", "zs");
            string json = List();
            Assert.Contains("\"UserName\":\"张三\"", json);
            // The list sends Password as null, even though "pw" was saved.
            Assert.Contains("\"Password\":null", json);
        }

        [Fact]
        public void Edit_FillsFormAndUpdateKeepsPassword()
        {
            string id = Add("张三", "zs");
            string stored = new AccessDBHelper().GetOneById(id).Password;
            // The stored password is not the plain "pw" that was saved.
            Assert.NotEqual("pw", stored);
            var model = (sys_user)((ViewResult)controller.UpdateRecord(id)).Model;
            Assert.Equal("张三", model.UserName);

            model.UserName = "王五";
            model.Password = "changed";
            Assert.Equal("保存记录成功！", Reply<sys_user>(controller.SaveRecord(model)).Message);
            var saved = new AccessDBHelper().GetOneById(id);
            Assert.Equal("王五", saved.UserName);
            // Saving a model with an Id updates that row. The new UserName is kept, but the
            // Password sent is not written, so the stored value stays.
            Assert.Equal(stored, saved.Password);
        }

        [Fact]
        public void Edit_UnknownIdGivesEmptyFormAndNonNumericIdAnError()
        {
            // A numeric Id with no row gives a form whose model has a null Id, while a non-numeric
            // Id throws FormatException.
            Assert.Null(((sys_user)((ViewResult)controller.UpdateRecord("999")).Model).Id);
            Assert.Throws<FormatException>(() => controller.UpdateRecord("abc"));
        }

        [Fact]
        public void Delete_RemovesUserOnce()
        {
            string id = Add("张三", "zs");
            var reply = Reply<bool>(controller.DeleteRecord(id));
            Assert.True(reply.Result);
            Assert.Equal("删除记录成功！", reply.Message);
            Assert.Equal("[]", List());
            // Deleting the same Id a second time gives the failure message.
            Assert.Equal("删除记录失败！", Reply<bool>(controller.DeleteRecord(id)).Message);

            reply = Reply<bool>(controller.DeleteRecord("abc"));
            // A non-numeric Id does not throw here: the reply reports the failure in ExeResult and
            // ErrorMessage.
            Assert.False(reply.ExeResult);
            Assert.NotNull(reply.ErrorMessage);
        }

        [Fact]
        public void Helper_Rules()
        {
            var helper = new AccessDBHelper();
            string id = Add("张三", "zs");
            Add("李四", "ls");

            // Passing an Id leaves that user out of the count, so the owner of "zs" sees 0. A
            // non-numeric Id gives -1 instead of throwing.
            Assert.Equal(1, helper.AccountCount(null, "zs"));
            Assert.Equal(0, helper.AccountCount(id, "zs"));
            Assert.Equal(-1, helper.AccountCount("abc", "zs"));

            Assert.Throws<FormatException>(() => helper.GetOneById("abc"));
            Assert.Null(helper.GetOneById("999").Id);
            Assert.Throws<FormatException>(() => helper.DeleteRecord("sys_user", "abc"));
            // ExecuteSQLstr returns the number of rows affected, 2 for the two users added.
            Assert.Equal(2, helper.ExecuteSQLstr("update sys_user set Remark='x'"));
        }
    }
}
