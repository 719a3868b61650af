/*
 * A rich text box that recolors its whole text after every text change, using the regex sets of
 * the chosen ISkladnia (SQL, XML or none). Recolor selects each match and sets its color, and
 * while it runs, paint messages are swallowed and OnTextChanged returns early, so the per-match
 * selections neither flicker nor start another pass. The user's selection is saved first and
 * restored afterwards.
 */
using System;
using System.Windows.Forms;
using Obraz = System.Drawing.Image;
using Drawing = System.Drawing;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka umożliwiająca edycję zaznaczenie kolorem ważnych części skryptu
    /// </summary>
    /// <remarks>
    /// Najlepiej zachować odstępy odpowiednie obu stron przy słowach kluczowych i fragmenty zdefiniowane w pliko <see cref="SkladniaSQL"/>
    /// </remarks> 
    public class SyntaxHighlightBox : RichTextBox
    {
        /// <summary>
        /// Opisuje Wyliczane Wartości dla kontrolki <see cref="SyntaxHighlightBox"/>
        /// </summary>
        public enum HighlightSkladnia { None,  SQL, XML }
        /// <summary>
        /// While true, WndProc drops WM_PAINT (message 15) so the selection changes made by Recolor
        /// are not drawn one by one.
        /// </summary>
        private bool _PaintSuspend;
        /// <summary>
        /// Null for None, and Recolor then only toggles isRecolored and leaves the colors as they
        /// are.
        /// </summary>
        private ISkladnia _skladnia;
        private HighlightSkladnia _highlightSkladnia;

        #region WŁAŚCIWOŚCI

        /// <summary>
        /// Definiuje wybrany skrypt dla kontrolki  <see cref="SyntaxHighlightBox"/>
        /// </summary>
        /// <value> Nieokreslony typu <see cref="SyntaxHighlightBox.HighlightSkladnia"/> </value>
        /// <example>
        /// Zmiana właściwości powoduje odświerzenie danych 
        /// </example>
        [System.ComponentModel.DefaultValueAttribute(typeof(HighlightSkladnia), "None")]
        public HighlightSkladnia Skladnia
        {
            get { return _highlightSkladnia; }
            set
            {
                if (_highlightSkladnia != value)
                {
                    _highlightSkladnia = value;
                    switch (_highlightSkladnia)
                    {
                        case HighlightSkladnia.None: _skladnia = null; break;
                        case HighlightSkladnia.SQL: _skladnia = new SkladniaSQL(); break;
                        case HighlightSkladnia.XML: _skladnia = new SkladniaXML(); break;
                    }

                    // Changing the syntax recolors at once; choosing None leaves the last colors
                    // in place, because Recolor skips all work when _skladnia is null.
                    Recolor();
                }
            }
        }

        #endregion

        /// <summary>
        /// Konstruktor kontolki
        /// </summary>
        public SyntaxHighlightBox()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Pełen wymalowaniank olorów tekstu dla <see cref="SyntaxHighlightBox"/>
        /// </summary>
        private void Recolor()
        {
            // Set for the whole pass so OnTextChanged ignores changes made while coloring.
            isRecolored = true;

            if (_skladnia != null)
            {
                this.SuspendLayout();
                _PaintSuspend = true;
                Int32 selectionIndex = this.SelectionStart;
                Int32 selectionLength = this.SelectionLength;

                // Color all the text
                this.SelectAll();
                // The text is reset to ForeColor first; later passes then overwrite earlier ones,
                // so comments are colored last and win over keywords inside them.
                this.SelectionColor = this.ForeColor;

                //słowa kluczowe
                if (_skladnia.RegexSlowaKluczowe != null)
                    foreach (System.Text.RegularExpressions.Match m in _skladnia.RegexSlowaKluczowe.Matches(this.Text))
                        setColor(m, _skladnia.ColorSlowaKluczowe);

                //pozostałe
                foreach (var r in _skladnia.Inne)
                    foreach (System.Text.RegularExpressions.Match m in r.Value.Matches(this.Text))
                        setColor(m, r.Key);

                //komentarze
                if (_skladnia.RegexKomentaz != null)
                    foreach (System.Text.RegularExpressions.Match nextMatch in _skladnia.RegexKomentaz.Matches(this.Text))
                        setColor(nextMatch, _skladnia.ColorKomoentaz);

                //linije z komentarzami
                if (_skladnia.RegexKomentarzLinia != null)
                    for (int i = 0, lineStart = 0; i < this.Lines.Length; ++i)
                    {
                        // Matches per line, so lineStart turns the line-relative index into a text
                        // index. Each line adds its length plus 1 for its break; for lines "ab"
                        // and "cde" the second starts at 3.
                        System.Text.RegularExpressions.Match nextMatch = _skladnia.RegexKomentarzLinia.Match(this.Lines[i]);

                        if ( nextMatch != null)
                        {
                            this.Select(lineStart + nextMatch.Index, nextMatch.Length);
                            this.SelectionColor = _skladnia.ColorKomoentaz;
                        }
                        lineStart += this.Lines[i].Length + 1;
                    }

                // Restore the selection
                this.Select(selectionIndex, selectionLength);
                // After the selection is restored, its color is reset to ForeColor, so text typed
                // at the caret does not take the color of the last match.
                this.SelectionColor = this.ForeColor;

                this.ScrollToCaret();

                _PaintSuspend = false;
                this.ResumeLayout();
            }
            isRecolored = false;
        }

        private void setColor(System.Text.RegularExpressions.Match m,Drawing.Color c)
        {
            // A regex with a named group "value" colors only that group, for example a keyword
            // matched together with its surrounding spaces; a missing group returns a failed
            // Group, so the whole match is used.
            if (m.Groups.Count > 0 &&  m.Groups["value"] != null && m.Groups["value"].Success)
                this.Select(m.Groups["value"].Index, m.Groups["value"].Length);
            else
                this.Select(m.Index, m.Length);                
            this.SelectionColor = c;
        }

        protected override void WndProc(ref Message m)
        {
            // 15 is WM_PAINT; returning without the base call skips painting only while
            // _PaintSuspend is set.
            if (m.Msg == 15 && this._PaintSuspend)
            {
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            // During recoloring neither the base handler nor the TextChanged event runs.
            if (isRecolored) return;
           
            base.OnTextChanged(e);
            this.Recolor();
        }

        /// <summary>
        /// Bezpiecze usunięcie
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        Boolean isRecolored;
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
    }
}
