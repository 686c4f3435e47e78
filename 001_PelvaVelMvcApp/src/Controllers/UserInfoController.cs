/*
 * Handles user records through an Access database helper. QueryList returns the whole list as JSON
 * text, and UpdateRecord loads one record into its edit view. SaveRecord and DeleteRecord answer
 * with a ReturnObject serialized as JSON, and they report exceptions through ExeResult and
 * ErrorMessage instead of throwing.
 */
using System;
using System.Web;
using System.Web.Mvc;
using IxvoDex.Common.DBHelper;
using IxvoDex.Common;
using IxvoDex.Common.JsonHelper;
using IxvoDex.Model;

namespace PelvaVel.MvcApp.Controllers {
    public class UserInfoController : Controller {
        //
        // GET: /UserInfo/
        AccessDBHelper accessHelper = new AccessDBHelper();
        public ActionResult Index() {
            return View();
        }

        /// <summary>
        /// 获取员工列表
        /// </summary>
        /// <returns></returns>

        public ActionResult QueryList() {
            try {
                var list = accessHelper.GetUserList();
                // 列表不带出密码
                list.ForEach(u => u.Password = null);

                string strJson = JsonHelper.ObjToJson(list);
                return Content(strJson);
            }
            catch (Exception ex) {
                // On failure the raw exception message becomes the response body in place of the
                // JSON list.
                return Content(ex.Message);
            }
        }

        public ActionResult Detail(string Id) {
            return View();
        }

        public ActionResult UpdateRecord(string Id) {
            sys_user model = accessHelper.GetOneById(Id);

            return View("UpdateRecord", model);
        }

        [HttpPost]
        public ActionResult SaveRecord(sys_user model) {
            var ret = new ReturnObject<sys_user>();

            bool bo = false;
            try {
                // A null Id marks a new record, so it is added; any other value is treated as an
                // existing record to update.
                if (model.Id == null) {
                    bo = accessHelper.AddUser(model);
                }
                else {
                    bo = accessHelper.UpdateUser(model);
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
                // ExeResult is set false only in this catch, so a client can tell an exception
                // from a save that simply returned false.
                ret.ExeResult = false;
                ret.ErrorMessage = ex.Message;
            }
            return Json(ret, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DeleteRecord(string id) {
            var ret = new ReturnObject<bool>();
            try {
                // Removes by id from the sys_user table; a count above zero, such as 1 for one
                // matched row, counts as success.
                int result = accessHelper.DeleteRecord("sys_user", id);
                if (result > 0) {
                    ret.Message = "删除记录成功！";
                    ret.Result = true;
                }
                else {
                    ret.Message = "删除记录失败！";
                    ret.Result = false;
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
