/*
 * Manages OpenRoom documents in a MongoDB collection whose server and database names come from app
 * settings. QueryList filters by optional request fields and returns one page together with the
 * total match count. SaveRecord inserts or updates by the string id field and gives new records a
 * GUID, and DeleteRecord takes one id or a comma-separated list. The page actions call InitPage
 * before rendering so their views get the gender options, and ExportMethod writes a list as a CSV
 * download.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using IxvoDex.Common.DBHelper;
using IxvoDex.Common;
using IxvoDex.Common.JsonHelper;
using IxvoDex.Model;
using MongoDB;

namespace PelvaVel.MvcApp.Controllers {
    public class WelcomeController : Controller {
        MongoCollection<OpenRoom> collection = new Mongo(ConfigurationManager.AppSettings["MongoServer"])
            .GetDatabase(ConfigurationManager.AppSettings["MongoDatabase"]).GetCollection<OpenRoom>(MongoTables.OpenRoom);

        public ActionResult Index() {
            InitPage();
            return View();
        }

        #region ajax request

        public ActionResult QueryList(int pageIndex = 1, int pageSize = 100) {
            try {

                var userName = Request["UserName"];
                var birthday = Request["Birthday"];
                var gender = Request["Gender"];
                var address = Request["Address"];

                var spec = new Document();
                // Only non-empty fields join the filter, each as an exact-value match, so an empty
                // form matches every document.
                if (!string.IsNullOrEmpty(userName)) spec.Add("Name", userName);
                if (!string.IsNullOrEmpty(birthday)) spec.Add("Birthday", birthday);
                if (!string.IsNullOrEmpty(gender)) spec.Add("Gender", gender);
                if (!string.IsNullOrEmpty(address)) spec.Add("Address", address);

                // Skips (pageIndex - 1) * pageSize documents: pageIndex 3 with pageSize 100 skips
                // 200 and returns up to the next 100.
                List<OpenRoom> listOpenRoom = collection.Find(spec, (pageIndex - 1) * pageSize, pageSize);

                string strJson = JsonHelper.ObjToJson(listOpenRoom);
                // total counts every document matching spec, not just this page, so the client can
                // page through the results.
                strJson = "{\"total\":" + collection.Count(spec) + ",\"rows\":" + strJson + "}";

                return Content(strJson);
            }
            catch (Exception ex) {
                return Content(ex.Message);
            }
        }

        public void ExportMethod(List<OpenRoom> listExport) {
            try {
                var properties = typeof(OpenRoom).GetProperties();
                Response.ContentType = "text/csv";
                Response.AddHeader("Content-Disposition", "attachment; filename=OpenRoom.csv");
                Response.Write(string.Join(",", properties.Select(p => p.Name)) + "\r\n");
                // A null list still produces a CSV that holds only the header row.
                foreach (var item in listExport ?? new List<OpenRoom>()) {
                    // Each property value is wrapped in quotes with inner quotes doubled, so the
                    // value a"b is written as "a""b", and a null value is written as "".
                    Response.Write(string.Join(",", properties.Select(p => "\"" + (p.GetValue(item, null) ?? "").ToString().Replace("\"", "\"\"") + "\"")) + "\r\n");
                }
            }
            catch (Exception) {
                throw;
            }
        }
        #endregion

        public ActionResult NewRecord() {
            InitPage();
            return View("Detail");
        }

        public ActionResult UpdateRecord(string id) {
            InitPage();
            var tmpModel = collection.FindOne(new Document("id", id));
            return View("Detail", tmpModel);
        }

        void InitPage() {
            ViewBag.GenderList
                = new List<TextValue> {
                    new TextValue("M", "男"),
                    new TextValue("F", "女")
                };
        }

        [HttpPost]
        public ActionResult SaveRecord(OpenRoom model) {
            var ret = new ReturnObject<OpenRoom>();

            bool bo = false;
            try {
                if (model.id == null) {
                    // The GUID is set before Insert so the stored document and the model returned
                    // to the client carry the same id.
                    model.id = Guid.NewGuid().ToString();
                    collection.Insert(model);
                    // Insert gives no count here, so reaching this line counts as success;
                    // failures surface through the catch.
                    bo = true;
                }
                else {
                    bo = collection.Update(model, new Document("id", model.id)) > 0;
                }

                if (bo) {
                    ret.Result = model;
                    ret.Message = "保存记录成功！";
                }
                else {
                    ret.Message = "保存记录失败！";
                }
            }
            catch (Exception ex) {
                ret.ExeResult = false;
                ret.ErrorMessage = ex.Message;
            }
            return Json(ret, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DeleteRecord(string id) {
            var ret = new ReturnObject<bool>();
            try {
                MongoDB.Document doc = null;

                // An input such as "a,b" becomes an $in match on both ids, removing every listed
                // record in one call.
                if (id.Contains(','))
                    doc = new Document("id", Op.In(id.Split(',')));
                else
                    doc = new Document("id", id);

                bool result = collection.Remove(doc) > 0;

                ret.Result = result;

                if (result) {
                    ret.Message = "记录已删除！";
                }
                else {
                    ret.Message = "删除记录失败！";
                }

            }
            catch (Exception ex) {
                ret.ExeResult = false;
                ret.ErrorMessage = ex.Message;
            }

            return Json(ret, JsonRequestBehavior.AllowGet);
        }
    }

}
