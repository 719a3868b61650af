using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.ObjectModel;

namespace SytaVo.Controls {
    /// <summary>
    /// Kontrolka tooltip z tytułem i kropek
    /// </summary>
    public class TitledTooltip : ToolTip {
        /// <summary>
        /// Reprezentuje właściwość typu Items dla <see cref="TitledTooltip"/>
        /// </summary>
        public Collection<Item> Items { get; private set; }

        /// <summary>
        /// Titles are bold and texts regular, both from the system icon-title font. Popup and Draw
        /// must measure with the same fonts, or the drawn text will not fit the size that was
        /// computed.
        /// </summary>
        private Font _titleFont = new Font(SystemFonts.IconTitleFont, FontStyle.Bold),
                     _textFont = new Font(SystemFonts.IconTitleFont, FontStyle.Regular);
        /// <summary>
        /// Konstruktor kontrolki
        /// </summary>
        public TitledTooltip() {
            // OwnerDraw is required for the Draw handler to run. Without it the base tooltip would
            // draw only its own text, which is the placeholder ".".
            this.OwnerDraw = true;
            this.Items = new Collection<Item>();
            this.Draw += new DrawToolTipEventHandler(this.TitledTooltip_Draw);
            this.Popup += new PopupEventHandler(this.TitledTooltip_Popup);
        }
        /// <summary>
        /// Konstruktor kontrolki
        /// </summary>
        /// <param name="cont"> Instancja objektu z System.Windows.Forms </param>
        public TitledTooltip(System.ComponentModel.IContainer cont) : base(cont) {
            // Same setup as the parameterless constructor; the container disposes this tooltip
            // together with its other components.
            this.OwnerDraw = true;
            this.Items = new Collection<Item>();
            this.Draw += new DrawToolTipEventHandler(this.TitledTooltip_Draw);
            this.Popup += new PopupEventHandler(this.TitledTooltip_Popup);
        }

        /// <summary>
        /// The inherited text-only Show overloads are hidden, and marked obsolete with error set to
        /// true, so callers get a compile error and must pass items.
        /// </summary>
        [Obsolete("", true)]
        new public void Show(string text, IWin32Window window) {
        }
        [Obsolete("", true)]
        new public void Show(string text, IWin32Window window, int duration) {
        }
        [Obsolete("", true)]
        new public void Show(string text, IWin32Window window, Point point) {
        }
        [Obsolete("", true)]
        new public void Show(string text, IWin32Window window, int x, int y) {
        }
        [Obsolete("", true)]
        new public void Show(string text, IWin32Window window, Point point, int duration) {
        }
        [Obsolete("", true)]
        new public void Show(string text, IWin32Window window, int x, int y, int duration) {
        }
        /// <summary>
        /// Częsciowe definuje metode <see cref="ToolTip.Show(string,IWin32Window,int,int,int)"/>
        /// </summary>
        /// <param name="items"> Instancja obiektu referencyjnego </param>
        /// <param name="window"> Instancja obiektu referencyjnego </param>
        /// <param name="point"> Instancja obiektu referencyjnego </param>
        /// <param name="duration"> Wypluone wyliczenie </param>
        public void Show(IList<Item> items, IWin32Window window, Point point, int duration) {
            // Items are copied into a new collection, so later changes to the caller's list do not
            // affect the tooltip that is shown.
            this.Items = new Collection<Item>(items);
            // The base tooltip will not appear for empty text, so "." is passed. That text is
            // never drawn, because Draw paints only Items.
            base.Show(".", window, point, duration);
        }
        /// <param name="items"> Instancja obiektu referencyjnego </param>
        /// <param name="window"> Instancja obiektu referencyjnego </param>
        /// <param name="x"> Wypluone wyliczenie </param>
        /// <param name="y"> Wypluone wyliczenie </param>
        /// <param name="duration"> Wypluone wyliczenie </param>
        public void Show(IList<Item> items, IWin32Window window, int x, int y, int duration) {
            this.Items = new Collection<Item>(items);
            base.Show(".", window, x, y, duration);
        }

        /// <summary>
        /// Metoda wywłoływana w momencie rozwijania kontrolki <see cref="TitledTooltip"/>
        /// </summary>
        /// <param name="sender"> Instancja obiektu referencyjnego pobrana z osldużenia System</param>
        /// <param name="e"> Instancja obiektu referencyjnego pobrana z osldużenia System.Windows.Forms </param>
        /// <seealso cref="ToolTip.Popup"/>
        private void TitledTooltip_Popup(object sender, PopupEventArgs e) {
            // Height starts at 5 for the top margin. Each title and text then adds its height plus
            // 5. For example, one item with lines 13 px high gives 5 + 18 + 18 = 41.
            Int32 width = 0,
                  height = 5;
            SizeF sizef = SizeF.Empty;

            // Measuring uses the associated control's graphics, so the sizes come from that
            // control's device context.
            Graphics g = e.AssociatedControl.CreateGraphics();

            foreach (Item item in this.Items) {
                sizef = g.MeasureString(item.Title, this._titleFont);
                if (width < sizef.Width) width = (Int32)sizef.Width;
                height += (Int32)sizef.Height + 5;

                sizef = g.MeasureString(item.Text, this._textFont);
                if (width < sizef.Width) width = (Int32)sizef.Width;
                height += (Int32)sizef.Height + 5;
            }

            // The width is the widest title or text, with no side margin added. With no items the
            // size is 0 by 5.
            e.ToolTipSize = new Size(width, height);
        }
        /// <summary>
        /// Metoda wywłoływana w momencie malowania kontrolki <see cref="TitledTooltip"/>
        /// </summary>
        /// <param name="sender"> Instancja obiektu referencyjnego pobrana z osldużenia System</param>
        /// <param name="e"> Instancja obiektu referencyjnego pobrana z osldużenia System.Windows.Forms </param>
        /// <seealso cref="ToolTip.Draw"/>
        private void TitledTooltip_Draw(object sender, DrawToolTipEventArgs e) {
            e.DrawBackground();
            e.DrawBorder();

            Int32 top = 5;
            SizeF sizef = SizeF.Empty;

            // The layout must match Popup exactly: start at 5, and add each line's height plus 5.
            foreach (Item item in this.Items) {
                sizef = e.Graphics.MeasureString(item.Title, this._titleFont);
                using (SolidBrush brush = new SolidBrush(this.ForeColor)) {
                    // Titles are centred across the bounds, while texts are drawn from the left
                    // edge.
                    e.Graphics.DrawString(item.Title, this._titleFont, brush, (e.Bounds.Width - (Int32)sizef.Width) / 2, top);
                }
                top += (Int32)sizef.Height + 5;

                sizef = e.Graphics.MeasureString(item.Text, this._textFont);
                using (SolidBrush brush = new SolidBrush(this.ForeColor)) {
                    e.Graphics.DrawString(item.Text, this._textFont, brush, e.Bounds.Left, top);
                }
                top += (Int32)sizef.Height + 5;
            }
        }
        /// <summary>
        /// Reprezentuje wstawiony hint dla klasy <see cref="TitledTooltip"/>
        /// </summary>
        public class Item {
            /// <summary>
            /// Reprezentuje właściwość typu Title dla <see cref="TitledTooltip.Item"/>
            /// </summary>
            /// <value> Nieokreslony typu string </value>
            public string Title { get; set; }
            /// <summary>
            /// Reprezentuje właściwość typu Text dla <see cref="TitledTooltip.Item"/>
            /// </summary>
            /// <value> Nieokreslony typu string </value>
            public string Text { get; set; }
        }
    }
}
