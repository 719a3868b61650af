/*
 * Maps a declaration version string to a report object. Version "1" builds a WdrDekINT for the
 * given declaration id and type, and any other version raises an exception naming that version.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.Intrastat;

namespace SytaVo.Intrastat
{
	public class DeklaracjaINT
	{
		public static WdrDekINT GetRaport(Form okno, string wersja, long dekint_id, WdrDekINT.IntrastatTyp deklaracja_typ)
		{
			switch (wersja)
			{
				case "1":
					return new WdrDekINT(okno, dekint_id, deklaracja_typ);
				default:
					throw new Exception("Nieobsługiwana wersja deklaracji VAT '" + wersja + "'");
			}
		}

		public static pl.gov.briletec.DeklaracjaBase CreateXML(Form okno, string wersja, DataTable data)
		{
			Type deklaracjaType = null;
			
			switch (wersja)
			{
				default:
					throw new Exception("Nieobsługiwana wersja deklaracji VAT '" + wersja + "'");
			}
		}
	}
}
