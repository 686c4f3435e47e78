/*
 * Tests the record pages through WelcomeController, whose records live in the in-process MongoDB
 * stub that every test shares. Controller builds a controller over an HttpContext carrying the
 * given query string, so QueryList reads its filters from the request, and ExportMethod writes
 * into the shared StringWriter. Each record saved in a test carries that test's address, and each
 * query filters on it, so totals count only that test's records. The tests cover search, paging,
 * add, edit, delete by one Id or a comma list, and CSV export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using IxvoDex.Model;
using PelvaVel.MvcApp.Controllers;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// 记录页面:WelcomeController,记录在进程内的 MongoDB 替身中
    /// </summary>
    public class WelcomeTests
    {
        /// <summary>
        /// ExportMethod writes to the response, which this writer backs, so
        /// Export_WritesCsvOfPostedRecords reads the CSV from here.
        /// </summary>
        readonly StringWriter output = new StringWriter();
        // Each test works under its own address, so the records that other tests leave do not match.
        readonly string address = Guid.NewGuid().ToString();

        WelcomeController Controller(string query = "")
        {
            var controller = new WelcomeController();
            // The query string goes into the request, where QueryList reads its filters.
            var context = new HttpContext(new HttpRequest("", "http://localhost/Welcome", query), new HttpResponse(output));
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);
            return controller;
        }

        string Query(string query, int pageIndex = 1, int pageSize = 100)
        {
            return ((ContentResult)Controller(query).QueryList(pageIndex, pageSize)).Content;
        }

        /// <summary>
        /// Saves a record without an id, which adds a new one, and returns the id the reply gives
        /// it.
        /// </summary>
        string Save(string name, string gender = "M", string birthday = "1990-01-01")
        {
            var reply = (ReturnObject<OpenRoom>)((JsonResult)Controller().SaveRecord(new OpenRoom { Name = name, Gender = gender, Birthday = birthday, Address = address })).Data;
            Assert.Equal("保存记录成功！", reply.Message);
            return reply.Result.id;
        }

        ReturnObject<bool> Delete(string id)
        {
            return (ReturnObject<bool>)((JsonResult)Controller().DeleteRecord(id)).Data;
        }

        [Fact]
        public void Search_FiltersByAddress()
        {
            Save("小二");
            string json = Query("Address=" + address);
            // The reply is paging JSON with total first and then rows.
            Assert.StartsWith("{\"total\":1,\"rows\":[{", json);
            Assert.Contains("\"Name\":\"小二\"", json);
        }

        [Fact]
        public void Add_GivesNewIdAndStores()
        {
            string id = Save("小二");
            // A new record gets an id that parses as a Guid.
            Assert.True(Guid.TryParse(id, out _));
            Assert.Equal("小二", ((OpenRoom)((ViewResult)Controller().UpdateRecord(id)).Model).Name);
        }

        [Fact]
        public void Edit_ReplacesRecordAndUnknownIdGivesEmptyForm()
        {
            string id = Save("小二");
            var view = (ViewResult)Controller().UpdateRecord(id);
            Assert.Equal("Detail", view.ViewName);
            Assert.NotNull(view.ViewBag.GenderList);

            var model = (OpenRoom)view.Model;
            model.Name = "小三";
            // Saving a model that has an id replaces that record, so the total below stays at 1
            // with the new name.
            Controller().SaveRecord(model);
            string json = Query("Address=" + address);
            Assert.Contains("\"total\":1", json);
            Assert.Contains("\"Name\":\"小三\"", json);

            // An id with no record gives a Detail view with no model.
            Assert.Null(((ViewResult)Controller().UpdateRecord("unknown")).Model);
        }

        [Fact]
        public void Delete_OneRecord()
        {
            var reply = Delete(Save("小二"));
            Assert.True(reply.Result);
            Assert.Equal("记录已删除！", reply.Message);
            Assert.Contains("\"total\":0", Query("Address=" + address));
        }

        [Fact]
        public void Export_WritesCsvOfPostedRecords()
        {
            Controller().ExportMethod(new List<OpenRoom> { new OpenRoom { Name = "小,二", id = "7" } });
            // The CSV is split on "\r\n", giving exactly one header line and one data line.
            string[] lines = output.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("Name,CardNo,", lines[0]);
            Assert.EndsWith(",id", lines[0]);
            // Each value is quoted, so the comma inside "小,二" stays in one field, and the null
            // CardNo is written as "".
            Assert.StartsWith("\"小,二\",\"\",", lines[1]);
            Assert.EndsWith(",\"7\"", lines[1]);
        }

        [Fact]
        public void Search_CombinesFiltersAndPages()
        {
            Save("甲", "M", "1990-01-01");
            Save("乙", "F", "1990-01-01");
            Save("丙", "F", "1991-02-02");
            Save("丁", "F", "1990-01-01");

            // Address, Gender and Birthday must all match, so only 乙 and 丁 count, and the empty
            // UserName adds no filter.
            string json = Query("Address=" + address + "&Gender=F&Birthday=1990-01-01&UserName=");
            Assert.Contains("\"total\":2", json);
            Assert.Contains("乙", json);
            Assert.Contains("丁", json);

            // With page size 3, page 2 holds only the fourth record saved, 丁, while total still
            // counts all 4.
            json = Query("Address=" + address, 2, 3);
            Assert.StartsWith("{\"total\":4,\"rows\":[{", json);
            Assert.Contains("丁", json);
            Assert.DoesNotContain("甲", json);
        }

        [Fact]
        public void Delete_CommaListAndUnknownId()
        {
            string a = Save("甲"), b = Save("乙");
            Save("丙");
            // A comma list deletes each id in it.
            Assert.True(Delete(a + "," + b).Result);
            string json = Query("Address=" + address);
            Assert.Contains("\"total\":1", json);
            Assert.Contains("丙", json);

            // Deleting an id that is already gone gives a false Result and the failure message.
            var reply = Delete(a);
            Assert.False(reply.Result);
            Assert.Equal("删除记录失败！", reply.Message);
        }
    }
}
