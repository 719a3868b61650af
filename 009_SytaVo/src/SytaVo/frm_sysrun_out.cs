using System.Data;
using System.Windows.Forms;

namespace SytaVo.Forms
{
    /// <summary>
    /// Wynik uruchomionej procedury lub wyliczenia (SysRun, szczegóły wyliczenia ZUS): tabela
    /// w siatce tylko do odczytu, pod tytułem podanym przez wywołującego.
    /// </summary>
    public class frm_sysrun_out : Controls.BaseForm
    {
        private readonly DataGridView dtg_lista;

        public frm_sysrun_out(DataTable dane, string tytul)
        {
            Text = tytul;
            dtg_lista = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                DataSource = dane
            };
            Controls.Add(dtg_lista);
        }
    }
}
