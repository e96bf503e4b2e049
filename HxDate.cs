using System;
using haxe.lang;

/// <summary>
/// Time: now in seconds, and durations as text.
/// </summary>
public class HxDate : HxObject
{
	private static double start = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

	public static double timestamp_utc
	{
		get { return start + UnityEngine.Time.time; }
	}

	/// <summary>
	/// A duration in seconds as text: HH, mm and ss in the format are replaced by the hours,
	/// minutes and seconds.
	/// </summary>
	public static string time_to_string_format(double seconds, string format)
	{
		int total = (int) Math.Floor(seconds);
		return format.Replace("HH", (total / 3600).ToString("00")).Replace("mm", (total / 60 % 60).ToString("00")).Replace("ss", (total % 60).ToString("00"));
	}

	/// <summary>
	/// A timestamp in seconds as the date and time in UTC+8, in the .NET format given.
	/// </summary>
	public static string time_to_string_format_e8(double timestamp, string format)
	{
		return DateTimeOffset.FromUnixTimeSeconds((long) timestamp).ToOffset(TimeSpan.FromHours(8)).ToString(format);
	}

	public static string time_to_string_e8(double timestamp)
	{
		return time_to_string_format_e8(timestamp, "yyyy-MM-dd HH:mm:ss");
	}
}
