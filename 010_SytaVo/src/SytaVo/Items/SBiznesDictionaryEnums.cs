/*
 * Declares a filter operator enum, a struct describing one property filter, and a LASTINPUTINFO
 * layout.
 */
using System.ComponentModel;

namespace SytaVo.Items
{
	/// <summary>
	/// Each member's value is a char code, for example EqualTo is '=' (61) and Like is 'L' (76).
	/// </summary>
	public enum FilterOperator
	{
		None = ' ',
		EqualTo = '=',
		GreaterThan = '>',
		LessThan = '<',
		Like = 'L'
	}

	public struct SingleFilterInfo
	{
		internal string PropName;
		internal PropertyDescriptor PropDesc;
		internal object CompareValue;
		internal FilterOperator OperatorValue;
	}

	internal struct LASTINPUTINFO
	{
		public uint cbSize;
		public uint dwTime;
	}
}
