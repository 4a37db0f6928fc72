namespace SoldeRo;

using System;

public static class ConsumptionPeriodExtensions
{
	/// <summary>
	/// Returns null for any value outside the five named periods.
	/// </summary>
	public static string ToString(this ConsumptionPeriod cp)
	{
		switch (cp)
		{
			case ConsumptionPeriod.Hour:
				return "Hour";
			case ConsumptionPeriod.Day:
				return "Day";
			case ConsumptionPeriod.Week:
				return "Week";
			case ConsumptionPeriod.Month:
				return "Month";
			case ConsumptionPeriod.Year:
				return "Year";
			default:
				return null;
		}
	}

	/// <summary>
	/// Undefined or unmatched names fall back to Hour rather than throwing.
	/// </summary>
	public static ConsumptionPeriod FromString(string value)
	{
		if (typeof(ConsumptionPeriod).IsEnumDefined(value))
		{
			return (ConsumptionPeriod)Enum.Parse(typeof(ConsumptionPeriod), value);
		}
		return ConsumptionPeriod.Hour;
	}

}
