/*
 * Posts a JSON string to a path relative to the HttpClient's base address and returns the response
 * body as text, whatever the status code.
 */
using System.Text;

namespace SchoolBuddy.Models.ApiTemplate
{
	public class ApiTemplate : IApiTemplate
	{
		private readonly HttpClient _client;

		public ApiTemplate(HttpClient client)
		{
			_client = client;
		}

		public async Task<string> PostApiTemplate(string obj, string urlend)
		{
			var answer = await _client.PostAsync(urlend, new StringContent(obj, Encoding.UTF8, "application/json"));
			return await answer.Content.ReadAsStringAsync();
		}
	}
}
