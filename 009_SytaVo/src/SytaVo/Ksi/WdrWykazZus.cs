/*
 * Builds the ZUS contributions table report: the constructor copies the caller's rows into a typed
 * dataset, callers set the string filter properties, and PrepareRaport stores them as a filter row
 * before handing off to the base preparation. The report definition name is built from this
 * class's namespace.
 */
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Reporting.WinForms;

namespace  SytaVo.Ksi
{
  public class WdrWykazZus : eBiznesRaport
  {
    #region Zmienne

    private ds_zus _dataSet = null;
    private string rok = "";
    private string msc = "";
    private string podatnik = "";
    private string okres = "";
    private string przedzial = "";

    #endregion Zmienne

    #region Właściwości

    public override string Nazwa
    {
      get { return "Tabela składek ZUS"; }
    }

    public override string Wersja
    {
      get { return "0"; }
    }

    public override string Raport
    {
      get
      {
        return this.GetType().Namespace + ".rap_wykaz_zus.rdlc";
      }
    }

    public override DataSet DataSet
    {
      get
      {
        return _dataSet; ;
      }
      // Values that are not ds_zus are silently ignored, so the previous dataset stays in place.
      set { if (value is ds_zus) _dataSet = (ds_zus)value; }
    }

    public string Rok
    {
      get { return rok; }
      set { rok = value; }
    }

    public string Msc
    {
      get { return msc; }
      set { msc = value; }
    }

    public string Podatnik
    {
      get { return podatnik; }
      set { podatnik = value; }
    }

    public string Okres
    {
      get { return okres; }
      set { okres = value; }
    }

    public string Przedzial
    {
      get { return przedzial; }
      set { przedzial = value; }
    }

    #endregion Właściwośc

    #region Konstruktory

    public WdrWykazZus(Form okno, DataTable dt)
      : base(okno)
    {
      ds_zus dszus = new ds_zus();
      _dataSet = dszus;
      foreach (DataRow dr in dt.Rows)
      {
        // ImportRow copies each row into the dataset's own table, leaving the caller's table
        // unchanged.
        dszus.dane.ImportRow(dr);
      }
    }

    #endregion Konstruktory

    #region Publiczne

    public override void PrepareRaport()
    {
      DataSet = _dataSet;
      // Filter properties must be set before this call; each call adds another filter row, so
      // preparing twice leaves two.
      _dataSet.filtry.AddfiltryRow(rok, msc, podatnik, okres, przedzial); 
      _okno.Cursor = Cursors.Default;
      base.PrepareRaport();
    }



    public override void Show()
    {
      base.Show();
    }

    #endregion Publiczne    
  }
}
