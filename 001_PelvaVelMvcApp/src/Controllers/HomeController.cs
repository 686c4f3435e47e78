/*
 * Serves the site's root: the default route sends an empty path here, and Index renders its view.
 */
using System;
using System.Web;
using System.Web.Mvc;
using IxvoDex.Common.DBHelper;
using IxvoDex.Common;
using IxvoDex.Common.JsonHelper;
using IxvoDex.Model;
using MongoDB;

namespace PelvaVel.MvcApp.Controllers {
    public class HomeController : Controller {
        //
        // GET: /Home/

        public ActionResult Index() {
            return View();
        }

    }
}
