/*
 * Declares TrackingModel with a nested DeviceIdAndVehicle type; both are empty.
 */
namespace SchoolBuddy.Models.Tracking
{
	public class TrackingModel
	{
		public class DeviceIdAndVehicle
		{
		}
	}
}
