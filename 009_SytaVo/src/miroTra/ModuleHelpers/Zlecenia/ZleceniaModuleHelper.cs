/*
 * Helpers for the Zlecenia module. Rodzaje loads the order kinds once and caches the list in a
 * static field. On failure it reports the error and returns a new empty list without caching it,
 * so the next read tries again. IsZleceniaModuleLoaded checks the loaded modules by id.
 * ShowSelectForm builds the module's edit form by reflection and returns null when the module is
 * not loaded.
 */
using SytaVo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

namespace miroTra.ModuleHelpers.Zlecenia
{
    public class ZleceniaModuleHelper
    {
        private static List<SytaVo.SQL.DokZlcRodz> _rodzaje;
        public static List<SytaVo.SQL.DokZlcRodz> Rodzaje
        {
            get
            {
                // Only a successful load fills the cache; after that every caller gets the same
                // list instance.
                if (_rodzaje == null)
                {
                    try
                    {
                        SytaVo.App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        DataTable dt = SytaVo.SQL.DokZlcRodz.pDokZlcRodz_lst(App.SQLConnection, null, 0);
                        // Parsed through a reader over the fetched table.
                        _rodzaje = SytaVo.SQL.DokZlcRodz.Parse(dt.CreateDataReader());
                        SytaVo.App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        // The cursor is reset on both paths because the main window's cursor is
                        // changed.
                        SytaVo.App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(SytaVo.App.OknoGlowne, "pobierania rodzajów zleceń", ex);
                        return new List<SytaVo.SQL.DokZlcRodz>();
                    }
                }
                return _rodzaje;
            }
        }
        public static bool IsZleceniaModuleLoaded
        {
            get
            {
                foreach (SytaVo.Modules.ISytaVoModule m in SytaVo.App.Moduls.Values)
                {
                    if (m.IDN == SytaVo.Modules.ModuleID.M_ZLECENIA)
                        return true;
                }
                return false;
            }
        }

        public static Form ShowSelectForm(long dokzlc_id, long dokzlc_id_copy, bool czy_podglad, bool btn_print_show)
        {
            foreach (SytaVo.Modules.ISytaVoModule m in SytaVo.App.Moduls.Values)
            {
                if (m.IDN == SytaVo.Modules.ModuleID.M_ZLECENIA)
                {
                    // The type is found by name in the module's assembly; the arguments follow
                    // below in constructor order.
                    Type T = m.GetType().Assembly.GetType("SytaVoZleceniaModule.Forms.frm_dok_zlc_edit");
                    Form frm = (Form)Activator.CreateInstance(T, new object[] { dokzlc_id, dokzlc_id_copy, czy_podglad, btn_print_show });
                    // Returned without being shown.
                    return frm;
                }
            }
            return null;
        }
    }
}
