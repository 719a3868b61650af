using System;
using System.Collections.Generic;

namespace KFDriver.Items
{
	/// <summary>
	/// Jednostka miary zapisana w kasie pod numerem Index.
	/// </summary>
	public class JmItem
	{
		public int Index { get; set; }
		public string Nazwa { get; set; }
	}

	public class JmItemCollection : List<JmItem>
	{
		/// <summary>Czy kasa ma jednostkę o tej nazwie (bez rozróżniania wielkości liter).</summary>
		public bool ContainsValue(string nazwa)
		{
			return Exists(jm => string.Equals(jm.Nazwa, nazwa, StringComparison.OrdinalIgnoreCase));
		}
	}
}
