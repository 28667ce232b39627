// Stand-in for the school's server: answers a post to /{url ending} with the rows of data.json
// (or of the setting "data") under that url ending that agree with every posted field.
using System.Text.Json.Nodes;

var app = WebApplication.Create(args);
var data = JsonNode.Parse(File.ReadAllText(app.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")))!;

app.MapPost("/{end}", (string end, JsonObject post) =>
	data[end]!.AsArray().Where(row => post.All(field => Agrees(row!.AsObject(), field.Key, field.Value?.ToString()))).ToList());
app.Run();

// fdate is the day of the row's "date", from and to bound it; other fields: one of the posted values.
static bool Agrees(JsonObject row, string field, string posted)
{
	var key = field is "fdate" or "from" or "to" ? "date" : field;
	if (!row.TryGetPropertyValue(key, out var node))
		return true;
	var value = node?.ToString();
	if (value == null || posted == null)
		return false;
	var day = value[..Math.Min(10, value.Length)];
	return field switch
	{
		"fdate" => day == posted,
		"from" => string.CompareOrdinal(day, posted) >= 0,
		"to" => string.CompareOrdinal(day, posted) <= 0,
		_ => posted.Split(',').Contains(value)
	};
}
