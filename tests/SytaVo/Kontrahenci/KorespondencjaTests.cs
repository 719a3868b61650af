/*
 * Swaps App.SQLConnection for a connection whose SQLCommandBeforeExecuted handler records the
 * command and throws. The private Zapisz of OknoEdycji therefore stops at its first command, with
 * no server involved. The letter editor's kind combo is bound to two kinds and set to 3, and the
 * command must be pKorespondencja with @rodzaj_id 3. The previous connection is restored in
 * finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo;
using global::SytaVo.Kontrahenci;
using Xunit;

namespace Tests.SytaVo.Kontrahenci
{
    public class KorespondencjaTests
    {
        // A new letter goes to pKorespondencja with the kind chosen in its editor, not the one it
        // was opened with; the command is caught before it would reach the server.
        [Fact]
        public void NowyList_ZapisujeWybranyRodzaj()
        {
            SqlCommand cmd = null;
            var conn = new global::ZenriBex.RalberiaSQLConnection();
            // Throwing keeps the command from executing; the exception reaches the test wrapped by
            // the reflective Invoke.
            conn.SQLCommandBeforeExecuted += (s, e) => { cmd = e.Command; throw new InvalidOperationException(); };
            var stare = App.SQLConnection;
            App.SQLConnection = conn;
            try
            {
                using (var okno = new frm_kores_edit(0, 2, default(global::SytaVo.SQL.Obiekt), 0, "", 0, "", ""))
                {
                    var cmb = (ComboBox)typeof(frm_kores_edit).GetField("cmb_rodzaj", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
                    var rodzaje = new DataTable();
                    rodzaje.Columns.Add("rodzaj_id", typeof(long));
                    rodzaje.Columns.Add("nazwa");
                    rodzaje.Rows.Add(2L, "Pismo");
                    rodzaje.Rows.Add(3L, "E-mail");
                    // A form that is never shown has no binding context of its own. One is
                    // assigned so the combo can be filled from its DataSource and SelectedValue
                    // can be set.
                    okno.BindingContext = new BindingContext();
                    cmb.DataSource = rodzaje;
                    cmb.SelectedValue = 3L;

                    // Finds the Zapisz overload by its exact signature. The two ref parameters
                    // need MakeByRefType.
                    var zapisz = typeof(OknoEdycji).GetMethod("Zapisz", BindingFlags.Instance | BindingFlags.NonPublic, null,
                        new[] { typeof(SqlTransaction), typeof(short).MakeByRefType(), typeof(string).MakeByRefType() }, null);
                    // Invoke wraps the handler's exception in TargetInvocationException, hence
                    // ThrowsAny rather than an exact type.
                    Assert.ThrowsAny<Exception>(() => zapisz.Invoke(okno, new object[] { null, (short)0, "" }));
                    Assert.Equal("pKorespondencja", cmd.CommandText);
                    // The parameter holds 3, the kind chosen in the combo.
                    Assert.Equal(3L, cmd.Parameters["@rodzaj_id"].Value);
                }
            }
            finally
            {
                App.SQLConnection = stare;
            }
        }
    }
}
