/*
 * Shows the attribute values of one record as a single column of group controls and saves each
 * value as soon as the user changes it. LoadSqlData reads the values with pObiektAtr_get, builds
 * one ObiektAtrDefControl per group and wires each value's PropertyChanged to Zapisz. Zapisz
 * writes the value with pObiektAtr inside FormListaSiatka.Wykonaj. ReadOnly only takes effect if
 * it is set before LoadSqlData. Zapisz always uses the Dane_id of the last load.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.Controls;

namespace miroTra.Controls
{
    /// <summary>
    /// The attribute values of one record (a document or its position) as pObiektAtr_get gives
    /// them: one ObiektAtrDefControl a group, one ObiektAtrDefPozControl an attribute. A value
    /// that the user changes is saved at once through pObiektAtr.
    /// </summary>
    public class ObiektAtrPanel : FlowLayoutPanel
    {
        /// <summary>
        /// Groups stack in one column without wrapping, and the panel scrolls when they are taller
        /// than it.
        /// </summary>
        public ObiektAtrPanel()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }

        [DefaultValue(0L)]
        public long Obiekt_id { get; set; }
        [DefaultValue(0L)]
        public long Dane_id { get; set; }
        [DefaultValue(false)]
        public bool Czy_obiekt_poz { get; set; }
        [DefaultValue(false)]
        public bool ReadOnly { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ObiektAtrDefControl> Groups { get; } = new List<ObiektAtrDefControl>();

        /// <summary>Whether the object kind has an active attribute group for documents (or positions).</summary>
        public static bool AreAtributesSepcified(Obiekt obiekt, bool czy_obiekt_poz)
        {
            // Lists the definitions of the object kind, passing 0 as the id. Returns true if any
            // one is active and matches czy_obiekt_poz, and false for an object kind with no
            // definitions.
            return ObiektAtrDef.Parse(ObiektAtrDef.pObiektAtrDef_lst(SytaVo.App.SQLConnection, null, (long)obiekt, 0).CreateDataReader())
                .Any(d => d.Czy_aktywny && d.Czy_obiekt_poz == czy_obiekt_poz);
        }

        public void LoadSqlData(Obiekt obiekt_id, long dane_id, bool czy_obiekt_poz)
        {
            Obiekt_id = (long)obiekt_id;
            Dane_id = dane_id;
            Czy_obiekt_poz = czy_obiekt_poz;
            SuspendLayout();
            // The old group controls are disposed before the list is emptied, so reloading for
            // another record does not pile up controls.
            foreach (var g in Groups)
                g.Dispose();
            Groups.Clear();
            try
            {
                var wartosci = ObiektAtr.Parse(ObiektAtr.pObiektAtr_get(SytaVo.App.SQLConnection, null, Obiekt_id, dane_id, czy_obiekt_poz).CreateDataReader());
                // Rows that share Obiektatr_id and Obiektatrgrp_id form one group. The first row
                // supplies the group name and its flags.
                foreach (var grupa in wartosci.GroupBy(a => new { a.Obiektatr_id, a.Obiektatrgrp_id }))
                {
                    var pierwszy = grupa.First();
                    var ctl = new ObiektAtrDefControl(new ObiektAtrDefControl.ObiektAtrDefClass(pierwszy.Obiektatr_id, Obiekt_id, pierwszy.Atrybutgrp,
                        czy_obiekt_poz, pierwszy.Czy_powielac, true, 0) { ObiektAtrGrp_id = pierwszy.Obiektatrgrp_id });
                    ctl.BtnDellVisible = false;
                    ctl.Width = ClientSize.Width - ctl.Margin.Horizontal;
                    foreach (var a in grupa)
                    {
                        // A value is editable only when the row allows editing and the panel is
                        // not ReadOnly.
                        var dane = ctl.AddAtr(new ObiektAtrDefPoz(a.Obiektatrpoz_id, a.Obiektatr_id, 0, a.Atrybut, a.Rodzaj_id, a.Format, a.Exesql, a.Czy_edit && !ReadOnly)).Dane;
                        dane.Atrybut_id = a.Atrybut_id;
                        dane.DaneW = a.Danew;
                        dane.DaneD = a.Daned;
                        dane.DaneO = a.Daneo;
                        dane.DaneB = a.Daneb;
                        dane.DaneC = a.Danec;
                        // The assignments above may have set HasChanged, so it is cleared here.
                        // The handler is attached afterwards, so only a later user edit sets it
                        // true and triggers a save.
                        dane.HasChanged = false;
                        dane.PropertyChanged += (s, e) => { if (e.PropertyName == "HasChanged" && dane.HasChanged) Zapisz(ctl, dane); };
                    }
                    Groups.Add(ctl);
                    Controls.Add(ctl);
                }
            }
            catch (System.Exception ex)
            {
                // Groups built before the error stay on the panel, and ResumeLayout still runs.
                SytaVo.App.OnError(FindForm(), "pobierania atrybutów", ex);
            }
            ResumeLayout();
        }

        /// <summary>
        /// Runs the save in a transaction and keeps the ids returned through ref only when it
        /// succeeds. HasChanged is cleared either way, so a failed value is not saved again until
        /// the user edits it again. Clearing it raises PropertyChanged, but the handler ignores
        /// false, so there is no loop.
        /// </summary>
        private void Zapisz(ObiektAtrDefControl grupa, miroTra.Classes.ObiektAtrDefPozClass dane)
        {
            long atrybut_id = dane.Atrybut_id, grp_id = grupa.Dane.ObiektAtrGrp_id;
            bool ok = FormListaSiatka.Wykonaj(FindForm(), "zapisu danych", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                ObiektAtr.pObiektAtr(SytaVo.App.SQLConnection, t, ref atrybut_id, ref grp_id, dane.Obiektatr_id, dane.Obiektatrpoz_id, Dane_id,
                    dane.DaneW, dane.DaneD, dane.DaneO, dane.DaneB, dane.DaneC, ref blad, ref info));
            if (ok)
            {
                dane.Atrybut_id = atrybut_id;
                grupa.Dane.ObiektAtrGrp_id = grp_id;
            }
            dane.HasChanged = false;
        }
    }
}
