/*
 * Shows the stored picture of one product record in a tool window. Assigning Towar_id triggers
 * loading: the box is cleared, then for a positive id one row is fetched, its "foto" bytes are
 * decoded and a bitmap copy is displayed. Escape closes the window, and load errors are reported
 * through App.OnError.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using Biznes = miroTra.Controls;

namespace SytaVo.Towary
{
    public partial class frm_towar_foto : FormList
    {
        #region public's
        public frm_towar_foto()
        {
            InitializeComponent();
        }

        private long _towar_id = 0;
        public long Towar_id
        {
            get { return _towar_id; }
            // Every assignment reloads, even with an unchanged id.
            set { _towar_id = value; towar_load(); }
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void towar_load()
        {
            try
            {
                pcb_foto_set(null);
                // Ids of zero or below skip the query and leave the box cleared.
                if (Towar_id > 0)
                {
                    DataTable _dt;
                    _dt = SQL.Towar.pTowar_lst_foto(App.SQLConnection, null, this.Towar_id);
                    // Zero or several rows also leave the box empty.
                    if (_dt.Rows.Count == 1)
                    {
                        byte[] foto = _dt.Rows[0]["foto"] as byte[];
                        if (foto != null && foto.Length > 0)
                        {
                            using (MemoryStream memoryStream = new MemoryStream(foto))
                            {
                                System.Drawing.Image img = System.Drawing.Image.FromStream(memoryStream);

                                pcb_foto_set(img);
                            }
                        }
                    }
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania obrazu", ex);
            }
        }

        private void pcb_foto_set(System.Drawing.Image img)
        {
            if (img == null)
            {
                this.pcb_foto.Image = null;
                return;
            }
            // The copy detaches the shown image from the MemoryStream, which is disposed when the
            // using block ends, while an image from FromStream needs its stream kept open.
            System.Drawing.Bitmap obraz = new System.Drawing.Bitmap(img, img.Size);
            this.pcb_foto.Image = obraz;
        }
    }
}
