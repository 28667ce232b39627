/*
 * Maps each report call to one remote path. The arguments become a JSON object whose property
 * names match the parameter names, and it is posted through IApiTemplate. For example,
 * GetLoginReport("u1", d) sends {"uid":"u1","fdate":d} to logins and returns the reply unchanged.
 */
using System.Text.Json;
using SchoolBuddy.Models.ApiTemplate;

namespace SchoolBuddy.Models.Report
{
	public class ReportRepository : IReportRepository
	{
		private readonly IApiTemplate _api;

		public ReportRepository(IApiTemplate api)
		{
			_api = api;
		}

		/// <summary>
		/// Null arguments serialize as JSON null, so a request with no uid is still sent, as
		/// {"uid":null}.
		/// </summary>
		private Task<string> Post(object obj, string urlend)
		{
			return _api.PostApiTemplate(JsonSerializer.Serialize(obj), urlend);
		}

		public Task<string> GetNotification(string uid, string fdate, string database) => Post(new { uid, fdate, database }, "notification");
		public Task<string> GetAllStudents(string uid) => Post(new { uid }, "students");
		public Task<string> GetAllRoutes(string uid) => Post(new { uid }, "routes");
		public Task<string> GetNoGps(string uid) => Post(new { uid }, "nogps");
		public Task<string> GetLoginReport(string uid, string fdate) => Post(new { uid, fdate }, "logins");
		public Task<string> GetRFIDReport(string uid, string fdate) => Post(new { uid, fdate }, "rfid");
		public Task<string> GetStudentNotificationReport(string uid, string from, string to, string students) => Post(new { uid, from, to, students }, "studentnotification");
		public Task<string> GetAlertNotificationReport(string uid, string from, string students) => Post(new { uid, from, students }, "alerts");
	}
}
