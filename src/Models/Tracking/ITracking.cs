/*
 * Declares synchronous vehicle listing by school name and password, an async IMEI lookup by id,
 * and a live tracking URL per IMEI.
 */
using System;
using System.Timers;
using static SchoolBuddy.Models.Tracking.TrackingModel;

namespace SchoolBuddy.Models.Tracking
{
	public interface ITracking
	{
		List<DeviceIdAndVehicle> GetVehicles(string school_name, string password);
		Task<string> GetImei(string id);
		String GetLiveTrackingURL(string imei);
    }
}
