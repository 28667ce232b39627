/*
 * Holds a form post's selected values and a from/to range.
 */
namespace SchoolBuddy.Models.Students
{
	public class FormDataModel
	{
		public List<string> SelectedValues { get; set; }
		public string from { get; set; }
		public string to { get; set; }
	}
}
