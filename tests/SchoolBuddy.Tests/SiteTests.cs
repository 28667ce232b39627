/*
 * Runs the site in memory with WebApplicationFactory and replaces ApiTemplate's primary handler
 * with Server, so every API post is answered locally. Server echoes the path and body with double
 * quotes turned to single, so assertions show exactly what JSON each page sent. Tests sign in
 * through the login form first, which stores uid u1 and database db1 in session. They then call
 * report pages on the same client, whose cookies carry that session.
 */
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using SchoolBuddy.Models.ApiTemplate;
using Xunit;

namespace SchoolBuddy.Tests
{
	// Stands for the school's server: a user for the password "right", else the url ending and the post.
	class Server : HttpMessageHandler
	{
		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token)
		{
			var body = await request.Content.ReadAsStringAsync(token);
			var end = request.RequestUri.AbsolutePath.TrimStart('/');
			// For login, a body containing "right" gets a one-user array and anything else gets an
			// empty one. Otherwise, a post of {"uid":"u1"} to students is answered with students
			// {'uid':'u1'}.
			var answer = end != "login" ? end + " " + body.Replace('"', '\'') : body.Contains("right") ? """[{"uid":"u1","database":"db1"}]""" : "[]";
			return new HttpResponseMessage { Content = new StringContent(answer) };
		}
	}

	public class SiteTests : IClassFixture<WebApplicationFactory<Program>>
	{
		private readonly HttpClient _client;

		public SiteTests(WebApplicationFactory<Program> factory)
		{
			// Registering the typed client again adds a primary-handler override to the same
			// client, so the base address set in Program is kept but requests never leave the
			// process.
			_client = factory.WithWebHostBuilder(b => b.ConfigureServices(s =>
				s.AddHttpClient<IApiTemplate, ApiTemplate>().ConfigurePrimaryHttpMessageHandler(() => new Server()))).CreateClient();
		}

		private Task<string> SignIn(string pass) =>
			Text(_client.PostAsync("/", new FormUrlEncodedContent([new("name", "admin"), new("pass", pass)])));

		/// <summary>
		/// EnsureSuccessStatusCode fails the test on any non-2xx reply before its body is read.
		/// </summary>
		private static async Task<string> Text(Task<HttpResponseMessage> response) =>
			await (await response).EnsureSuccessStatusCode().Content.ReadAsStringAsync();

		[Theory]
		[InlineData("GetAllStudents", "students {'uid':'u1'}")]
		[InlineData("GetAllRoutes", "routes {'uid':'u1'}")]
		[InlineData("GetNoGps", "nogps {'uid':'u1'}")]
		[InlineData("GetLoginReport?fdate=2026-12-15", "logins {'uid':'u1','fdate':'2026-12-15'}")]
		[InlineData("GetRFIDReport?fdate=2026-12-15", "rfid {'uid':'u1','fdate':'2026-12-15'}")]
		public async Task Report_posts_the_signed_in_user(string action, string expected)
		{
			Assert.Contains("GetAllStudents", await SignIn("right"));
			Assert.Equal(expected, await Text(_client.GetAsync("/Report/" + action)));
		}

		[Fact]
		public async Task Notifications_post_the_day_and_database()
		{
			await SignIn("right");
			var answer = await _client.PostAsync("/Report/Index", new FormUrlEncodedContent([new("fdate", "2026-12-15")]));
			// This reply is a JSON-encoded string, so it is decoded before it is compared with the
			// echo.
			Assert.Equal("notification {'uid':'u1','fdate':'2026-12-15','database':'db1'}", await answer.Content.ReadFromJsonAsync<string>());
		}

		[Theory]
		[InlineData("GetStudentReport", "studentnotification {'uid':'u1','from':'2026-12-01','to':'2026-12-15','students':'3,7'}")]
		[InlineData("GetAlertReport", "alerts {'uid':'u1','from':'2026-12-01','students':'3,7'}")]
		public async Task Student_reports_join_the_selected_students(string action, string expected)
		{
			await SignIn("right");
			var model = new { SelectedValues = new[] { "3", "7" }, from = "2026-12-01", to = "2026-12-15" };
			Assert.Equal(expected, await Text(_client.PostAsJsonAsync("/Report/" + action, model)));
		}

		[Fact]
		public async Task Wrong_password_shows_the_message_and_signs_nobody_in()
		{
			Assert.Contains("The name or password is wrong.", await SignIn("wrong"));
			// With no uid in session after the failed login, the report is still posted, with uid
			// serialized as null.
			Assert.Equal("nogps {'uid':null}", await Text(_client.GetAsync("/Report/GetNoGps")));
		}

		[Fact]
		public async Task Sign_out_clears_the_session()
		{
			await SignIn("right");
			Assert.Contains("action=\"/\"", await Text(_client.GetAsync("/SignOut/Logout")));
			Assert.Equal("students {'uid':null}", await Text(_client.GetAsync("/Report/GetAllStudents")));
		}

		[Theory]
		[InlineData("/", "Sign in")]
		[InlineData("/Privacy/Index", "<h1>Privacy</h1>")]
		public async Task Page_opens(string url, string expected)
		{
			Assert.Contains(expected, await Text(_client.GetAsync(url)));
		}
	}
}
