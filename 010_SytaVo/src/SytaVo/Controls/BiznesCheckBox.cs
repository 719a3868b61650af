using System;
using System.Windows.Forms;
using Obraz = System.Drawing.Image;
using Drawing = System.Drawing;

namespace SytaVo.Controls {
    /// <summary>
    /// Checkbox kontrolki mający wbudowany mechanizm umożliwiający edycję właściwości <see cref="BiznesCheckBox.ReadOnly"/> 
    /// </summary>
    /// <remarks>
    /// Można używać CheckBox jak normalnie nieedytowalny, ReadOnly,
    /// oraz s<see cref="BiznesCheckBox.KolorFocesed"/>, z trójkolorowa logika  property value koloru syste w <see cref="Drawing.SystemColors.Control"/>,  <see cref="KolorFocesed"/>
    /// <see cref="Drawing.SystemColors.ControlText"/>
    /// </remarks>
    public class BiznesCheckBox : CheckBox {
        /// <summary>
        /// When true, clicks change nothing. Focus and colour still work as usual.
        /// </summary>
        private Boolean _readOnly;
        private Drawing.Color _FocusedColor = Drawing.Color.FromArgb(255, 255, 128);
        /// <summary>
        /// Włanściwość opisujące zachowanie kontrolki kiedy jest zaznaczona (progamowo jak i reczne)  <see cref="BiznesCheckBox.KolorFocesed"/>
        /// </summary>
        /// <value> 
        /// Nieokresloan typ wliczeniowy <see cref="Drawing.Color"/>
        /// </value>
        [System.ComponentModel.Category("CatAppearance")]
        [System.Runtime.InteropServices.DispId(-501)]
        [System.ComponentModel.Description("Color tła gdy ma FOCUS")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "255, 255, 128")]
        public Drawing.Color KolorFocesed {
            get { return this._FocusedColor; }
            set {
                if (this._FocusedColor != value) {
                    this._FocusedColor = value;
                    OnBackColorChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Włanściwość opisujące zachowanie kontrolki  <see cref="BiznesCheckBox.ReadOnly"/>
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public new Boolean ReadOnly { get { return this._readOnly; } set { this._readOnly = value; } }

        private Drawing.Color _backColor = Drawing.SystemColors.Control;
        /// <summary>
        /// Kolor tła dla kontrolki. 
        /// </summary>
        [System.ComponentModel.Description("ControlBackColorDescr")]
        [System.ComponentModel.Category("CatAppearance")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "SystemColors.Control")]
        public Drawing.Color BackColor {
            get { return this._backColor; }
            set {
                if (this._backColor != value) {
                    this._backColor = value;
                    OnBackColorChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reprezentuje Zdarzenie, w którym kontrolka odbiera imput użytkownika (na przykład kliknięcie myszy lub naciśnięcie klawisza).
        /// </summary>
        /// <param name="e"> Pobiera obiekt, który zawiera dane zdarzenia </param>
        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            this.OnBackColorChanged(e);
        }
        /// <summary>
        /// Zdarzenie, gdy kontrolka traci na czynności skupienia
        /// </summary>
        /// <param name="e"> Reprezentuje bazową klasę argumentów zdarzeń dla <see cref="BiznesCheckBox.OnLostFocus(EventArgs)"/>.</param>
        protected override void OnLostFocus(EventArgs e) {
            base.OnLostFocus(e);
            this.OnBackColorChanged(e);
        }
        /// <summary>
        /// Regenerują kontrolkę z <see cref="EventArgs"/> kiedy wartość skłądnika <see cref="BiznesCheckBox.BackColor"/> zmienia się. Surowej przesłony postaci <see cref="Control"/>.
        /// </summary>
        /// <param name="e"> Reprezentuje bazową klasę argumentów zdarzeń dla <see cref="OnBackColorChanged"/>.</param>
        protected override void OnBackColorChanged(EventArgs e) {
            base.OnBackColorChanged(e);
            // The shown background is KolorFocesed while focused, and BackColor otherwise. Every
            // setter and focus change ends up here.
            base.BackColor = this.Focused ? this._FocusedColor : this._backColor;
        }
        /// <summary>
        /// Generuje <see cref="BiznesCheckBox.OnClick(EventArgs)"/> <see cref="EventArgs"/>.
        /// </summary>
        /// <param name="e"> Reprezentuje bazową klasę argumentów zdarzeń dla <see cref="BiznesCheckBox.OnClick(EventArgs)"/>.</param>
        protected override void OnClick(EventArgs e) {
            // A read-only click first flips Checked with the event suppressed. The base click then
            // flips it back, so the value does not change and no CheckedChanged is raised.
            if (this._readOnly) {
                suppressCheckedChanged = true;
                this.Checked = !this.Checked;
            }
            try {
                base.OnClick(e);
            } finally {
                suppressCheckedChanged = false;
            }
        }
        private Boolean suppressCheckedChanged;
        /// <summary>
        /// Generuje <see cref="BiznesCheckBox.OnCheckedChanged(EventArgs)"/> <see cref="EventArgs"/>.
        /// </summary>
        /// <param name="e"> Reprezentuje bazową klasę argumentów zdarzeń dla <see cref="BiznesCheckBox.OnCheckedChanged(EventArgs)"/></param>
        protected override void OnCheckedChanged(EventArgs e) {
            // Suppressed changes reach neither the base handler nor subscribers.
            if (suppressCheckedChanged) return;
            base.OnCheckedChanged(e);
        }
    }
}
