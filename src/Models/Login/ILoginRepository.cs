/*
 * Declares one async login call that takes a name and a password and returns a string.
 */
using System.Threading.Tasks;
namespace SchoolBuddy.Models.Login
{
	public interface ILoginRepository
	{
		Task<string> LoginAPICall(string name, string pass);
	}
}
