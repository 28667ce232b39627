/*
 * Signs a user in by posting the name and password through ILoginRepository and reading the JSON
 * array it returns. The first element's uid and database go into session; an empty array re-shows
 * the login view with a message.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using SchoolBuddy.Models.Login;

namespace SchoolBuddy.Controllers
{
	public class HomeController : Controller
	{
		private readonly ILoginRepository _login;

		public HomeController(ILoginRepository login)
		{
			_login = login;
		}

		[HttpGet]
		public IActionResult Index()
		{
			return View("/Views/Home/Login/Index.cshtml");
		}

		[HttpPost]
		public async Task<IActionResult> Index(string name, string pass)
		{
			// On an empty array FirstOrDefault yields a default JsonElement, whose ValueKind is
			// Undefined, so that marks a failed login; a reply that is not a JSON array throws
			// here instead.
			var user = JsonDocument.Parse(await _login.LoginAPICall(name, pass)).RootElement.EnumerateArray().FirstOrDefault();
			if (user.ValueKind == JsonValueKind.Undefined)
			{
				ViewBag.Message = "The name or password is wrong.";
				return View("/Views/Home/Login/Index.cshtml");
			}
			HttpContext.Session.SetString("uid", user.GetProperty("uid").ToString());
			HttpContext.Session.SetString("database", user.GetProperty("database").ToString());
			return Redirect("/Report/Index");
		}
	}
}
