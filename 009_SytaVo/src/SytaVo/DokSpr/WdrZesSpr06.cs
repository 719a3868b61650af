using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.DokSpr;

using Microsoft.Reporting.WinForms;

namespace SytaVo.DokSpr
{
  /// <summary>
  /// Report ZesSpr06: detail rows and a summary from one query, plus a filter description row. The
  /// filter properties only describe the filters on the printout; the query uses Dane and the
  /// constructor IDs.
  /// </summary>
  public class WdrZesSpr06 : eBiznesRaport
  {
    ds_dokspr _dataSet;
    /// <summary>
    /// Zbior danych.
    /// </summary>
    public override DataSet DataSet { get { return _dataSet; } set { if ( value is ds_dokspr) _dataSet = (ds_dokspr)value; } }

    /// <summary>
    /// Nazwa pliku z raportem.
    /// </summary>
    public override string Raport { get { return GetType().Namespace + ".rap_ZesSpr06.rdlc"; } }

    /// <summary>
    /// Created empty here; the query reads it as it stands when PrepareRaport runs.
    /// </summary>
    DDane _dane;
    public DDane Dane { get { return _dane; } }

    long _towar_id;
    string _opis;
    long _magazyn_id;
    long _rodzaj_id;
    long _typ_rej_id;

    //--
    // filtry:
    /// <summary>Rodza</summary>
    public string rodzaj { get; set; }
    /// <summary>Okres podatkowy doch</summary>
    public string okres_pod_doch { get; set; }
    /// <summary>Okres podatkowy vat</summary>
    public string okres_pod_vat { get; set; }
    /// <summary>Typ paragon</summary>
    public short paragon { get; set; }
    /// <summary>Typ korekta</summary>
    public short korekta { get; set; }
    /// <summary>Typ zaliczka</summary>
    public short zaliczka { get; set; }
    /// <summary>Typ faktura</summary>
    public short faktura { get; set; }
    /// <summary>Skorygowany</summary>
    public short skorygowany { get; set; }
    /// <summary>Zafiskalizowany</summary>
    public short zafiskalizowany { get; set; }
    /// <summary>Towar</summary>
    public string towar { get; set; }
    /// <summary>Towar grupa</summary>
    public string towar_rodzaj { get; set; }
    /// <summary>Wszystkie magazyny</summary>
    public string magazyn { get; set; }
    /// <summary>Wszystkie s</summary>
    public string typ_vat { get; set; }
    /// <summary>Wszystkie</summary>
    public string rejestr_vat { get; set; }
    /// <summary>Data sprzedaÅ¼y od</summary>
    public DateTime data_sp_od { get; set; }
    /// <summary>Data sprzedaÅ¼y do</summary>
    public DateTime data_sp_do { get; set; }
    /// <summary>Data ksiÄ™gowa od</summary>
    public DateTime data_ks_od { get; set; }
    /// <summary>Data ksiÄ™gowa do</summary>
    public DateTime data_ks_do { get; set; }
    /// <summary>Data wystawienia od</summary>
    public DateTime data_wys_od { get; set; }
    /// <summary>Data wystawienia do</summary>
    public DateTime data_wys_do { get; set; }
    /// <summary>Data pÅ‚atnoÅ›ci od</summary>
    public DateTime data_pl_od { get; set; }
    /// <summary>Data pÅ‚atnoÅ›ci do</summary>
    public DateTime data_pl_do { get; set; }
    /// <summary>Zmieniane</summary>
    public string zmiana { get; set; }
    /// <summary>Dokumet powyẑej 9 tys euro</summary>
    public CheckState dok_pow { get; set; }

    /// <summary>
    /// Konstruktor z parametrami.
    /// </summary>
    /// <param name="okno">Wskaznik na obiekt, ktory inicjalizuje raport.</param>
    /// <param name="towar_id">Identyfikator towaru.</param>
    /// <param name="opis">Opis.</param>
    /// <param name="magazyn_id">Identyfikator magazynu.</param>
    /// <param name="rodzaj_id">Identyfikator rodzaju.</param>
    /// <param name="typ_rej_id">Identyfikator typu rejestru.</param>
    public WdrZesSpr06( Form okno
      , long towar_id
      , string opis
      , long magazyn_id
      , long rodzaj_id
      , long typ_rej_id
      ) : base( okno)
    {
      _dataSet = new ds_dokspr();
      _dane = new DDane();
      _towar_id = towar_id;
      _opis = opis;
      _magazyn_id = magazyn_id;
      _rodzaj_id = rodzaj_id;
      _typ_rej_id = typ_rej_id;
    }

    /// <summary>
    /// Przygotowuje wszystkie dane zwiazane z raportem.
    /// </summary>
    public override void PrepareRaport()
    {
      try
      {
        string dok_pow = "";
        // Indeterminate leaves dok_pow empty, Checked gives "TAK", Unchecked "NIE".
        if (this.dok_pow != CheckState.Indeterminate)
            dok_pow = this.dok_pow == CheckState.Checked ? "TAK" : "NIE";
        _okno.Cursor = Cursors.WaitCursor;
        // The result must hold at least two tables: the first goes to rZesSpr06, the second to
        // rZesSpr06_podsumowanie. With fewer, Tables[1] throws and the catch below reports it.
        // Columns absent from the target tables are dropped.
        DataSet data =  SytaVo.SQL.DokSpr.rZesSpr06(App.SQLConnection, null,
         _dane
        ,_towar_id
      , _opis
      , _magazyn_id
      , _rodzaj_id
      , _typ_rej_id
          );
        (DataSet as ds_dokspr).rZesSpr06.Merge( data.Tables[0], false, MissingSchemaAction.Ignore);
        (DataSet as ds_dokspr).rZesSpr06_podsumowanie.Merge( data.Tables[1], false, MissingSchemaAction.Ignore);

        // Arguments are positional and must match the filtry column order; "" fills the twelfth
        // column. Repeated calls add further filtry rows.
        _dataSet.filtry.AddfiltryRow( rodzaj, okres_pod_doch, okres_pod_vat, paragon, korekta, zaliczka, faktura, skorygowany, zafiskalizowany, towar, towar_rodzaj, "", magazyn, typ_vat, rejestr_vat, data_sp_od, data_sp_do, data_ks_od, data_ks_do, data_wys_od, data_wys_do, data_pl_od, data_pl_do, zmiana, dok_pow);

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
