using System;
using System.Linq;
using System.Windows.Forms;
using global::SytaVo;
using global::SytaVo.Forms;
using Xunit;

namespace Tests.SytaVoShared
{
    public class MtwInwPozEditTests
    {
        // An inventory line that can't be read is not left open for editing: after the error the
        // editor closes itself, so OK can't save the empty fields over the stored line.
        [Fact]
        public void EdycjaPozycji_BladOdczytuZamykaOkno()
        {
            var conn = new global::ZenriBex.RalberiaSQLConnection();
            conn.SQLCommandBeforeExecuted += (s, e) => { throw new InvalidOperationException("Brak połączenia"); };
            var stare = App.SQLConnection;
            App.SQLConnection = conn;
            int takty = 0;
            bool zamknietePrzezTest = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is frm_mtwinw_poz_edit)).ToList()) f.Close();
                if (++takty > 60)
                    foreach (var f in Application.OpenForms.OfType<frm_mtwinw_poz_edit>().ToList()) { zamknietePrzezTest = true; f.Close(); }
            };
            timer.Start();
            try
            {
                using (var okno = new frm_mtwinw_poz_edit(9, 4, false))
                {
                    Assert.NotEqual(DialogResult.OK, okno.ShowDialog());
                }
            }
            finally
            {
                timer.Dispose();
                App.SQLConnection = stare;
            }
            Assert.False(zamknietePrzezTest);
        }
    }
}
