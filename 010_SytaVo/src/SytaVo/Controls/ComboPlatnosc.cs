/*
 * A drop-down combo of payment types that looks each item up by id and shows its Nazwa.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.SQL;
using System.ComponentModel;

namespace SytaVo.Controls
{
    public class ComboPlatnosc : ComboSelectorClassBase<Platnosc>
    {
        /// <summary>
        /// Hides the inherited DropDownWidth. Because of the error-level Obsolete attribute, code
        /// that uses this property on ComboPlatnosc does not compile, so the width set in the
        /// constructor cannot be changed through this type.
        /// </summary>
        [Browsable(false)]
        [Obsolete("Nie ma już uzycia", true)]
        [DefaultValue(1)]
        public new int DropDownWidth
        {
            get
            {
                return base.DropDownWidth;
            }
            set
            {
                base.DropDownWidth = value;
            }
        }

        public ComboPlatnosc()
        {
            // Writes through base because the hiding property above cannot be used.
            base.DropDownWidth = 300;
        }

        protected override string GetItemText(Platnosc obiekt)
        {
            return obiekt.Nazwa;
        }

        protected override Platnosc GetItemById(long id)
        {
            // Returns null when no payment type has this id.
            return Platnosc.Parse(PlatnoscTyp.pPlatnoscTyp_lst(App.SQLConnection, null, id)).FirstOrDefault();
        }
    }
}
