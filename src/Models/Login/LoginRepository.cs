/*
 * Serializes name and pass into an object such as {"name":"a","pass":"b"}, posts it to the login
 * path, and returns the reply unparsed.
 */
using System.Text.Json;
using SchoolBuddy.Models.ApiTemplate;

namespace SchoolBuddy.Models.Login
{
	public class LoginRepository : ILoginRepository
	{
		private readonly IApiTemplate _api;

		public LoginRepository(IApiTemplate api)
		{
			_api = api;
		}

		public Task<string> LoginAPICall(string name, string pass)
		{
			return _api.PostApiTemplate(JsonSerializer.Serialize(new { name, pass }), "login");
		}
	}
}
