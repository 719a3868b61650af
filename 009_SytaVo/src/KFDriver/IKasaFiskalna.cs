using System.Collections.Generic;
using KFDriver.Items;

namespace KFDriver
{
	/// <summary>
	/// Sterownik kasy fiskalnej: operacje na kasie podłączonej do portu PortName.
	/// Błędy kasy zgłaszane są jako KasaException.
	/// </summary>
	public interface IKasaFiskalna
	{
		ProtokolEnum Protokol { get; }
		string PortName { get; }

		void Connect();
		void Disconect();

		/// <summary>Unikatowy numer kasy.</summary>
		string GetIdentifier();

		JmItemCollection JednostkiMaryGet();
		DepartmentItemCollection DzialyGet();
		/// <summary>Nazwa działu lub pusty string, gdy kasa nie ma takiego działu.</summary>
		string DzialGetNazwa(int numer);
		void DzialSet(int numer, string nazwa);

		List<TowarItem> TowaryGet();
		void WriteTowar(TowarItem towar);

		/// <summary>Raport sprzedaży towarów; zerujący (reset) czyści sprzedaż w kasie.</summary>
		List<RaportItem> RaportSprzTowarow(bool reset);
		void RaportDobowy(bool zerujacy);
	}
}
