/*
 * A button that shows one attached file: a thumbnail from PlikObraz, a shortened name, and a
 * balloon tooltip with the full name while the mouse hovers. Open, CopyToClipboard and SaveAs act
 * on the wrapped SQL.ObiektPlik, using its path (Plik) and, where present, its in-memory bytes
 * (Dane), and they report failures through App.OnError.
 */
using System;
using System.Windows.Forms;
using SQLS = SytaVo.SQL;
using System.IO;
using SytaVo.Pliki;

namespace SytaVo.Controls
{
    /// <exclude/>
    public class ObiektPlikButton : Button
    {
        private ToolTip tooltip;
        private const Int32 defaultHeight = 50;
        private const Int32 defaultWidth = 50;

        private SQLS.ObiektPlik _obiektPlik;
        /// <exclude/>
        public SQLS.ObiektPlik ObiektPlik { get { return this._obiektPlik; } }

        /// <exclude/>
        public ObiektPlikButton(Int32 width, Int32 height, SQLS.ObiektPlik plik_)
        {
            this.Size = new System.Drawing.Size(width, height);
            this.Image = PlikObraz.GetImage(width, height, plik_.Plik);
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // Names longer than 9 characters keep their first 7 characters plus " ...": a
            // 12-character name becomes 11 characters, and a 9-character name is shown whole.
            if (plik_.Nazwa.Length > 9)
                this.Text = plik_.Nazwa.Substring(0, 7) + " ...";
            else
                this.Text = plik_.Nazwa;

            this.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            this._obiektPlik = plik_;

            this.setTooltip();
        }

        private void setTooltip()
        {
            if (tooltip == null)
                tooltip = new ToolTip();

            // Delays in milliseconds: the balloon shows 250 ms after hovering and hides after 2
            // seconds.
            tooltip.AutoPopDelay = 2000;
            tooltip.ReshowDelay = 250;
            tooltip.InitialDelay = 250;
            tooltip.IsBalloon = true;
        }

        /// <exclude/>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Each hover disposes an active tooltip and creates a new one, shown at the cursor
            // position in client coordinates, moved 1 pixel down and right.
            if (tooltip != null && tooltip.Active) tooltip.Dispose();
            tooltip = new ToolTip();
            System.Drawing.Point pos = System.Windows.Forms.Control.MousePosition;
            pos = this.PointToClient(pos);
            pos.Offset(1, 1);
            tooltip.Show(this._obiektPlik.Nazwa, this, pos);
        }
        /// <exclude/>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Dispose and null make the next hover start with a fresh tooltip.
            if (this.tooltip != null  && tooltip.Active)
            {
                this.tooltip.Dispose();
                this.tooltip = null;
            }
        }

        /// <summary>
        /// Metoda służąca do otwierania plików
        /// </summary>
        public void Open() 
        {
            // Passes the owning form, the path and the byte array together; opening itself is done
            // by ObiektPlik.Open.
            miroTra.Classes.ObiektPlik.Open(FindForm(), _obiektPlik.Plik, _obiektPlik.Dane); 
        }
        
        /// <summary>
        /// Metoda służąca do kopiowania plików do schowka systemowego
        /// </summary>
        public void CopyToClipboard()
        {
            try
            {
                // Puts the path on the clipboard as a file-drop list, so a paste in a file manager
                // copies the file; the bytes in Dane are not used here.
                Clipboard.SetFileDropList(new System.Collections.Specialized.StringCollection() { this._obiektPlik.Plik });
            }
            catch (Exception ex)
            {
                App.OnError(this.FindForm(), "kopiowania do schowka", ex);
            }
        }

        /// <summary>
        /// Metoda wykorzystywana do pobrania plików na dysk
        /// </summary>
        public void SaveAs()
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.FileName = Path.GetFileName(this._obiektPlik.Plik);
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Non-empty in-memory bytes are written directly; otherwise the file at
                        // Plik is copied, overwriting the chosen target. The wait cursor is reset
                        // on both paths and in the catch.
                        if (_obiektPlik.Dane != null && _obiektPlik.Dane.Length != 0)
                        {
                            File.WriteAllBytes(sfd.FileName, _obiektPlik.Dane);
                        }
                        else
                        {
                            File.Copy(_obiektPlik.Plik, sfd.FileName, true);
                        }
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this.FindForm(), "zapisu pliku ", ex);
            }
        }
    }
}
