/*
 * Checks that HomeController.Index returns a view, and that the Home Index view file, read from
 * the source tree by a path relative to the test output folder, links to both /UserInfo and
 * /Welcome.
 */
using System;
using System.IO;
using System.Web.Mvc;
using PelvaVel.MvcApp.Controllers;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// 首页
    /// </summary>
    public class HomeTests
    {
        [Fact]
        public void Index_ShowsLinksToBothSections()
        {
            Assert.IsType<ViewResult>(new HomeController().Index());
            string view = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../../001_PelvaVelMvcApp/src/Views/Home/Index.cshtml"));
            Assert.Contains("href=\"/UserInfo\"", view);
            Assert.Contains("href=\"/Welcome\"", view);
        }
    }
}
