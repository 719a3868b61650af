namespace KFDriver.Items
{
	/// <summary>
	/// Pozycja raportu sprzedaży towarów: kod towaru, cena, sprzedana ilość i wartość.
	/// </summary>
	public class RaportItem
	{
		public string Code { get; set; }
		public decimal Price { get; set; }
		public double Quantity { get; set; }
		public decimal Amount { get; set; }
	}
}
