using System;
using System.Collections.Generic;
using KFDriver.Items;

namespace KFDriver
{
	/// <summary>
	/// STAND-IN for the cash register itself (a device, not rebuilt here): a plain register held in
	/// memory, one per port name for the life of the program. It keeps the departments, units and
	/// products written to it and hands them back; nothing is sold on it, so its sales report
	/// always answers with the register's "no sales" error (kod "00"), and the daily report has
	/// nothing to print. Its unique number is its port name.
	/// </summary>
	internal class KasaStandIn : IKasaFiskalna
	{
		private class Pamiec
		{
			public readonly DepartmentItemCollection Dzialy = new DepartmentItemCollection();
			public readonly JmItemCollection Jm = new JmItemCollection();
			public readonly List<TowarItem> Towary = new List<TowarItem>();
		}

		private static readonly Dictionary<string, Pamiec> _kasy = new Dictionary<string, Pamiec>();

		private readonly ProtokolEnum _protokol;
		private readonly string _port;
		private readonly Pamiec _pamiec;

		public KasaStandIn(ProtokolEnum protokol, string port)
		{
			_protokol = protokol;
			_port = port;
			lock (_kasy)
			{
				if (!_kasy.TryGetValue(port, out _pamiec))
				{
					_pamiec = new Pamiec();
					_pamiec.Jm.Add(new JmItem { Index = 1, Nazwa = "szt." });
					_pamiec.Jm.Add(new JmItem { Index = 2, Nazwa = "kg" });
					_kasy.Add(port, _pamiec);
				}
			}
		}

		public ProtokolEnum Protokol { get { return _protokol; } }
		public string PortName { get { return _port; } }

		public void Connect() { }
		public void Disconect() { }

		public string GetIdentifier() { return _port; }

		public JmItemCollection JednostkiMaryGet()
		{
			JmItemCollection jm = new JmItemCollection();
			jm.AddRange(_pamiec.Jm);
			return jm;
		}

		public DepartmentItemCollection DzialyGet()
		{
			DepartmentItemCollection dzialy = new DepartmentItemCollection();
			dzialy.AddRange(_pamiec.Dzialy);
			return dzialy;
		}

		public string DzialGetNazwa(int numer)
		{
			DepartmentItem dzial = _pamiec.Dzialy.Find(d => d.Index == numer);
			return dzial == null ? "" : dzial.Nazwa;
		}

		public void DzialSet(int numer, string nazwa)
		{
			_pamiec.Dzialy.RemoveAll(d => d.Index == numer);
			_pamiec.Dzialy.Add(new DepartmentItem { Index = numer, Nazwa = nazwa });
		}

		public List<TowarItem> TowaryGet()
		{
			return new List<TowarItem>(_pamiec.Towary);
		}

		public void WriteTowar(TowarItem towar)
		{
			JmItem jm = _pamiec.Jm.Find(j => j.Index == towar.JmNr);
			if (jm == null)
				throw new KasaException("Nieznana jednostka miary nr " + towar.JmNr);
			towar.JmNazwa = jm.Nazwa;
			_pamiec.Towary.RemoveAll(t => t.KodPLU == towar.KodPLU);
			_pamiec.Towary.Add(towar);
		}

		public List<RaportItem> RaportSprzTowarow(bool reset)
		{
			throw new KasaException("Nie powiódł się odczyt raportu sprzedaży", new KasaException("Brak sprzedaży", "00"));
		}

		public void RaportDobowy(bool zerujacy) { }
	}
}
