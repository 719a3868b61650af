/*
 * Adds products to shops of the shop module from other forms. IsSklepModuleLoaded tells callers
 * whether that module is present in App.Moduls. CreateAddToSklepToolStripItem builds a menu whose
 * shop entries are read from pSklep_lst each time it opens. Clicking a shop calls AddToSklep once
 * for each product given, each call in its own transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Modules;
using SytaVoSklepModule.SQL;
namespace SytaVo.ModuleHelpers.Sklep
{
    public class SklepModuleHelper
    {
        public static bool IsSklepModuleLoaded
        {
            get
            {
                foreach (var modul in App.Moduls.Values)
                {
                    // Stops at the first match; an empty module list gives false.
                    if (modul.IDN == ModuleID.M_SKLEP) return true;
                }
                return false;
            }
        }

        public ToolStripItem CreateAddToSklepToolStripItem(BaseForm form, IEnumerable<Product> towary)
        {
            ToolStripMenuItem sklepy = new ToolStripMenuItem("Dodaj do sklepu");
            // A placeholder entry lets the drop-down open so the shop list can be read.
            sklepy.DropDownItems.Add(new ToolStripSeparator());
            // Runs on every opening, so the list shows shops added since the last one. Items are
            // cleared only after the query returns, so on failure the previous entries stay.
            sklepy.DropDownOpening += (sender, e) =>
            {
                var mnu = sender as ToolStripMenuItem;
                try
                {
                    form.Cursor = Cursors.WaitCursor;
                    var lista_sklepow = SytaVoSklepModule.SQL.Sklep.pSklep_lst(App.SQLConnection, null, 0);
                    mnu.DropDownItems.Clear();
                    foreach (DataRow sklep in lista_sklepow.Rows)
                    {
                        var mnu_sklep_pozycja = new ToolStripMenuItem(sklep["nazwa"].ToString(), null, (ss, ee) =>
                            {
                                // The shop id comes from the Tag set below; towary is enumerated
                                // at click time, not when the menu was built.
                                var sklep_id = (Int64)(ss as ToolStripMenuItem).Tag;
                                foreach (var towar in towary)
                                {
                                    // Each product is saved separately, so a failure shows its own
                                    // message and does not undo products already added.
                                    AddToSklep(form, sklep_id, towar.Towar_id, towar.Rodzaj_id, towar.Ilosc);
                                }

                            });
                        mnu_sklep_pozycja.Tag = sklep["sklep_id"];
                        mnu.DropDownItems.Add(mnu_sklep_pozycja);
                    }
                    form.Cursor = Cursors.Default;

                }
                catch (Exception ex)
                {
                    form.Cursor = Cursors.Default;
                    MessageBox.Show(form, "Wystąpił błąd podczas wyświetlenia listy sklepów !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            return sklepy;
        }

        public void AddToSklep(Form okno, long sklep_id, Int64 towar_id, long rodzaj_id, decimal ilosc)
        {
            SqlTransaction tran = null;
            try
            {
                okno.Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();

                string db_message = "";
                // Starts in the failure range, so a status the procedure leaves untouched ends in
                // a rollback; -100 or lower fails, higher values commit.
                short transakcja_status = -255;
                long sklep_towar_id = 0;

                SklepTowar.pSklepTowar(App.SQLConnection, tran, ref sklep_towar_id, sklep_id, towar_id, true, 0, rodzaj_id, ilosc, 1, ref transakcja_status, ref db_message);

                if (transakcja_status <= -100)
                {
                    tran.Rollback();
                    okno.Cursor = Cursors.Default;
                    if (String.IsNullOrEmpty(db_message))
                        MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas zapisu towaru !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

                MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas zapisu towaru !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Carries the ids and quantity that the shop menu passes to AddToSklep for each item.
        /// </summary>
        public class Product 
        {
            public Int64 Sklep_id { get; set; }
            public Int64 Towar_id { get; set; }
            public Int64 Rodzaj_id { get; set; }
            public Decimal Ilosc { get; set; }
        }

        public class Shop 
        {
            public Int64 Sklep_id { get; set; }
            public Int64 Nazwa { get; set; }
        }
    }
}
