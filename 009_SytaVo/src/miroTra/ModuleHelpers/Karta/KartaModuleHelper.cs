/*
 * Finds the loaded Karta module in App.Moduls and uses its assembly only through reflection, so
 * this code needs no compile-time reference to it. ShowSelectForm creates its key selection form
 * and sets FiltrSymbol on it; once the caller has used that form, GetKlucz reads its Pozycja and
 * copies Klucz_id and Klucz into a KartaKluczWrapper. Both methods return null when the module is
 * not loaded.
 */
using SytaVo;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace miroTra.ModuleHelpers.Karta
{
    public class KartaModuleHelper
    {
        public static bool IsKartaModuleLoaded
        {
            get
            {
                foreach (SytaVo.Modules.ISytaVoModule m in SytaVo.App.Moduls.Values)
                {
                    if (m.IDN == SytaVo.Modules.ModuleID.M_KARTA)
                        return true;
                }
                return false;
            }
        }
        public static Form ShowSelectForm(SytaVo.SQL.Obiekt doktyp, long klucz_id, bool czy_obsluga, string filtr)
        {
            foreach (SytaVo.Modules.ISytaVoModule m in SytaVo.App.Moduls.Values)
            {
                if (m.IDN == SytaVo.Modules.ModuleID.M_KARTA)
                {
                    // The constructor arguments must match in order and type: object type, key id,
                    // a null third argument, then the service flag.
                    Type T = m.GetType().Assembly.GetType("SytaVo.Karta.Forms.frm_trans_klucz_select");
                    // The form is only created; showing it is left to the caller.
                    Form frm = (Form)Activator.CreateInstance(T, new object[] { doktyp, klucz_id, null, czy_obsluga });
                    T.GetProperty("FiltrSymbol").GetSetMethod().Invoke(frm, new object[] { filtr });
                    return frm; 
                }
            }
            return null;
        }
        public static KartaKluczWrapper GetKlucz(Form okno)
        {
            foreach (SytaVo.Modules.ISytaVoModule m in SytaVo.App.Moduls.Values)
            {
                if (m.IDN == SytaVo.Modules.ModuleID.M_KARTA)
                {
                    Assembly a = m.GetType().Assembly;
                    Type T = a.GetType("SytaVo.Karta.Forms.frm_trans_klucz_select");
                    // okno must be an instance of the same form type, because the getter is
                    // invoked on it.
                    object obj = T.GetProperty("Pozycja").GetGetMethod().Invoke(okno, null);
                    Type TT = a.GetType("SytaVo.Karta.SQL.TransKlucz");
                    // The casts require Klucz_id to be long and Klucz to be string.
                    long klucz_id = (long)TT.GetProperty("Klucz_id").GetGetMethod().Invoke(obj, null);
                    string klucz = (string)TT.GetProperty("Klucz").GetGetMethod().Invoke(obj, null);
                    return new KartaKluczWrapper(klucz_id, klucz);
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Read-only copy of the two key values, so callers need no Karta types.
    /// </summary>
    public class KartaKluczWrapper
    {
        public KartaKluczWrapper(long klucz_id, string klucz)
        {
            this.Klucz_id = klucz_id;
            this.Klucz = klucz;
        }
        public long Klucz_id { get; private set; }
        public string Klucz { get; private set; }
    }
}
