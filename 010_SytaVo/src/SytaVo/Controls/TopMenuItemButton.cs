/*
 * A button that, when clicked, calls whatever delegate is stored in its Click property instead of
 * running the base click handling.
 */
using System;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    public class TopMenuItemButton : Button
    {
        protected override void OnClick(EventArgs e)
        {
            if (Click != null) Click(this, e);
        }

        public EventHandler Click { get; set; }
    }
}
