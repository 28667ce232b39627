/*
 * Serves the privacy page through the view found by the default naming convention.
 */
using Microsoft.AspNetCore.Mvc;

namespace SchoolBuddy.Controllers;

public class PrivacyController : Controller
{
    public IActionResult Index()
    {
        return View();
    }
}
