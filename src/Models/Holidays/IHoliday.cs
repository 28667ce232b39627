/*
 * Declares async per-school holiday operations; adding and listing return strings, while updating
 * and deleting take an id plus schoolid and return a bool.
 */
namespace SchoolBuddy.Models.Holidays
{
	public interface IHoliday
	{
		Task<string> AddHoliday( string start_date,  string end_date, string schoolid, string description, string status);
		Task<string>GetHolidays(string schoolid);

        Task<bool> UpdateHoliday(int id, string start_date, string end_date, string schoolid, string eventname,
            string status);
        Task<bool> DeleteHoliday(int id,  string schoolid);
    }
}
