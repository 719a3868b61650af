using System.Collections.Generic;

namespace KFDriver.Items
{
	/// <summary>
	/// Dział kasy o numerze Index.
	/// </summary>
	public class DepartmentItem
	{
		public int Index { get; set; }
		public string Nazwa { get; set; }
	}

	public class DepartmentItemCollection : List<DepartmentItem>
	{
	}
}
