/*
 * Sets up the MVC application when it starts by registering areas, a global HandleErrorAttribute
 * filter and the default route.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace PelvaVel.MvcApp {
	// 注意: 有关启用 IIS6 或 IIS7 经典模式的说明，
	// 请访问 http://go.microsoft.com/?LinkId=9394801

	public class MvcApplication : System.Web.HttpApplication {
		public static void RegisterGlobalFilters(GlobalFilterCollection filters) {
			filters.Add(new HandleErrorAttribute());
		}

		public static void RegisterRoutes(RouteCollection routes) {
			routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

			// A URL such as /Welcome/UpdateRecord/abc calls WelcomeController.UpdateRecord with id
			// "abc"; missing segments fall back to Home, Index and no id.
			routes.MapRoute(
				"Default",                                              // 路由名称
				"{controller}/{action}/{id}",                           // 带有参数的 URL
				new { controller = "Home", action = "Index", id = UrlParameter.Optional } // 参数默认值
			);

		}

		protected void Application_Start() {
			AreaRegistration.RegisterAllAreas();

			RegisterGlobalFilters(GlobalFilters.Filters);
			RegisterRoutes(RouteTable.Routes);
		}
	}
}
