/*
 * Lists the logged user's messages in a read-only, full-row-select grid that is filled once, when
 * the window is first shown.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Usr
{
    /// <summary>The logged user's messages (pUsrInfo_lst).</summary>
    public class frm_usr_info_lista : FormList
    {
        private readonly DataGridView dtg_lista = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public frm_usr_info_lista()
        {
            Text = "Wiadomości";
            Width = 700;
            Height = 450;
            Controls.Add(dtg_lista);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                // A failed read goes only to App.OnError and leaves the grid unbound. Nothing
                // reads the messages again after that.
                dtg_lista.DataSource = SytaVo.SQL.User.UsrInfo.pUsrInfo_lst(App.SQLConnection, null, 0, PS_Usr.UsrId);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }
    }
}
