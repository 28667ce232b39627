/*
 * Signing out clears every session value, including the user id, then renders the login view
 * directly instead of redirecting.
 */
using Microsoft.AspNetCore.Mvc;
using SchoolBuddy.Models.Login;

namespace SchoolBuddy.Controllers
{
    [Route("{Controller}/{action}")]
    public class SignOutController : Controller
    {
        [HttpGet]

        public IActionResult Logout()
        {
            HttpContext.Session.Clear();
            return View("/Views/Home/Login/Index.cshtml");
        }
    }
}
