/*
 * Describes one parameter and converts its integer value to and from display text. The base class
 * formats with an optional format string and parses with clamping and masking. The combo subclass
 * instead maps between item labels and their integer values.
 */
using System;
using System.Collections.Generic;

namespace MelveNor
{
	public class DefaultParameterInfo
	{
		public string Name { get; set; }
		public int ActualNumber { get; set; }
		public string Number { get; set; }
		public bool IsAxis { get; set; } = false;

		public DefaultParameterList.DefaultParamerEnable Use { get; set; }
		public int Mask { get; set; }
		public bool ReadOnly { get; set; }
		public int Max { get; set; }
		public int Min { get; set; }
		public string Unit { get; set; }
		public string Format { get; set; }

		public virtual string ConvertToString(int data)
		{
			// A null Format falls back to plain int.ToString().
			var convertedData = Format != null ? data.ToString(Format) : data.ToString();
			return convertedData;
		}

		/// <summary>
		/// Text that does not parse gives 0, which is then clamped like any other value.
		/// The value is clamped to Min..Max first and masked after. Example: Min 0, Max 100, Mask
		/// 0xFF and "250" give 100 &amp; 0xFF = 100.
		/// </summary>
		public virtual int ConvertToInt(string data)
		{
			if (!int.TryParse(data, out var value))
			{
				Logger.WriteLog("DefaultParameter convert", $"{this.Name} invalid data {data}", 2);
			}

			if (value < Min)
			{
				value = Min;
			}
			else if (value > Max)
			{
				value = Max;
			}

			return value & Mask;
		}
	}

	public class DefaultParameterComboInfo : DefaultParameterInfo
	{
		public List<(string, int)> Items { get; protected set; } = new List<(string, int)>();

		public override int ConvertToInt(string data)
		{
			foreach (var item in Items)
			{
				// The label comparison is exact and case-sensitive. An unknown label returns 0
				// without logging, even if 0 is not an item value.
				if (item.Item1.Equals(data))
				{
					return item.Item2;
				}
			}

			return 0;
		}

		public override string ConvertToString(int data)
		{
			var firstComboItem = string.Empty;
			foreach (var item in Items)
			{
				// Remembers the first label so that an unmatched value falls back to it. An empty
				// Items list yields an empty string.
				if (firstComboItem == string.Empty)
				{
					firstComboItem = item.Item1;
				}
				if (item.Item2 == data)
				{
					return item.Item1;
				}
			}
			Logger.WriteLog("DefaultParameter Combo", $"Can not find value {data}", 2);
			return firstComboItem;
		}
	}
}
