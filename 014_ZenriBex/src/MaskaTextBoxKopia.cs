/*
 * Extends a text box so that typing '@' opens a drop-down list beside the caret, and the chosen
 * value is inserted as an '@value@' token. The list takes its items through DataSource,
 * ValueMember and DisplayMember. While the list is open the text box is read-only. Closing the
 * drop-down or pressing Enter inserts the token, takes the list off the form and restores editing.
 * Backspace and Delete treat each token as one unit: the parity of the '@' count before the caret
 * tells whether the caret sits inside a token, and the key then selects the whole token instead of
 * removing one character.
 */
namespace ZenriBex {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class MaskaTextBoxKopia : TextBox {

        /// <summary>
        /// Created once in the constructor, the list has no parent until wstaw_combo adds it to the
        /// form, and the handlers remove it again.
        /// </summary>
        private ComboBox cb;

        /// <summary>
        /// Backing value for ComboWidth; the constructor applies it to the list, so the default
        /// list width is 150.
        /// </summary>
        protected int _comboWidth = 150;

        /// <summary>
        /// Two-step state for Delete on an opening '@': 0 means the next such Delete selects the
        /// token, and 1 means it cuts the token that was selected.
        /// </summary>
        private int klik;

        /// <summary>
        /// Items come from this source, and the inserted text is built from the list's
        /// SelectedValue, so ValueMember decides what goes between the two '@' signs.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [AttributeProvider(typeof(IListSource))]
        [Category("CatData")]
        [Description("ListControlDataSourceDescr")]
        [DefaultValue("")]
        public object DataSource {

            get {

                return cb.DataSource;
            }

            set {

                cb.DataSource = value;
            }
        }

        [Category("CatData")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [Description("ListControlValueMemberDescr")]
        public string ValueMember {

            get {

                return cb.ValueMember;
            }

            set {

                cb.ValueMember = value;
            }
        }

        /// <summary>
        /// Controls only what the list shows; the inserted token text comes from SelectedValue
        /// instead.
        /// </summary>
        [TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DefaultValue("")]
        [Description("ListControlDisplayMemberDescr")]
        [Category("CatData")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public string DisplayMember {

            get {

                return cb.DisplayMember;
            }

            set {

                cb.DisplayMember = value;
            }
        }

        /// <summary>
        /// The list is resized only when the value changes. CalculateItemsWidth can still make the
        /// drop-down part wider than this.
        /// </summary>
        [DefaultValue(150)]
        [Description("Szerokość combo wyboru")]
        public int ComboWidth {

            get {

                return _comboWidth;
            }

            set {

                if (_comboWidth != value) {

                    _comboWidth = value;
                    cb.Width = _comboWidth;
                }
            }
        }

        /// <summary>
        /// The list and its handlers are set up once here, so every later showing reuses the same
        /// instance and subscriptions. DropDownList style lets the user pick only existing items.
        /// </summary>
        public MaskaTextBoxKopia() {

            cb = new ComboBox();
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.KeyPress += new KeyPressEventHandler(cb_KeyPress);
            cb.DropDownClosed += new EventHandler(cb_DropDownClosed);
            cb.KeyDown += new KeyEventHandler(cb_KeyDown);
            cb.MouseMove += new MouseEventHandler(cb_MouseMove);
            cb.Width = ComboWidth;
        }

        /// <summary>
        /// Handles '@' by opening the list, and handles Backspace near a token by selecting the
        /// whole token. Other keys fall through to base.OnKeyPress, which raises KeyPress.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e) {

            // The caret is moved to the end so the value is later inserted after all existing
            // text. The box goes read-only so the text cannot be edited while the list has focus.
            if (e.KeyChar.ToString() == "@") {
                string s = this.Text;
                this.SelectionStart = this.TextLength;
                this.SelectionStart = this.TextLength;
                this.ReadOnly = true;
                wstaw_combo(s);
                // Focus moves to the list so Up, Down and Enter reach its handlers; focus leaving
                // the list fires cb_LostFocus.
                cb.Select();
            }
            else if (e.KeyChar == 0x8) {

                // 0x8 is the Backspace character. At position 0 there is nothing to the left, so
                // the method returns before any token logic.
                if (this.SelectionStart == 0) {
                    return;
                }

                // The caret is right after an '@' and nothing is selected. The parity of the '@'
                // count up to the caret tells whether that '@' closes a token (even) or opens one
                // (odd).
                if (this.Text[this.SelectionStart - 1] == '@' && this.SelectionLength == 0) {

                    string pomoc = this.Text.Substring(0, this.SelectionStart);
                    char find = '@';
                    int licznik = 0;

                    // '@' has no special meaning in a regular expression, so Matches simply counts
                    // the '@' characters in pomoc.
                    System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(pomoc, @find.ToString());
                    licznik = matches.Count;

                    // On an even count the loop walks left from the character before the closing
                    // '@' to the opening one. Example: Text "ab@x@" with the caret at 5 gives
                    // policz 2, so the selection starts at 2 with length 3, which is "@x@".
                    if ((((int)(licznik / 2)) * 2) == licznik) {

                        int policz = this.SelectionStart - 2;

                        for (; policz >= 0; policz--) {
                            if (this.Text[policz] == '@') {
                                break;
                            }
                        }

                        if (this.TextLength == this.SelectionStart) {

                            int d = this.SelectionStart - policz;
                            this.SelectionStart = policz;
                            this.SelectionLength = d;
                            // Marking the key handled stops this Backspace from deleting. With the
                            // token now selected, the next Backspace matches neither branch, and
                            // the default handling deletes the selection.
                            e.Handled = true;
                        }
                        else {

                            // The caret is not at the end, so the text is reassigned from its two
                            // halves. The selection is then placed over the token from policz,
                            // covering SelectionStart - policz characters.
                            int przesunac = this.SelectionStart - policz;
                            string doprzesuniecia = this.Text.Substring(0, this.SelectionStart);
                            string zachowac = this.Text.Substring(this.SelectionStart, this.TextLength - this.SelectionStart);
                            this.Text = doprzesuniecia + zachowac;
                            this.SelectionStart = policz;
                            this.SelectionLength = przesunac;
                            e.Handled = true;
                        }
                    }
                    else {

                        // On an odd count the '@' before the caret opens a token. The scan walks
                        // right to the closing '@', with the length starting at 2 for the two
                        // delimiters. Example: "a@xy@b" with the caret at 2 stops at index 4 with
                        // length 4, so the selection starts at 1 and covers "@xy@".
                        int licznik_znakow_pomocniczych = 2;
                        int policz = this.SelectionStart;

                        for (; policz < this.TextLength; policz++) {

                            if (this.Text[policz] == '@') {
                                break;
                            }

                            licznik_znakow_pomocniczych++;
                        }

                        // At the end of the text the scan does not run, so policz equals
                        // SelectionStart and the selection is empty.
                        if (this.TextLength == this.SelectionStart) {

                            int d = this.SelectionStart - policz;
                            this.SelectionStart = policz;
                            this.SelectionLength = d;
                            e.Handled = true;
                        }
                        else {

                            int pozycja = this.SelectionStart - 1;
                            string doprzesuniecia = this.Text.Substring(0, this.SelectionStart - 1);
                            string zachowac = this.Text.Substring(this.SelectionStart - 1, this.TextLength - (this.SelectionStart - 1));
                            this.Text = doprzesuniecia + zachowac;
                            this.SelectionStart = pozycja;
                            this.SelectionLength = licznik_znakow_pomocniczych;
                            e.Handled = true;
                        }
                    }
                }
                else if (this.SelectionLength == 0) {

                    // The caret follows an ordinary character. An odd '@' count means the caret is
                    // inside a token, which is then selected whole; an even count means it is
                    // outside any token.
                    string pomoc = this.Text.Substring(0, this.SelectionStart);
                    char find = '@';
                    int licznik = 0;

                    System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(pomoc, @find.ToString());
                    licznik = matches.Count;

                    if ((((int)(licznik / 2)) * 2) != licznik) {

                        int licznik_znakow_pomocniczych = 2;
                        int d = 0;
                        int policz = this.SelectionStart;

                        // Walks left until the character before policz is '@', so d ends just
                        // after the opening '@'. The next loop counts the token body up to the
                        // closing '@'. Example: "a@xy@b" with the caret at 3 gives d 2 and length
                        // 4, selecting "@xy@" from index 1.
                        for (; policz >= 0; policz--) {

                            if (this.Text[policz - 1] == '@') {
                                break;
                            }
                        }

                        d = policz;

                        for (; policz <= this.TextLength; policz++) {

                            if (this.Text[policz] == '@') {
                                break;
                            }

                            licznik_znakow_pomocniczych++;
                        }

                        string doprzesuniecia = this.Text.Substring(0, this.SelectionStart - 1);
                        string zachowac = this.Text.Substring(this.SelectionStart - 1, this.TextLength - (this.SelectionStart - 1));
                        this.Text = doprzesuniecia + zachowac;
                        this.SelectionStart = d - 1;
                        this.SelectionLength = licznik_znakow_pomocniczych;
                        e.Handled = true;
                    }
                    else {
                        // Outside a token the method returns without calling base.OnKeyPress, so
                        // KeyPress is not raised. The key stays unhandled, so the default deletion
                        // still happens.
                        return;
                    }
                }
            }

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Gives Delete the same token handling as Backspace, but looks at the character at the
        /// caret instead of the one before it; other keys reach base.OnKeyDown.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {

            if (e.KeyCode == Keys.Delete) {

                // At the end of the text there is nothing to the right, so the method returns
                // without raising KeyDown.
                if (this.TextLength == this.SelectionStart) {
                    return;
                }

                // The '@' at the caret is included in the count, so an even count means it closes
                // a token and an odd count means it opens one.
                if (this.Text[this.SelectionStart] == '@') {

                    string pomoc = this.Text.Substring(0, this.SelectionStart + 1);
                    char find = '@';
                    int licznik = 0;

                    System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(pomoc, @find.ToString());
                    licznik = matches.Count;

                    if ((((int)(licznik / 2)) * 2) == licznik) {

                        // Walks left from the character before the closing '@' to the opening one.
                        // Example: "a@xy@b" with the caret at 4 finds policz 1, and przesunac = 4
                        // - 0 = 4, which selects "@xy@".
                        int policz = this.SelectionStart - 1;

                        for (; policz >= 0; policz--) {

                            if (this.Text[policz] == '@') {
                                break;
                            }
                        }

                        if (this.TextLength == this.SelectionStart) {

                            int d = this.SelectionStart;
                            this.SelectionStart = policz;
                            this.SelectionLength = d;
                            e.Handled = true;
                        }
                        else {

                            int przesunac = this.SelectionStart - (policz - 1);
                            string doprzesuniecia = this.Text.Substring(0, this.SelectionStart + 1);
                            string zachowac = this.Text.Substring(this.SelectionStart + 1, this.TextLength - this.SelectionStart - 1);
                            this.Text = doprzesuniecia + zachowac;
                            this.SelectionStart = policz;
                            this.SelectionLength = przesunac;
                            e.Handled = true;
                        }
                    }
                    else {

                        // An opening '@' is at the caret. The loop checks the character after
                        // policz and adds one per body character to the 2 counted for the
                        // delimiters. Math.Min keeps the length within the text after the caret.
                        int licznik_znakow_pomocniczych = 2;
                        int policz = this.SelectionStart;

                        for (; policz + 1 < this.TextLength; policz++) {

                            if (this.Text[policz + 1] == '@') {
                                break;
                            }

                            licznik_znakow_pomocniczych++;
                        }

                        licznik_znakow_pomocniczych = Math.Min(licznik_znakow_pomocniczych, this.TextLength - this.SelectionStart);

                        if (this.TextLength == this.SelectionStart) {

                            int d = this.SelectionStart - policz;
                            this.SelectionStart = policz;
                            this.SelectionLength = d;
                            e.Handled = true;
                            klik = 1;
                        }
                        else if (klik == 0) {

                            // The first Delete on an opening '@' selects the token and sets klik,
                            // so the next Delete takes the last branch. Example: "a@xy@b" with the
                            // caret at 1 gives length 4 and selects "@xy@".
                            int pozycja = this.SelectionStart;
                            string doprzesuniecia = this.Text.Substring(0, this.SelectionStart);
                            string zachowac = this.Text.Substring(this.SelectionStart, this.TextLength - this.SelectionStart);
                            this.Text = doprzesuniecia + zachowac;
                            this.SelectionStart = pozycja;
                            this.SelectionLength = licznik_znakow_pomocniczych;
                            e.Handled = true;
                            klik = 1;
                        }
                        else {

                            // The second Delete cuts licznik_znakow_pomocniczych characters at the
                            // caret out of the text directly, turning "a@xy@b" into "ab" with the
                            // caret at 1, and resets klik.
                            int pozycja = this.SelectionStart;
                            string doprzesuniecia = this.Text.Substring(0, this.SelectionStart);
                            string zachowac = this.Text.Substring(this.SelectionStart + licznik_znakow_pomocniczych, this.TextLength - (this.SelectionStart + licznik_znakow_pomocniczych));
                            this.Text = doprzesuniecia + zachowac;
                            this.SelectionStart = pozycja;
                            e.Handled = true;
                            klik = 0;
                        }
                    }
                }
                else {

                    // An ordinary character is at the caret, so the count covers only the text
                    // before it. Inside a token (odd count) the same scans as in OnKeyPress select
                    // the whole token. Outside one, the method returns without raising KeyDown and
                    // the default delete proceeds.
                    string pomoc = this.Text.Substring(0, this.SelectionStart);
                    char find = '@';
                    int licznik = 0;

                    System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(pomoc, @find.ToString());
                    licznik = matches.Count;

                    if ((((int)(licznik / 2)) * 2) != licznik) {

                        int licznik_znakow_pomocniczych = 2;
                        int d = 0;
                        int policz = this.SelectionStart;

                        for (; policz >= 0; policz--) {

                            if (this.Text[policz - 1] == '@') {
                                break;
                            }
                        }

                        d = policz;

                        for (; policz <= this.TextLength; policz++) {

                            if (this.Text[policz] == '@') {
                                break;
                            }

                            licznik_znakow_pomocniczych++;
                        }

                        string doprzesuniecia = this.Text.Substring(0, this.SelectionStart - 1);
                        string zachowac = this.Text.Substring(this.SelectionStart - 1, this.TextLength - (this.SelectionStart - 1));
                        this.Text = doprzesuniecia + zachowac;
                        this.SelectionStart = d - 1;
                        this.SelectionLength = licznik_znakow_pomocniczych;
                        e.Handled = true;
                    }
                    else {
                        return;
                    }
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Widens only the drop-down part. It measures each item's display text in the list's font,
        /// starting from the list's own width, and sets DropDownWidth to the widest value plus one
        /// pixel when that exceeds the list width. With no items it does nothing.
        /// </summary>
        private void CalculateItemsWidth() {

            if (cb != null && cb.Items.Count > 0) {

                Graphics graph = cb.CreateGraphics();
                float width = cb.Width;

                foreach (object i in cb.Items) {

                    float w = graph.MeasureString(cb.GetItemText(i), cb.Font).Width;
                    if (width < w) {
                        width = w;
                    }
                }

                if (width != cb.Width) {
                    cb.DropDownWidth = (int)width + 1;
                }
            }
        }

        private void wstaw_combo(string napis) {

            int kursor = this.SelectionStart;
            Point pozycja = this.Location;
            // The X offset is the pixel position of the character before the caret plus 12, added
            // to the text box's left edge in its parent. Y stays at the text box's top.
            pozycja.X += this.GetPositionFromCharIndex(kursor - 1).X + 12;
            cb.Location = pozycja;

            if (cb.Items.Count > 0) {
                // Preselecting the first item gives SelectedValue a value even if the user
                // confirms without moving through the list.
                cb.SelectedItem = cb.Items[0];
            }

            cb.Font = new Font("Tahoma", this.Font.Size, FontStyle.Regular);
            cb.FlatStyle = FlatStyle.System;
            cb.LostFocus += new EventHandler(cb_LostFocus);
            System.Windows.Forms.Form frm = this.FindForm();
            // The position so far is in the parent's coordinates, but the list is added to the
            // form, so it is converted through screen coordinates into form client coordinates.
            // This matters when the text box sits inside a nested container.
            pozycja = this.Parent.PointToScreen(cb.Location);
            pozycja = frm.PointToClient(pozycja);
            cb.Location = pozycja;
            frm.Controls.Add(cb);
            // Bringing the list to the front keeps it above controls already on the form. The
            // width calculation runs after the font is set, so it measures with Tahoma.
            cb.BringToFront();
            CalculateItemsWidth();
        }

        /// <summary>
        /// Focus leaving the list ends insertion without adding a token: editing is restored and
        /// the list is taken off its container.
        /// </summary>
        private void cb_LostFocus(object sender, EventArgs e) {

            this.ReadOnly = false;

            if (this.Parent is System.Windows.Forms.TabPage || this.Parent is System.Windows.Forms.GroupBox) {
                this.Parent.Controls.Remove(cb);
            }
            else {
                this.FindForm().Controls.Remove(cb);
            }

            this.FindForm().Controls.Remove(cb);
        }

        private void cb_MouseMove(object sender, MouseEventArgs e) {

            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Closing the drop-down confirms the choice. '@' + SelectedValue + '@' is inserted at the
        /// caret, which OnKeyPress had moved to the end, so "ab" with value 7 becomes "ab@7@". The
        /// list is then removed and focus returns with the caret at the end.
        /// </summary>
        private void cb_DropDownClosed(object sender, EventArgs e) {

            Text = this.Text.Insert(this.SelectionStart, "@" + cb.SelectedValue + "@");
            this.FindForm().Controls.Remove(cb);
            this.ReadOnly = false;
            this.Select();
            this.SelectionStart = this.TextLength;
            // Removing the handler before adding it keeps a single TextCombo_MouseMove
            // subscription however many tokens are inserted. That handler restores the I-beam
            // cursor that cb_MouseMove replaced with an arrow.
            this.MouseMove -= TextCombo_MouseMove;
            this.MouseMove += TextCombo_MouseMove;
        }

        private void TextCombo_MouseMove(object sender, MouseEventArgs e) {

            this.Cursor = Cursors.IBeam;
        }

        /// <summary>
        /// Up or Down opens the drop-down, whose closing then fires cb_DropDownClosed to insert the
        /// token.
        /// </summary>
        private void cb_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
                cb.DroppedDown = true;
            }
        }

        /// <summary>
        /// Enter confirms the choice the same way closing the drop-down does. The Contains check
        /// skips the insertion once the list is already off the form.
        /// </summary>
        private void cb_KeyPress(object sender, KeyPressEventArgs e) {

            Form frm = this.FindForm();

            if (e.KeyChar == '\r' && frm != null && frm.Controls.Contains(cb)) {

                Text = Text.Insert(this.SelectionStart, "@" + cb.SelectedValue + "@");
                frm.Controls.Remove(cb);
                this.ReadOnly = false;
                this.Select();
                this.SelectionStart = this.TextLength;
            }
        }
    }
}
