/*
 * Builds the "Dekret" report. The constructor packs its ids and sort settings into one DDaneDod
 * entry, and PrepareRaport fills a typed dataset through rFinDekret before handing over to the
 * base class.
 */
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Classes;

namespace SytaVo.Items.Forms
{
    public class WdrDekret : Controls.RaportBase
    {
        public override string Nazwa { get { return "Dekret"; } }
        public override string Wersja { get { return "0"; } }
        public override string Raport
        {
            // Resolves to "SytaVo.Items.Forms.rap_dekret.rdlc", so the report definition name
            // follows this class's namespace.
            get { return GetType().Namespace + ".rap_dekret.rdlc"; }
        }
        private SQL.Typy.DDaneDod _dane = new DDaneDod();

        public WdrDekret(Form okno, long obiekt_id, long doknag_id, long dokpoz_id, long operacja_id, string sort, string sort_asc)
            : base(okno)
        {
            _dane.Add(new DDaneDod.Poz(obiekt_id, sort) { Dane2 = doknag_id, Dane3 = dokpoz_id, Dane4 = operacja_id, Opis2 = sort_asc });
        }


        public override void PrepareRaport()
        {
            ds_dekret ds = new ds_dekret();
            DataSet = ds;
            SQL.Finanse.FinDekret.rFinDekret(App.SQLConnection, null, _dane, ds);
            base.PrepareRaport();
        }

    }
}
