/*
 * Lets other forms link a document to a task of the task module. CreateAddToTaskToolStripItem
 * gives a menu entry that opens the task picker through ShowTaskSelector. When a task is chosen,
 * it calls AddToTask with the form's document type and the document id. The picker is not modal:
 * its result arrives later through FormClosed, and TaskItemWrapper carries only the chosen task's
 * id back.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Modules;
using SytaVo.SQL;
using SytaVoTaskModule.Forms;
using SytaVoTaskModule.SQL.Tasks;

namespace SytaVo.ModuleHelpers.Task
{
    public class TaskEventArgs : EventArgs
    {
        public TaskItemWrapper Task { get; set; }

        public TaskEventArgs(TaskItemWrapper task)
        {
            Task = task;
        }
    }

    public delegate void TaskEventHandler(object sender, TaskEventArgs e);

    //klasa ma zrobić abstrakcje na typie Task z assembly SytaVoTaskModule (żeby nie eksponować private modułów)
    //w występujące w glownym assembly
    public class TaskItemWrapper
    {
        public Int64 Task_id { get; private set; }

        public TaskItemWrapper(SytaVoTaskModule.SQL.Tasks.Task task)
        {
            Task_id = task.Task_id;
        }
    }

    public class TaskModuleHelper
    {
        public static bool IsTaskModuleLoaded
        {
            get
            {
                foreach (var modul in App.Moduls.Values)
                {
                    if (modul.IDN == ModuleID.M_TASK) return true;
                }
                return false;
            }
        }
        public ToolStripItem CreateAddToTaskToolStripItem(BaseForm form, Int64 doknag_id, Int64 kontrahent_id)
        {
            return new ToolStripMenuItem("Dodaj do dziennika zadań", null, (ss, ee) =>
            {
                // Opens with no preselected task (0), the document's contractor and an empty
                // filter.
                ShowTaskSelector(form, 0, kontrahent_id, "", (sss, eee) =>
                {
                    if (eee.Task != null)
                    {
                        // form.DokTyp is read when the task is picked, not when the menu item was
                        // created.
                        AddToTask(form, eee.Task.Task_id, form.DokTyp, doknag_id);
                    }
                });
            });
        }
        public void ShowTaskSelector(BaseForm form, long selected_task_id, Int64 kontrahent_id, string filtr, TaskEventHandler wybor)
        {
            // Shown as an MDI child tied to form, so this method returns at once and the callback
            // runs later.
            var okno = App.OknoGlowne.ShowMdiChildForm<frm_task_select>(new frm_task_select(selected_task_id, kontrahent_id, filtr), form);
            okno.FormClosed += (sender, e) =>
            {
                var select_okno = sender as frm_task_select;
                // Any result other than OK calls nothing, and wybor may be null.
                if (select_okno != null && select_okno.DialogResult == DialogResult.OK)
                {
                    if (wybor != null)
                    {
                        wybor.Invoke(sender, new TaskEventArgs(new TaskItemWrapper(select_okno.SelectedItem)));
                    }
                }
            };
        }

        public void AddToTask(Form okno, long task_id, SQL.Obiekt doktyp, long doknag_id)
        {
            SqlTransaction tran = null;
            try
            {
                okno.Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();

                string db_message = "";
                // Starts at -255, a failure value, so an untouched status ends in a rollback; -100
                // or lower fails, higher values commit.
                short transakcja_status = -255;
                long task_item_id = 0;

                // The document type enum is passed as its numeric value; each link is written in
                // its own transaction.
                TaskPoz.pTaskPoz(App.SQLConnection, tran, ref task_item_id, task_id, (Int64)doktyp, doknag_id, PS_Usr.Nazwa, ref transakcja_status, ref db_message);

                if (transakcja_status <= -100)
                {
                    tran.Rollback();
                    okno.Cursor = Cursors.Default;
                    if (String.IsNullOrEmpty(db_message))
                        MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas zapisu danych zadania !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(okno, db_message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    tran.Commit();
                    okno.Cursor = Cursors.Default;
                    if (!String.IsNullOrEmpty(db_message))
                        MessageBox.Show(okno, db_message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                try { tran.Rollback(); }
                catch { }

                try { okno.Cursor = Cursors.Default; }
                catch { }

                MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas zapisu danych zadania !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
