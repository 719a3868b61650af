/*
 * Builds a report from a stored query with a single fixed layout. The caller passes the ids and
 * description that become query parameters, sets the filter-description properties, then calls
 * PrepareRaport. PrepareRaport runs the query without asking the user anything, merges the first
 * result table into the typed data set, and records the filter values as one filtry row. Only
 * after that does it call the base class. On any exception it shows the message and returns before
 * that call.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using App = SytaVo.App;
using DataBase = SytaVo.SQL;
using Typy = SytaVo.SQL.Typy;

namespace SytaVo.DokSpr
{
  public class WdrZesSpr09 : eBiznesRaport
  {
    ds_dokspr _dataSet;

    public override DataSet DataSet
    {
      get { return _dataSet; }
      // A value of another type, or null, is ignored here, so the field created in the constructor
      // stays non-null.
      set { if (value is ds_dokspr) _dataSet = (ds_dokspr)value; }
    }

    Typy.DDane _dane;

    public override string Raport
    {
      // For this class the name resolves to SytaVo.DokSpr.rap_ZesSpr09.rdlc.
      get { return this.GetType().Namespace + ".rap_ZesSpr09.rdlc"; }
    }

    public Typy.DDane Dane
    {
      get { return _dane; }
    }

    /// <summary>
    /// This and the following properties up to dok_pow do not reach the query; they are only copied
    /// into the filtry row.
    /// </summary>
    public string rodzaj
    {
      get;
      set;
    }
    public string okres_pod_doch
    {
      get;
      set;
    }
    public string okres_pod_vat
    {
      get;
      set;
    }
    public short paragon
    {
      get;
      set;
    }
    public short korekta
    {
      get;
      set;
    }
    public short zaliczka
    {
      get;
      set;
    }
    public short faktura
    {
      get;
      set;
    }
    public short skorygowany
    {
      get;
      set;
    }
    public short zafiskalizowany
    {
      get;
      set;
    }
    public string towar
    {
      get;
      set;
    }
    public string towar_rodzaj
    {
      get;
      set;
    }
    public string magazyn
    {
      get;
      set;
    }
    public string typ_vat
    {
      get;
      set;
    }
    public string rejestr_vat
    {
      get;
      set;
    }
    public DateTime data_sp_od
    {
      get;
      set;
    }
    public DateTime data_sp_do
    {
      get;
      set;
    }
    public DateTime data_ks_od
    {
      get;
      set;
    }
    public DateTime data_ks_do
    {
      get;
      set;
    }
    public DateTime data_wys_od
    {
      get;
      set;
    }
    public DateTime data_wys_do
    {
      get;
      set;
    }
    public DateTime data_pl_od
    {
      get;
      set;
    }
    public DateTime data_pl_do
    {
      get;
      set;
    }
    public string zmiana
    {
      get;
      set;
    }
    public CheckState dok_pow
    {
      get;
      set;
    }

    long _towar_id;
    string _opis;
    long _magazyn_id;
    long _rodzaj_id, _typ_rej_id;

    /// <summary>
    /// The ids and description are stored for the query that PrepareRaport runs.
    /// </summary>
    public WdrZesSpr09(Form okno, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id)
      : base(okno)
    {
      _dataSet = new ds_dokspr();
      _dane = new Typy.DDane();
      _towar_id = towar_id;
      _opis = opis;
      _magazyn_id = magazyn_id;
      _rodzaj_id = rodzaj_id;
      _typ_rej_id = typ_rej_id;
    }

    public WdrZesSpr09(Form okno, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id, bool czy_grupa)
      : base(okno)
    {
      _dataSet = new ds_dokspr();
      _dane = new Typy.DDane();
      _towar_id = towar_id;
      _opis = opis;
      _magazyn_id = magazyn_id;
      _rodzaj_id = rodzaj_id;
      _typ_rej_id = typ_rej_id;
    }

    public override void PrepareRaport()
    {
      try
      {
        string _powiazany = "";
        // Tri-state mapping: Checked gives TAK, Unchecked gives NIE, and Indeterminate leaves the
        // filtry field as an empty string.
        if (dok_pow != CheckState.Indeterminate)
        {
          if (dok_pow == CheckState.Checked) _powiazany = "TAK";
          else _powiazany = "NIE";
        }

        // The wait cursor is reset on both the success path and the exception path.
        _okno.Cursor = Cursors.WaitCursor;
        // Only the first returned table is used. With MissingSchemaAction.Ignore, columns the
        // typed table lacks are dropped, so the report sees only its declared columns.
        DataSet dsSelect = DataBase.DokSpr.rZesSpr09(App.SQLConnection, null, _dane, _towar_id, _opis, _magazyn_id, _rodzaj_id, _typ_rej_id);
        (DataSet as ds_dokspr).rZesSpr07.Merge(dsSelect.Tables[0], false, MissingSchemaAction.Ignore);
        // Each call adds one row, and the empty string fills the slot between towar_rodzaj and
        // magazyn.
        _dataSet.filtry.AddfiltryRow(rodzaj, okres_pod_doch, okres_pod_vat,
                                     paragon, korekta, zaliczka, faktura, skorygowany, zafiskalizowany,
                                     towar, towar_rodzaj, "", magazyn, typ_vat, rejestr_vat,
                                     data_sp_od, data_sp_do,
                                     data_ks_od, data_ks_do,
                                     data_wys_od, data_wys_do,
                                     data_pl_od, data_pl_do, zmiana, _powiazany);
        _okno.Cursor = Cursors.Default;
      }
      catch (Exception ex)
      {
        _okno.Cursor = Cursors.Default;
        MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Returning here skips base.PrepareRaport, so a failed query, merge or row insert never
        // reaches the base preparation.
        return;
      }
      base.PrepareRaport();
    }
  }
}
