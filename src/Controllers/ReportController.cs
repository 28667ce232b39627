/*
 * Serves the report page and answers its data requests. Each action reads the user id from the
 * session and passes it, with the request's dates and selections, to the injected report
 * repository. Most actions return the repository's string unchanged. The POST Index wraps its
 * result in JSON. The two body-bound actions first join the selected values into one
 * comma-separated string. Session values are passed on as read, including null when a key is
 * absent.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using SchoolBuddy.Models.Complains;
using SchoolBuddy.Models.Holidays;
using SchoolBuddy.Models.Report;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using SchoolBuddy.Models.Students;
using System.Linq;

namespace SchoolBuddy.Controllers
{
    /// <summary>
    /// Each action is routed by its own name, so URLs take the form Report/GetNoGps.
    /// </summary>
    [Route("{controller}/{action}")]
	public class ReportController : Controller
	{
		private readonly IReportRepository _report;

		public ReportController(IReportRepository report)
		{
			_report = report;
		}
		[HttpGet]
		public IActionResult Index()
		{
			// The view is named by full path because it sits under Home rather than in a folder
			// matching this controller's name.
			return View("~/Views/Home/Report/Report.cshtml");
		}

        [HttpPost]
        public async Task<IActionResult> Index(string fdate)
        {
            var uid = HttpContext.Session.GetString("uid");
            // Only this action passes the session's database value on to the repository.
            var database = HttpContext.Session.GetString("database");


            return Json(await _report.GetNotification(uid, fdate, database));
        }
        public async Task<string> GetAllStudents(string uid)
        {
            // The uid argument is replaced by the session value, so whatever the caller sends is
            // ignored.
            uid = HttpContext.Session.GetString("uid");
            {
                return await _report.GetAllStudents(uid);
            }
        }
        public async Task<string> GetAllRoutes(string uid)
        {
            uid = HttpContext.Session.GetString("uid");
            {
                return await _report.GetAllRoutes(uid);
            }
        }
        public async Task<string> GetNoGps()
        {
            var uid = HttpContext.Session.GetString("uid");
            {
                return await _report.GetNoGps(uid);
            }
        }
        public async Task<string> GetLoginReport(string fdate)
        {
            var uid = HttpContext.Session.GetString("uid");
            {
                return await _report.GetLoginReport(uid,fdate);
            }
        }

        public async Task<string> GetRFIDReport(string fdate)
        {
            var uid = HttpContext.Session.GetString("uid");
            {
                return await _report.GetRFIDReport(uid, fdate);
            }
        }

        [HttpPost]
        public async Task<string> GetStudentReport([FromBody] FormDataModel model)
        {
            var uid = HttpContext.Session.GetString("uid");
            var selectedValues = model.SelectedValues;
            // Joins the selections with commas, so ["3","7","9"] becomes "3,7,9"; an empty list
            // makes Aggregate throw, since no seed is given.
            var result = selectedValues.Aggregate((a, b) => a + "," + b);
            var from = model.from;
            var to = model.to;
            {
                return await _report.GetStudentNotificationReport(uid, from, to, result);
            }
        }

        [HttpPost]
        public async Task<string> GetAlertReport([FromBody] FormDataModel model)
        {
            var uid = HttpContext.Session.GetString("uid");
            var selectedValues = model.SelectedValues;
            var result = selectedValues.Aggregate((a, b) => a + "," + b);
            var from = model.from;
            {
                return await _report.GetAlertNotificationReport(uid, from,result);
            }
        }
    
	}
}
