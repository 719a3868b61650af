/*
 * Builds one of three stocktaking reports for a single inventory record. The RaportType given to
 * the constructor picks the RDLC template. PrepareRaport first asks the user for a sort order in a
 * dialog, then fills the typed dataset with the matching SQL.MagInw query before handing over to
 * the base report. _sort also works as a readiness flag: it stays -1 until the dialog is
 * confirmed, and IsReadyToShow refuses to show the report while it is negative.
 */
using System;
using SytaVo.SQL;
using SytaVo.DokMag;
using System.Windows.Forms;
using ZenriBex;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace SytaVo.DokMag
{
    public class WdrDokMagInw : eBiznesRaport
    {
        /// <summary>
        /// The two sheet variants run the same query and differ only by one boolean argument;
        /// Rozliczenie uses a separate query.
        /// </summary>
        public enum RaportType { Arkusz = 0, ArkuszWartosciowo = 1, Rozliczenie = 2 }

        private ds_dokMagInw _dataSet;
        public long _maginw_id;
        private long _wycena_id;
        private bool _czy_partia;
        /// <summary>
        /// -1 means no sort order has been chosen yet; IsReadyToShow checks for this.
        /// </summary>
        private short _sort = -1;
        private RaportType _typ;

        public override string Nazwa { get { return "Lista"; } }
        /// <summary>
        /// A value of any other type, including null, is silently ignored and the current dataset
        /// is kept.
        /// </summary>
        public override DataSet DataSet { get { return _dataSet; } set { if (value is ds_dokMagInw) _dataSet = (ds_dokMagInw)value; } }
        public override string Wersja { get { return "0"; } }

        public WdrDokMagInw(Form okno, long maginw_id, long wycena_id, bool czy_partia, RaportType typ)
            : base(okno)
        {
            _dataSet = new ds_dokMagInw();
            _maginw_id = maginw_id;
            _wycena_id = wycena_id;
            _czy_partia = czy_partia;
            _typ = typ;
        }

        public override string Raport
        {
            get
            {
                switch (this._typ)
                {
                    case RaportType.Arkusz:
                        return this.GetType().Namespace + ".rap_mag_inw_arkusz.rdlc";

                    case RaportType.ArkuszWartosciowo:
                        return this.GetType().Namespace + ".rap_mag_inw_arkusz_wrt.rdlc";

                    case RaportType.Rozliczenie:
                        return this.GetType().Namespace + ".rap_mag_inw_rozlicz.rdlc";

                    // Reached only for a value outside the three named members, for example an
                    // integer 3 cast to RaportType.
                    default:
                        throw new Exception("Niprawisłowy typ raportu.");
                }
            }
        }

        public override void PrepareRaport()
        {
            try
            {

                bool czySpisDruk = false;

                // The constructor flag is true only for Arkusz. Closing the dialog with anything
                // but OK returns before any query runs and before base.PrepareRaport, so _sort
                // keeps its previous value.
                using (frm_wdr_sort FrmSort = new frm_wdr_sort(_typ == RaportType.Arkusz))
                {
                    if (FrmSort.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    _sort = (short)FrmSort.Sort;
                    czySpisDruk = FrmSort.CzySpisDruk;

                }

                _okno.Cursor = Cursors.WaitCursor;

                switch (this._typ)
                {
                    case RaportType.Arkusz:
                        // Arkusz and ArkuszWartosciowo call the same procedure; the sixth argument
                        // is true here and false for the value-based sheet below.
                        SQL.MagInw.rMagInwArkusz(App.SQLConnection, null, _maginw_id, _wycena_id, _czy_partia, true, czySpisDruk, _sort, this.DataSet);
                        break;

                    case RaportType.ArkuszWartosciowo:
                        SQL.MagInw.rMagInwArkusz(App.SQLConnection, null, _maginw_id, _wycena_id, _czy_partia, false, czySpisDruk, _sort, this.DataSet);
                        break;

                    case RaportType.Rozliczenie:
                        SQL.MagInw.rMagInwRozl(App.SQLConnection, null, _maginw_id, _wycena_id, _czy_partia, _sort, this.DataSet);
                        break;
                }

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On failure the cursor is restored, the message is shown with Nazwa as the
                // caption, and base.PrepareRaport is skipped.
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            base.PrepareRaport();
        }

        public override bool IsReadyToShow()
        {

            if (!base.IsReadyToShow())
            {
                return false;
            }

            // A negative value means the sort dialog was never confirmed. For example, after a
            // cancelled first call _sort is still -1.
            if (_sort < 0)
            {
                return false;
            }

            return true;
        }

    }
}
