using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

using Microsoft.Reporting.WinForms;

namespace SytaVo.DokSpr
{
  /// <summary>
  /// Report ZesSpr04; unlike the other summaries it takes Dane and a ready filter row from the
  /// caller and also fills the header with company and user names.
  /// </summary>
  public class WdrZesSpr04 : eBiznesRaport
  {
    ds_dokspr _dataSet;
    /// <summary>
    /// Zbior danych.
    /// </summary>
    public override DataSet DataSet { get { return _dataSet; } set { if (value is ds_dokspr) _dataSet = (ds_dokspr)value; } }

    //--
    /// <summary>
    /// Nazwa pliku z raportem.
    /// </summary>
    public override string Raport { get { return GetType().Namespace + ".rap_ZesSpr04.rdlc"; } }

    DDane _dane;
    long _towar_id;
    string _opis;
    long _magazyn_id;
    long _rodzaj_id;
    long _typ_rej_id;
    long _handlowiec_id;
    
    /// <summary>
    /// Konstruktor z parametrami.
    /// </summary>
    /// <param name="okno">Wskaznik na obiekt, ktory inicjalizuje raport.</param>
    /// <param name="dane">Obiekt klasy <code>DDane</code> z definicja danych raportu.</param>
    /// <param name="towar_id">Identyfikator towaru.</param>
    /// <param name="opis">Opis.</param>
    /// <param name="magazyn_id">Identyfikator magazynu.</param>
    /// <param name="rodzaj_id">Identyfikator rodzaju.</param>
    /// <param name="typ_rej_id">Identyfikator typu rejestru.</param>
    /// <param name="handlowiec_id">Identyfikator handlowca.</param>
    /// <param name="filtry">Wiersz z opisem filtrow.</param>
    public WdrZesSpr04(Form okno, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id, long handlowiec_id, ds_dokspr.filtryRow filtry)
      : base(okno)
    {
      _dataSet = new ds_dokspr();
      _dane = dane;
      _towar_id = towar_id;
      _opis = opis;
      _magazyn_id = magazyn_id;
      _rodzaj_id = rodzaj_id;
      _typ_rej_id = typ_rej_id;
      _handlowiec_id = handlowiec_id;

      // A row of another table can't be added directly, so its values are copied; they must match
      // this filtry layout, and later edits to the source row are not seen.
      _dataSet.filtry.Rows.Add(filtry.ItemArray);
    }



    /// <summary>
    /// Przygotowuje wszystkie dane zwiazane z raportem.
    /// </summary>
    public override void PrepareRaport()
    {
      try
      {
        // Rows go into rZesSpr01; columns missing there are dropped.
        _okno.Cursor = Cursors.WaitCursor;
        (DataSet as ds_dokspr).rZesSpr01.Merge( SytaVo.SQL.DokSpr.rZesSpr04(App.SQLConnection, null,
         _dane
        ,_towar_id
      , _opis
      , _magazyn_id
      , _rodzaj_id
      , _typ_rej_id
      , _handlowiec_id
          ), false, MissingSchemaAction.Ignore);
        _dataSet.dane_naglowka.Adddane_naglowkaRow(App.Firma.Nazwa, PS_Usr.Nazwa);
        _okno.Cursor = Cursors.Default;
      }
      catch (Exception e)
      {
        // Restores the cursor and skips base.PrepareRaport, so a failed query leaves the report
        // unprepared.
        _okno.Cursor = Cursors.Default;
        MessageBox.Show( _okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + e.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      base.PrepareRaport();
    }
  }
}
