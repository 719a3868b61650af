/*
 * Keeps a set of linked price fields consistent: when one field changes, the others are recomputed
 * from it. The flow runs through num_cenan, which is derived from whichever field the user edited.
 * The other fields are then derived from num_cenan, except num_cenaz, which is only ever an input.
 * Each Calculate step detaches the target control's ValueChanged handler while writing and
 * reattaches it afterwards. That stops a programmatic write from cascading back into the handlers.
 * After each edit, the font colours are refreshed to flag negative or below-cost values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SytaVo.Controls;

namespace SytaVo
{
    /// <summary>
    /// Wraps up to seven caller-owned NumericUpDownWithoutLimit controls; any of them may be passed
    /// as null. Dispose detaches all handlers this class added.
    /// </summary>
    public class KalkulatorCen : IDisposable
    {
        #region Zmienne
        private NumericUpDownWithoutLimit num_cenaz;
        private NumericUpDownWithoutLimit num_narzut;
        private NumericUpDownWithoutLimit num_marza;
        private NumericUpDownWithoutLimit num_cenan;
        private NumericUpDownWithoutLimit num_cenab;
        private NumericUpDownWithoutLimit num_zysk;
        private NumericUpDownWithoutLimit num_rabat;

        /// <summary>
        /// VAT percentage used to convert between num_cenan and num_cenab; it stays 0 until VatPrc
        /// is set.
        /// </summary>
        private decimal _vat_prc;

        /// <summary>
        /// Colour applied to a control's ForeColor (not its background) when its value is flagged
        /// as negative or too low.
        /// </summary>
        private static Color BackMinusColor = Color.Red;
        #endregion




        #region Właściwości
        public decimal Cenaz
        {
            get
            {
                return num_cenaz.Value;
            }
            set
            {
                num_cenaz.Value = value;
            }
        }
        public decimal Narzut
        {
            get
            {
                return num_narzut.Value;
            }
            set
            {
                num_narzut.Value = value;
            }
        }
        public decimal Marza
        {
            get
            {
                return num_marza.Value;
            }
            set
            {
                num_marza.Value = value;
            }
        }
        public decimal Cenan
        {
            get
            {
                return num_cenan.Value;
            }
            set
            {
                num_cenan.Value = value;
            }
        }
        public decimal Cenab
        {
            get
            {
                return num_cenab.Value;
            }
            set
            {
                num_cenab.Value = value;
            }
        }
        public decimal Zysk
        {
            get
            {
                return num_zysk.Value;
            }
            set
            {
                num_zysk.Value = value;
            }
        }
        public decimal Rabat
        {
            get
            {
                return num_rabat.Value;
            }
            set
            {
                num_rabat.Value = value;
            }
        }
        /// <summary>
        /// Setting the rate reruns the num_cenan handler as if num_cenan had changed, so num_cenab
        /// and the other derived fields pick up the new rate. It then rescales num_cenab.Maximum.
        /// </summary>
        public decimal VatPrc
        {
            get
            {
                return _vat_prc;
            }
            set
            {
                _vat_prc = value;
                num_cenan_ValueChanged(num_cenan, EventArgs.Empty);
                setCenaZMax();
            }
        }
        #endregion




        /// <summary>
        /// Only non-null controls are subscribed. setCenaZMax runs here while _vat_prc is still 0,
        /// so num_cenab.Maximum starts equal to num_cenan.Maximum.
        /// </summary>
        public KalkulatorCen(
            NumericUpDownWithoutLimit cenaz,
            NumericUpDownWithoutLimit narzut,
            NumericUpDownWithoutLimit marza,
            NumericUpDownWithoutLimit cenan,
            NumericUpDownWithoutLimit cenab,
            NumericUpDownWithoutLimit zysk,
            NumericUpDownWithoutLimit rabat
            )
        {
            num_cenaz = cenaz;
            num_narzut = narzut;
            num_marza = marza;
            num_cenan = cenan;
            num_cenab = cenab;
            num_zysk = zysk;
            num_rabat = rabat;

            if (num_cenaz != null)
            {
                num_cenaz.ValueChanged += new EventHandler(num_cenaz_ValueChanged);
            }
            if (num_narzut != null)
            {
                num_narzut.ValueChanged += new EventHandler(num_narzut_ValueChanged);
            }
            if (num_marza != null)
            {
                num_marza.ValueChanged += new EventHandler(num_marza_ValueChanged);
            }
            if (num_cenan != null)
            {
                num_cenan.ValueChanged += new EventHandler(num_cenan_ValueChanged);
            }
            if (num_cenab != null)
            {
                num_cenab.ValueChanged += new EventHandler(num_cenab_ValueChanged);
            }
            if (num_zysk != null)
            {
                num_zysk.ValueChanged += new EventHandler(num_zysk_ValueChanged);

            }
            if (num_rabat != null)
            {
                num_rabat.ValueChanged += new EventHandler(num_rabat_ValueChanged);
            }

            setCenaZMax();
        }

        /// <summary>
        /// Caps num_cenab at the gross value of num_cenan's maximum. For example, a maximum of 1000
        /// with VAT 23 gives 1230.
        /// </summary>
        private void setCenaZMax()
        {
            if (num_cenab != null && num_cenan != null)
            {
                num_cenab.Maximum = num_cenan.Maximum * (1 + this._vat_prc / 100);
            }
        }

        /// <summary>
        /// Keeps num_marza's range at least ±999999, widening it when the computed value falls
        /// outside. For example, num_cenaz 100000 and num_cenan 0.01 give -999999900, which becomes
        /// the new Minimum, so assigning the value cannot fall outside the range.
        /// </summary>
        private void setMarzaMax()
        {
            decimal marza = this.CalculateMarza();

            if (marza > 999999)
                num_marza.Maximum = marza;
            else
                num_marza.Maximum = 999999;

            if (marza < -999999)
                num_marza.Minimum = marza;
            else
                num_marza.Minimum = -999999;
        }



        #region Utowrzenie obsługi wydarzeń
        /// <summary>
        /// A change to num_cenaz goes straight to CalculateCenan; this handler does not call
        /// CalculateEnd.
        /// </summary>
        private void num_cenaz_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateCenan(sender);
        }

        /// <summary>
        /// Only computes when asked on behalf of num_cenan; any other sender just detaches and
        /// reattaches the handler. Result is the percentage by which num_cenan exceeds num_cenaz,
        /// for example 80 → 100 gives (1.25 − 1) × 100 = 25.00. A zero num_cenaz with a nonzero
        /// num_cenan gives 999999.99 instead of dividing by zero.
        /// </summary>
        private void CalculateNarzut(object sender)
        {
            if (num_narzut != null)
            {
                // Detaching first keeps this write from re-entering num_narzut_ValueChanged and
                // recomputing num_cenan in a loop.
                num_narzut.ValueChanged -= new EventHandler(num_narzut_ValueChanged);

                if (sender == num_cenan)
                {
                    if (num_cenaz.Value != 0 && num_cenan.Value != 0)
                        num_narzut.Value = Math.Round(((((num_cenan.Value) / num_cenaz.Value) - 1) * 100), 2, MidpointRounding.AwayFromZero);
                    else if (num_cenan.Value != 0)
                        num_narzut.Value = 999999.99M;
                    else
                        num_narzut.Value = 0;
                }

                num_narzut.ValueChanged += new EventHandler(num_narzut_ValueChanged);
            }
        }

        /// <summary>
        /// Same detach/compute/reattach pattern as CalculateNarzut. The range is widened before
        /// assigning so the value always fits the control's bounds.
        /// </summary>
        private void CalculateMarza(object sender)
        {
            if (num_marza != null)
            {
                num_marza.ValueChanged -= new EventHandler(num_marza_ValueChanged);

                if (sender == num_cenan)
                {
                    setMarzaMax();
                    num_marza.Value = this.CalculateMarza();
                }


                num_marza.ValueChanged += new EventHandler(num_marza_ValueChanged);
            }
        }

        /// <summary>
        /// Percentage of num_cenan left after num_cenaz, for example 80 and 100 give (1 − 0.8) ×
        /// 100 = 20.00. It returns 100 when num_cenaz is 0 and 0 when num_cenan is 0.
        /// </summary>
        private decimal CalculateMarza()
        {
            if (num_cenaz.Value != 0 && num_cenan.Value != 0)
                return Math.Round(((1 - (num_cenaz.Value / num_cenan.Value)) * 100), 2, MidpointRounding.AwayFromZero);
            else if (num_cenan.Value != 0)
                return 100;

            return 0;
        }

        /// <summary>
        /// Derives num_cenan from the field named by sender, then explicitly recalculates each
        /// derived field other than the source. Those recalculations are needed because num_cenan's
        /// own handler is detached while it is written, so its handler will not run for this
        /// change. All results are rounded to 2 places, away from zero.
        /// </summary>
        private void CalculateCenan(object sender)
        {
            if (num_cenan != null)
            {
                num_cenan.ValueChanged -= new EventHandler(num_cenan_ValueChanged);

                if (sender == num_marza)
                {
                    // A value of 100 would divide by zero, so num_cenan is left unchanged.
                    // Otherwise 80 with 20 gives 80 / 0.8 = 100.
                    if (num_marza.Value != 100)
                    {
                        num_cenan.Value = Math.Round(num_cenaz.Value / ((100 - num_marza.Value) / 100), 2, MidpointRounding.AwayFromZero);
                        this.CalculateNarzut(num_cenan);
                        this.CalculateCenab(num_cenan);
                        this.CalculateZysk(num_cenan);
                    }
                }
                else if (sender == num_narzut)
                {
                    // For example, 80 with 25 gives 80 × 125 / 100 = 100.
                    num_cenan.Value = Math.Round(num_cenaz.Value * (100 + num_narzut.Value) / 100, 2, MidpointRounding.AwayFromZero);
                    this.CalculateMarza(num_cenan);
                    this.CalculateCenab(num_cenan);
                    this.CalculateZysk(num_cenan);
                }
                else if (sender == num_cenab)
                {
                    // Strips VAT, so 123 with rate 23 gives 123 × 100 / 123 = 100.
                    num_cenan.Value = Math.Round(num_cenab.Value * 100 / (100 + this._vat_prc), 2, MidpointRounding.AwayFromZero);
                    this.CalculateNarzut(num_cenan);
                    this.CalculateMarza(num_cenan);
                    this.CalculateZysk(num_cenan);
                }
                else if (sender == num_zysk)
                {
                    // For example, 80 + 20 = 100.
                    num_cenan.Value = Math.Round(num_cenaz.Value + num_zysk.Value, 2, MidpointRounding.AwayFromZero);
                    this.CalculateNarzut(num_cenan);
                    this.CalculateCenab(num_cenan);
                    this.CalculateMarza(num_cenan);
                }
                else if (sender == num_cenaz)
                {
                    // When num_cenaz changes, the first nonzero field among num_narzut, num_zysk
                    // and num_marza is kept as the rule. An existing nonzero num_cenan is kept and
                    // the rest is recomputed from it; only an empty num_cenan is rebuilt from
                    // num_cenaz.
                    if (num_narzut != null && num_narzut.Value != 0)
                    {
                        if (num_cenan.Value == 0)
                            num_cenan.Value = Math.Round(num_cenaz.Value * (100 + num_narzut.Value) / 100, 2, MidpointRounding.AwayFromZero);
                        else
                            CalculateNarzut(num_cenan);

                        this.CalculateMarza(num_cenan);
                        this.CalculateZysk(num_cenan);
                    }
                    else if (num_zysk != null && num_zysk.Value != 0)
                    {
                        if (num_cenan.Value == 0)
                            num_cenan.Value = Math.Round(num_cenaz.Value + num_zysk.Value, 2, MidpointRounding.AwayFromZero);

                        this.CalculateNarzut(num_cenan);
                        this.CalculateMarza(num_cenan);
                    }
                    else if (num_marza != null && num_marza.Value != 0)
                    {
                        if (num_cenan.Value == 0 && num_marza.Value != 100)
                            num_cenan.Value = Math.Round(num_cenaz.Value / ((100 - num_marza.Value) / 100), 2, MidpointRounding.AwayFromZero);

                        this.CalculateNarzut(num_cenan);
                        this.CalculateZysk(num_cenan);
                    }
                    else
                    {
                        // With no rule set, an empty num_cenan simply copies num_cenaz, making
                        // every derived percentage 0.
                        if (num_cenan.Value == 0)
                            num_cenan.Value = num_cenaz.Value;

                        this.CalculateNarzut(num_cenan);
                        this.CalculateMarza(num_cenan);
                        this.CalculateZysk(num_cenan);
                    }

                    // num_cenab is only filled in here when it is still 0, so a gross price the
                    // user already entered survives a change to num_cenaz.
                    if (num_cenab != null && num_cenab.Value == 0)
                    {
                        this.CalculateCenab(num_cenan);
                    }
                }


                num_cenan.ValueChanged += new EventHandler(num_cenan_ValueChanged);
            }
        }

        /// <summary>
        /// Adds VAT to num_cenan, so 100 with rate 23 gives 123.00. Like the other Calculate
        /// methods, it acts only when the sender is num_cenan.
        /// </summary>
        private void CalculateCenab(object sender)
        {
            if (num_cenab != null)
            {
                num_cenab.ValueChanged -= new EventHandler(num_cenab_ValueChanged);

                if (sender == num_cenan)
                {
                    num_cenab.Value = Math.Round(num_cenan.Value * (100 + this._vat_prc) / 100, 2, MidpointRounding.AwayFromZero);
                }

                num_cenab.ValueChanged += new EventHandler(num_cenab_ValueChanged);
            }
        }

        /// <summary>
        /// Difference between num_cenan and num_cenaz, for example 100 − 80 = 20.00. When num_cenaz
        /// is 0, the whole of num_cenan is returned.
        /// </summary>
        private void CalculateZysk(object sender)
        {
            if (num_zysk != null)
            {
                num_zysk.ValueChanged -= new EventHandler(num_zysk_ValueChanged);

                if (sender == num_cenan)
                {
                    if (num_cenaz.Value != 0 && num_cenan.Value != 0)
                        num_zysk.Value = Math.Round(num_cenan.Value - num_cenaz.Value, 2, MidpointRounding.AwayFromZero);
                    else if (num_cenan.Value != 0)
                        num_zysk.Value = num_cenan.Value;
                    else
                        num_zysk.Value = 0;
                }

                num_zysk.ValueChanged += new EventHandler(num_zysk_ValueChanged);
            }
        }


        private void num_narzut_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateCenan(sender);
            this.CalculateEnd();
        }

        private void num_marza_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateCenan(sender);
            this.CalculateEnd();
        }

        /// <summary>
        /// A direct edit of num_cenan is the one case where all four derived fields are recomputed
        /// from it in a single pass.
        /// </summary>
        private void num_cenan_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateNarzut(sender);
            this.CalculateMarza(sender);
            this.CalculateCenab(sender);
            this.CalculateZysk(sender);
            this.CalculateEnd();
        }

        private void num_cenab_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateCenan(sender);
            this.CalculateEnd();
        }

        private void num_zysk_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateCenan(sender);
            this.CalculateEnd();
        }

        /// <summary>
        /// num_rabat takes part in no calculation; a change to it only refreshes the colours.
        /// </summary>
        private void num_rabat_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateEnd();
        }

        private void CalculateEnd()
        {
            SetBackgrounColor();
        }
        #endregion

        #region Funkcje pomocnicze
        /// <summary>
        /// Sets red text for negative num_narzut, num_marza or num_zysk, for num_cenan below
        /// num_cenaz, and for num_cenab below num_cenan. Anything else gets the normal window text
        /// colour.
        /// </summary>
        private void SetBackgrounColor()
        {
            if (num_narzut != null)
            {
                num_narzut.ForeColor = (num_narzut.Value < 0 ? BackMinusColor : SystemColors.WindowText);
            }
            if (num_marza != null)
            {
                num_marza.ForeColor = (num_marza.Value < 0 ? BackMinusColor : SystemColors.WindowText);
            }
            if (num_cenan != null && num_cenaz != null)
            {
                num_cenan.ForeColor = (num_cenan.Value < num_cenaz.Value ? BackMinusColor : SystemColors.WindowText);
            }
            if (num_cenab != null && num_cenan != null)
            {
                num_cenab.ForeColor = (num_cenab.Value < num_cenan.Value ? BackMinusColor : SystemColors.WindowText);
            }
            if (num_zysk != null)
            {
                num_zysk.ForeColor = (num_zysk.Value < 0 ? BackMinusColor : SystemColors.WindowText);
            }
        }
        #endregion




        #region IDisposable Support
        private bool disposedValue = false; // Aby wykryć nadmiarowe wywołania

        /// <summary>
        /// Removing the handlers by a newly created delegate works because delegate removal matches
        /// on target and method. The fields are nulled afterwards, and disposedValue makes any
        /// later calls no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (num_cenaz != null)
                    {
                        num_cenaz.ValueChanged -= new EventHandler(num_cenaz_ValueChanged);
                        num_cenaz = null;
                    }
                    if (num_narzut != null)
                    {
                        num_narzut.ValueChanged -= new EventHandler(num_narzut_ValueChanged);
                        num_narzut = null;
                    }
                    if (num_marza != null)
                    {
                        num_marza.ValueChanged -= new EventHandler(num_marza_ValueChanged);
                        num_marza = null;

                    }
                    if (num_cenan != null)
                    {
                        num_cenan.ValueChanged -= new EventHandler(num_cenan_ValueChanged);
                        num_cenan = null;
                    }
                    if (num_cenab != null)
                    {
                        num_cenab.ValueChanged -= new EventHandler(num_cenab_ValueChanged);
                        num_cenab = null;
                    }
                    if (num_zysk != null)
                    {
                        num_zysk.ValueChanged -= new EventHandler(num_zysk_ValueChanged);
                        num_zysk = null;

                    }
                    if (num_rabat != null)
                    {
                        num_rabat.ValueChanged -= new EventHandler(num_rabat_ValueChanged);
                        num_rabat = null;
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
