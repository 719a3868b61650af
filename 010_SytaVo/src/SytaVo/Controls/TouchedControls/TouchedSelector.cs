/*
 * Keeps a scrollable row of TouchedPanel items both in Items and in Controls. A click or double
 * click on a panel goes through Wybierz, which makes that panel CurentItem with a 3D border and
 * takes the border off the panel chosen before.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SytaVo.Controls.TouchedControls
{
    /// <summary>
    /// A strip of touched panels to pick one from: a click makes a panel the current item, a
    /// double click also raises ItemDoubleClick.
    /// </summary>
    public class TouchedSelector : FlowLayoutPanel
    {
        public List<TouchedPanel> Items { get; private set; }
        public TouchedPanel CurentItem { get; private set; }
        public event EventHandler ItemDoubleClick;

        public TouchedSelector()
        {
            Items = new List<TouchedPanel>();
            AutoScroll = true;
        }

        public void Clear()
        {
            // Disposing each panel also takes it out of Controls. Clearing Items afterwards and
            // resetting CurentItem leaves no reference to the disposed panels.
            foreach (TouchedPanel p in Items)
                p.Dispose();
            Items.Clear();
            CurentItem = null;
        }

        public void Add(TouchedPanel p)
        {
            Items.Add(p);
            Controls.Add(p);
            p.Click += (s, e) => Wybierz(p);
            // The panel is selected before ItemDoubleClick is raised, with the panel as sender, so
            // handlers can already read CurentItem.
            p.DoubleClick += (s, e) =>
            {
                Wybierz(p);
                if (ItemDoubleClick != null)
                    ItemDoubleClick(p, e);
            };
        }

        private void Wybierz(TouchedPanel p)
        {
            if (CurentItem != null)
                CurentItem.BorderStyle = BorderStyle.None;
            CurentItem = p;
            p.BorderStyle = BorderStyle.Fixed3D;
        }
    }
}
