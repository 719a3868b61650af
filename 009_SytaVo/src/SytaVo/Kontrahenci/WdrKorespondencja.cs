/*
 * Builds the correspondence report from a ds_korespondencja dataset that the caller supplies
 * already filled. PrepareRaport loads no data itself; it only toggles the cursor and then calls
 * the base implementation.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;
namespace SytaVo.Kontrahenci
{
    public class WdrKorespondencja : eBiznesRaport 
    {
        public override string Nazwa { get { return "Korespondencja"; } }
        public override string Raport { get { return this.GetType().Namespace + ".rap_korespondencja.rdlc"; } }
        public override string Wersja { get { return "1"; } }

        /// <summary>
        /// The caller's dataset becomes the report source as-is, so it must hold the data before
        /// PrepareRaport runs.
        /// </summary>
        public WdrKorespondencja(Form okno, ds_korespondencja ds)
            : base(okno)
        {   DataSet = ds;
        }

        #region Raport::BindingSource
        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;


                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania raportu", ex);
                return;
            }
            //modul wykonany
            base.PrepareRaport();
        }
        #endregion
    }
}
