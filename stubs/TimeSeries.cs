// Stand-in for the time-series library: the series handle and the functions Module1 calls.

using System;
using System.Security;

/// <summary>
/// Stand-in for the time-series library: a series held in native memory, as a count of points,
/// their times (OLE dates, days, rising) and their values.
/// </summary>
internal unsafe struct CTSPItemHandle
{
	internal int count;

	internal double* times;

	internal float* values;
}

/// <summary>
/// Stand-in for the time-series library's functions that Module1 calls, with managed bodies over
/// CTSPItemHandle. The series is read as straight lines between its points, holding its first
/// and last values outside them.
/// </summary>
internal unsafe partial class Module1
{
	[SuppressUnmanagedCodeSecurity]
	internal static double tspGetStartTime(CTSPItemHandle* item)
	{
		return item->times[0];
	}

	[SuppressUnmanagedCodeSecurity]
	internal static double tspGetEndTime(CTSPItemHandle* item)
	{
		return item->times[item->count - 1];
	}

	/// <summary>
	/// The time-weighted mean over [timeStart, timeEnd], or the value at timeStart when the two
	/// are equal.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static float tspGetAverageValue(CTSPItemHandle* item, double timeStart, double timeEnd)
	{
		double previousTime = timeStart;
		double previousValue = SeriesValueAt(item, timeStart);
		if (timeEnd == timeStart)
		{
			return (float)previousValue;
		}
		// Between two points the series is a straight line, so the trapezoids from one point
		// to the next sum to its exact integral.
		double integral = 0.0;
		for (int i = 0; i < item->count; i++)
		{
			double time = item->times[i];
			if (time > timeStart && time < timeEnd)
			{
				integral += (time - previousTime) * (item->values[i] + previousValue) / 2.0;
				previousTime = time;
				previousValue = item->values[i];
			}
		}
		integral += (timeEnd - previousTime) * (SeriesValueAt(item, timeEnd) + previousValue) / 2.0;
		return (float)(integral / (timeEnd - timeStart));
	}

	/// <summary>
	/// Moves [timeStart, timeEnd] by the whole number of calendar years that brings timeStart
	/// into [start, end) of the series, the fewest years first. Returns 0 when no such move
	/// exists, and 1 with the moved interval written through the two pointers otherwise.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static int tspFindEquivalentInterval(CTSPItemHandle* item, double timeStart, double timeEnd, double* equivalentStart, double* equivalentEnd)
	{
		double start = tspGetStartTime(item);
		double end = tspGetEndTime(item);
		DateTime from = DateTime.FromOADate(timeStart);
		int step = timeStart < start ? 1 : -1;
		for (int years = (timeStart >= start && timeStart < end) ? 0 : step; ; years += step)
		{
			double moved = from.AddYears(years).ToOADate();
			if (moved >= start && moved < end)
			{
				*equivalentStart = moved;
				*equivalentEnd = DateTime.FromOADate(timeEnd).AddYears(years).ToOADate();
				return 1;
			}
			if (step > 0 ? moved >= end : moved < start)
			{
				return 0;
			}
		}
	}

	private static double SeriesValueAt(CTSPItemHandle* item, double time)
	{
		if (time <= item->times[0])
		{
			return item->values[0];
		}
		for (int i = 1; i < item->count; i++)
		{
			if (time <= item->times[i])
			{
				double fraction = (time - item->times[i - 1]) / (item->times[i] - item->times[i - 1]);
				return item->values[i - 1] + fraction * (item->values[i] - item->values[i - 1]);
			}
		}
		return item->values[item->count - 1];
	}
}
