/*
 * Shared constants: caps, the XDIM_ and YDIM_ column prefixes, the session key for selection sets,
 * a temp prefix read from app settings and the AXI_UNDEF marker.
 */
using System;
using System.Configuration;

namespace ms.aq.cview.util
{
	public abstract class Settings
	{
		public const int RANGE_CAP = 5000;
		public const int SERIES_CAP = 10;

		public const string XDIM_PREF = "XDIM_";
		public const string YDIM_PREF = "YDIM_";

		public const string SESSION_SS_KEY = "SSSK";
		
		public static string TMPPREFIX = ConfigurationSettings.AppSettings["tmpprefix"];
		public static int AXI_UNDEF = -9999999;
	}
	public class AxisInfo {
		public Type AType; 
		public int Count;
		public string[] Labels;
		/// <summary>
		/// Min and Max hold AXI_UNDEF until a bound is assigned.
		/// </summary>
		public float Min = Settings.AXI_UNDEF;
		public float Max = Settings.AXI_UNDEF;
	}
}
