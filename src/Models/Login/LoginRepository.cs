using System.Text.Json;
using SchoolBuddy.Models.ApiTemplate;

namespace SchoolBuddy.Models.Login
{
	public class LoginRepository : ILoginRepository
	{
		private readonly Iapitemplate _api;

		public LoginRepository(Iapitemplate api)
		{
			_api = api;
		}

		public Task<string> LoginAPICall(string name, string pass)
		{
			return _api.PostApiTemplate(JsonSerializer.Serialize(new { name, pass }), "login");
		}
	}
}
