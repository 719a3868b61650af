/*
 * Swaps App.SQLConnection for a connection whose pre-execute hook throws, so each command the
 * consent window sends fails, then raises the window's Shown handler by reflection. A timer closes
 * every modal window that appears and records its title. The test expects two such messages titled
 * like the window, and no purpose chosen. The old connection is put back in finally, since
 * App.SQLConnection is static and other tests use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo;
using global::SytaVo.Forms;
using Xunit;

namespace Tests.SytaVoShared
{
    public class RodoCelSelectTests
    {
        // Editing a saved consent while the purpose list can't be read: the window reports the
        // failed reads and opens with an empty list instead of failing in its Shown handler.
        [Fact]
        public void EdycjaZgody_BezListyCelowPokazujeBledy()
        {
            var conn = new global::ZenriBex.RalberiaSQLConnection();
            conn.SQLCommandBeforeExecuted += (s, e) => { throw new InvalidOperationException("Brak połączenia"); };
            var stare = App.SQLConnection;
            App.SQLConnection = conn;
            var komunikaty = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { komunikaty.Add(f.Text); f.Close(); } };
            timer.Start();
            try
            {
                using (var okno = new frm_rodo_cel_select(0, 5, 0, 7) { Text = "Zgoda" })
                {
                    // Reading Handle creates the window without showing it, so OnShown can be
                    // invoked directly with no modal loop.
                    Assert.NotEqual(IntPtr.Zero, okno.Handle);
                    typeof(Form).GetMethod("OnShown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { EventArgs.Empty });
                    Assert.Equal(0, okno.Cel_id);
                }
            }
            finally
            {
                timer.Dispose();
                App.SQLConnection = stare;
            }
            Assert.Equal(new[] { "Zgoda", "Zgoda" }, komunikaty);
        }
    }
}
