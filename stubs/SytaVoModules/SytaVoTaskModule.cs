// Stand-in for the task module SytaVoTaskModule (the maker's plug-in module assembly: not in these
// files, served by no registry). Only what the program's TaskModuleHelper calls: the task picker,
// which here takes the task's number, and the task it gives (the program's SytaVo.SQL.TaskPoz
// joins the document to it).
using System.Windows.Forms;

namespace SytaVoTaskModule.SQL.Tasks
{
    public class Task
    {
        public long Task_id { get; set; }
    }
}

namespace SytaVoTaskModule.Forms
{
    public class frm_task_select : Form
    {
        private readonly NumericUpDown num_task_id = new NumericUpDown { Maximum = long.MaxValue, Dock = DockStyle.Top };
        public SQL.Tasks.Task SelectedItem { get; private set; }

        public frm_task_select(long selected_task_id, long kontrahent_id, string filtr)
        {
            Text = "Wybór zadania";
            Height = 130;
            num_task_id.Value = selected_task_id;
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                SelectedItem = new SQL.Tasks.Task { Task_id = (long)num_task_id.Value };
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(num_task_id);
            Controls.Add(ok);
        }
    }
}
