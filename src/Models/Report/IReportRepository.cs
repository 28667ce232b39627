/*
 * Declares the report calls. Each takes a uid plus report filters and returns the remote API's raw
 * reply as a string, leaving parsing to the caller.
 */
namespace SchoolBuddy.Models.Report
{
	public interface IReportRepository
	{
		Task<string> GetNotification(string uid, string fdate, string database);
		Task<string> GetAllStudents(string uid);
		Task<string> GetAllRoutes(string uid);
		Task<string> GetNoGps(string uid);
		Task<string> GetLoginReport(string uid, string fdate);
		Task<string> GetRFIDReport(string uid, string fdate);
		Task<string> GetStudentNotificationReport(string uid, string from, string to, string students);
		Task<string> GetAlertNotificationReport(string uid, string from, string students);
	}
}
