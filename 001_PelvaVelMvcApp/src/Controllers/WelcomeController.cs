using System;
using System.Collections.Generic;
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
        public ActionResult Index() {
            return View();
        }

        #region ajax request

        public ActionResult QueryList(int pageIndex = 1, int pageSize = 100) {
            try {

                var userName = Request["UserName"];
                var birthday = Request["Birthday"];
                var gender = Request["Gender"];
                var address = Request["Address"];

                List<OpenRoom> listOpenRoom = new List<OpenRoom>();
                OpenRoom tmpModel = null;

                for (int i = 0; i < 1000; i++) {
                    tmpModel = new OpenRoom();
                    tmpModel.id = i.ToString();
                    tmpModel.Name = "小二" + i * 2;
                    tmpModel.Mobile = "1300000000" + i;
                    tmpModel.Address = "QAS" + i;
                    listOpenRoom.Add(tmpModel);
                }

                string strJson = JsonHelper.ObjToJson(listOpenRoom);
                strJson = "{\"total\":" + listOpenRoom.Count() + ",\"rows\":" + strJson + "}";

                return Content(strJson);
            }
            catch (Exception ex) {
                return Content(ex.Message);
            }
        }

        public void ExportMethod(List<OpenRoom> listExport) {
            try {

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
            var tmpModel = new OpenRoom() { id = "1", Name = "小二", Mobile = "1300000000", Address = "QAS" };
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
                    model.id = Guid.NewGuid().ToString();
                }
                else {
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

                if (id.Contains(','))
                    doc = new Document("id", Op.In(id.Split(',')));
                else
                    doc = new Document("id", id);

                bool result = true;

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
