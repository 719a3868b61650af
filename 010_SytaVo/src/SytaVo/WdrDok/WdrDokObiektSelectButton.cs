/*
 * A print button that opens the print list for its configured Obiekt, RodzajId and ReportType as
 * an MDI child, passing its own form as the second argument. Its form is disabled until that list
 * closes. The colour and description properties are re-declared only to attach designer defaults
 * that match what the constructor assigns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.WdrDok
{
    public class WdrDokObiektSelectButton : ZenriBex.RalberiaButton
    {

        [DefaultValue(0)]
        public eBiznesRaport.TypEnum ReportType { get; set; }

        [DefaultValue(typeof(Obiekt), "Unknown")]
        public Obiekt Obiekt { get; set; }

        [DefaultValue(0L)]
        public long RodzajId { get; set; }
          
        /// <summary>
        /// Hiding the base property with new exists to carry a DefaultValue equal to the
        /// constructor's value, so the designer does not write White into every form that uses the
        /// button.
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public new Color BackColor
        {
            get => base.BackColor;
            set => base.BackColor = value;
        }

        [DefaultValue(typeof(SystemColors), "ControlText")]
        public new Color ForeColor
        {
            get => base.ForeColor;
            set => base.ForeColor = value;
        }

        [DefaultValue(typeof(Color), "Orange")]
        public new Color BackImageColor
        {
            get => base.BackImageColor;
            set => base.BackImageColor = value;
        }

        [DefaultValue(typeof(Color), "Silver")]
        public new Color InnerBorderColor
        {
            get => base.InnerBorderColor;
            set => base.InnerBorderColor = value;
        }

        [DefaultValue((string)null)]
        public new string TextDescription
        {
            get => base.TextDescription;
            set => base.TextDescription = value;
        }


        /// <summary>
        /// These assignments must stay in step with the DefaultValue attributes above, or designer
        /// serialization will drift.
        /// </summary>
        public WdrDokObiektSelectButton()
            : base()
        {
            BackImageColor = Color.Orange;
            BackColor = Color.White;
            ForeColor = SystemColors.ControlText;
            InnerBorderColor = Color.Silver;
            Image = Items.Properties.Resources.Print;
        }

        protected override void OnClick(EventArgs e)
        {
            System.Windows.Forms.Form m = FindForm();
            // The FormClosed handler is attached before the form is disabled, and it is the only
            // thing that re-enables it.
            App.OknoGlowne.ShowMdiChildForm(new frm_wdrdokobiekt_lista(Obiekt, RodzajId, ReportType), m).FormClosed += (ss, ee) => { m.Enabled = true; };
            m.Enabled = false;
        }
    }
}
