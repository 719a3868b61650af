using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Usr
{
    /// <summary>
    /// The small window of the logged user's unread messages that the main window keeps in its
    /// corner; the main window hands in and refreshes the rows.
    /// </summary>
    public class frm_usr_info_lista_small : FormList
    {
        private readonly DataGridView dtg_lista = FormListaSiatka.Siatka();

        public frm_usr_info_lista_small(DataTable datasource)
        {
            Text = "Wiadomości";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Width = 320;
            Height = 180;
            Controls.Add(dtg_lista);
            Datasource = datasource;
        }

        public DataTable Datasource
        {
            get { return dtg_lista.DataSource as DataTable; }
            set { dtg_lista.DataSource = value; FormListaSiatka.Ukryj(dtg_lista); }
        }
    }
}
