/*
 * Declares one async operation taking a string payload and a urlend, and returning a string.
 */
namespace SchoolBuddy.Models.ApiTemplate
{
	public interface IApiTemplate
	{
		Task<string> PostApiTemplate(string obj, string urlend);
	}
}
