/*
 * Fills the v16_wsp table of a ds_vat7 dataset with the rows pDekVat_lst_wsp returns for one data
 * id, then labels every row with the declaration text given to the constructor. After that it runs
 * the base step. The report layout is loaded from rap_VAT_wsp.rdlc in this class's namespace.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pl.gov.eDeklaracje;
using miroTra.Classes;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.DekVAT
{
    public class WdrVAT_wsp : eBiznesRaport
    {
        private long _dane_id;
        public  override string Wersja
        {
            get { return "1"; }
        }
        public override string Raport
        {
            get { return GetType().Namespace + @".rap_VAT_wsp.rdlc" ; }
        }

        private string _deklaracja = "";

        public WdrVAT_wsp(Form okno, long dane_id, string deklaracja) : base(okno)
        {
            DataSet = new ds_vat7();
            _dane_id = dane_id;
            _deklaracja = deklaracja;
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                ((ds_vat7)DataSet).v16_wsp.Merge(SytaVo.SQL.DekVAT.pDekVat_lst_wsp(App.SQLConnection, _dane_id), false,
                                      MissingSchemaAction.Ignore);

                // The loader's result does not supply the declaration label, so every row gets it
                // here from the constructor argument.
                foreach (ds_vat7.v16_wspRow r in ((ds_vat7)DataSet).v16_wsp.Rows)
                    r.deklaracja = _deklaracja;

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, @"generowania raportu", ex);
                return;
            }

            
            base.PrepareRaport();
            _resource = true;
        }
    }
}
