using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

using Microsoft.Reporting.WinForms;

namespace SytaVo.DokSpr
{
  public class WdrListaSpr : eBiznesRaport
  {

    /// <summary>
    /// Nazwa raportu
    /// </summary>
    public override string Nazwa
    {
      get { return "Lista dokumentów."; }
    }

    /// <summary>
    /// Wersja raportu. (External Local Report)
    /// </summary>
    public override string Wersja
    {
      get { return "0"; }
    }

    /// <summary>
    /// Nazwa pliku z raportem.
    /// </summary>
    public override string Raport
    {
      get { return ReportFile; }
    }

    /// <summary>
    /// Wiersze umieszczane na liscie.
    /// </summary>
    public HashSet<DataRow> Rows { get; set; }

    /// <summary>
    /// Konstruktor z parametrami.
    /// </summary>
    /// <param name="okno">Wskaznik na obiekt, ktory inicjalizuje raport.</param>
    public WdrListaSpr( Form okno) : base(okno,(long)0)
    {
      // A set holds each DataRow once, so adding the same row twice prints it once; the order of
      // the rows is not defined.
      Rows = new HashSet<DataRow>();
    }

    /// <summary>
    /// Przygotowuje dane i pokazuje raport.
    /// </summary>
    /// <param name="napis">Naglowek listy.</param>
    public void Show( string napis)
    {
      // A fresh ds_lista per call keeps rows from an earlier Show out of this one.
      ds_lista lista = new ds_lista();
      this.DataSet = lista;
      foreach( DataRow row in Rows)
      {
        // ImportRow copies the row's values into lista, so the source rows stay where they are.
        lista.lista.ImportRow( row);
      }
      lista.naglowek.AddnaglowekRow( napis, "");
      lista.dane_naglowka.Adddane_naglowkaRow( App.Firma.Nazwa, PS_Usr.Nazwa);
      base.Show();
    }

    /// <summary>
    /// Nazwa pliku z raportem.
    /// </summary>
    public static string ReportFile = typeof( WdrListaSpr).Namespace + ".rap_lista_spr.rdlc";
  }
}
