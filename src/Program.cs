/*
 * Sets up MVC with in-memory session and one typed HttpClient for ApiTemplate, whose base address
 * comes from the ApiUrl setting; both repositories reach it through IApiTemplate.
 */
using SchoolBuddy.Models.ApiTemplate;
using SchoolBuddy.Models.Login;
using SchoolBuddy.Models.Report;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddDistributedMemoryCache();
builder.Services.AddSession();
builder.Services.AddHttpClient<IApiTemplate, ApiTemplate>(c => c.BaseAddress = new Uri(builder.Configuration["ApiUrl"]!));
builder.Services.AddTransient<ILoginRepository, LoginRepository>();
builder.Services.AddTransient<IReportRepository, ReportRepository>();

var app = builder.Build();
// Session is added before the routes are mapped, so controllers can read HttpContext.Session.
app.UseSession();
app.MapControllerRoute("default", "{controller=Home}/{action=Index}");
app.Run();
