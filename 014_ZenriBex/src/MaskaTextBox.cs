/*
 * Edits text in which values picked from a list appear as tokens wrapped in a pair of '@'
 * separators, and keeps each token whole. Typing '@' opens a context menu built from DataSource,
 * using DisplayMember for captions and ValueMember for values, and clicking an item inserts its
 * value in separators at the caret. After text changes, key releases and mouse clicks,
 * CheckSelection moves the caret or stretches the selection out of any token. A position counts as
 * inside a token when an odd number of separators comes before it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace ZenriBex
{
    public class MaskaTextBox : TextBox
    {
        /// <summary>
        /// Tokens are the text between an opening and a closing separator, so counting separators
        /// before a position tells whether it lies inside one.
        /// </summary>
        private const char SEPARATOR_CHAR = '@';
        private ContextMenuStrip cms;
        /// <summary>
        /// Keys codes for letters and digits equal their upper-case characters: Keys.A casts to 'A'
        /// and Keys.D5 casts to '5'. So letters enter this prefix in upper case.
        /// </summary>
        private string _filtr_string = "";
        private Timer _filtr_timer;
        /// <summary>
        /// Cleared when a highlight search starts and set when a key finishes. A key handled during
        /// Application.DoEvents therefore ends an older search loop.
        /// </summary>
        private bool _filtr_is_runing;

        /// <summary>
        /// Selection left by the last CheckSelection call; comparing against it shows which way the
        /// caret or selection end moved.
        /// </summary>
        private int _last_selectionStart;
        private int _last_selectionLenght;

        /// <summary>
        /// Must be an IListSource or an IList. With anything else, null included, wstawMenu returns
        /// before showing the menu.
        /// </summary>
        [AttributeProvider(typeof (IListSource))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CatData")]
        [Description("ListControlDataSourceDescr")]
        [DefaultValue(null)]
        public Object DataSource{ get; set; }

        [Category("CatData")]
        [Description("ListControlValueMemberDescr")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public string ValueMember { get; set;}

        [Category("CatData")]
        [Description("ListControlDisplayMemberDescr")]
        [DefaultValue("")]
        [TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public string DisplayMember { get; set;}

        [DefaultValue(150)]
        [Description("Szerokość combo wyboru")]
        public int ComboWidth { get; set; }

        public MaskaTextBox()
        {
            cms = new ContextMenuStrip();
            cms.ShowImageMargin = false;
            cms.KeyDown += Cms_KeyDown;
        }

        void Cms_KeyDown(object sender, KeyEventArgs e)
        {
            // Only letters, digits and Space extend the prefix; other keys are left to the menu's
            // own handling.
            if (Char.IsLetterOrDigit((char)e.KeyCode) || e.KeyData == Keys.Space)
            {
                if (_filtr_timer != null)
                    _filtr_timer.Stop();
                // The filter collects the typed keys and matches item texts that begin with it
                // once upper-cased.
                _filtr_string += ((char)e.KeyCode);

                ToolStripItem item = null;

                foreach (ToolStripItem i in cms.Items)
                    if (i.Selected)
                        item = i;

                // The highlight stays put when it already matches. With "AB" typed and "ABC"
                // highlighted, it does not jump to an earlier item that also starts with "AB".
                if (item == null || !item.Text.ToUpper().StartsWith(_filtr_string))
                foreach (ToolStripItem i in cms.Items)
                {
                    if (i.Text.ToUpper().StartsWith(_filtr_string))
                    {
                        _filtr_is_runing = false;
                        bool up = false;
                        // Moves the highlight one row per sent arrow key until the first matching
                        // item is selected. The direction comes from comparing index positions,
                        // and DoEvents lets the menu act on each key before the next check.
                        while (!i.Selected && !_filtr_is_runing)
                        {
                            item = null;
                            foreach (ToolStripItem x in cms.Items)
                                if (x.Selected)
                                    item = x;
                            if (item != null)
                                up = cms.Items.IndexOf(i) < cms.Items.IndexOf(item);

                            SendKeys.Send((up) ? "{UP}" : "{DOWN}");
                            Application.DoEvents();
                        }
                        break;
                    }
                }

                _filtr_is_runing = true;

                if (_filtr_timer == null)
                {
                    _filtr_timer = new Timer();
                    _filtr_timer.Tick += _filtr_timer_Tick;
                    _filtr_timer.Interval = 1500;
                }
                _filtr_timer.Start();
            }
        }

        void _filtr_timer_Tick(object sender, EventArgs e)
        {
            _filtr_string = "";
            _filtr_timer.Stop();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == SEPARATOR_CHAR)
            {
                wstawMenu();
                e.Handled = true;
            }
            else if (e.KeyChar == (char)Keys.Back && SelectionLength == 0 && this.SelectionStart > 1 && this.Text[SelectionStart - 1] == SEPARATOR_CHAR)
            {
                // Backspace just after a closing separator deletes the whole token. For "x@12@"
                // with the caret at 5, the search from index 3 finds the opening separator at 1.
                // Four characters go, leaving "x" with the caret at 1.
                int startIndex = getPreviosSepeartorIndex(SelectionStart - 2);
                this.Text = Text.Remove(startIndex, SelectionStart - startIndex);
                this.SelectionStart = startIndex;
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Delete just before an opening separator removes everything through the next
            // separator. For "a@7@b" with the caret at 1, IndexOf finds 3, so three characters go
            // and "ab" remains. Delete produces no KeyPress, so it is handled here.
            if (e.KeyCode == Keys.Delete && SelectionLength == 0 && SelectionStart < TextLength && this.Text[SelectionStart] == SEPARATOR_CHAR)
            {
                int last_pos = SelectionStart;
                Text = Text.Remove(SelectionStart, Text.IndexOf(SEPARATOR_CHAR, SelectionStart + 1) + 1 - SelectionStart);
                SelectionStart = last_pos;
                e.Handled = true;
                return;
            }
            
            base.OnKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            CheckSelection();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            CheckSelection();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            CheckSelection();
        }

        /// <summary>
        /// For a caret inside a token, a move to the left sends it to the opening separator;
        /// otherwise it goes just past the closing one. In "a@12@b", a caret reaching 3 from 1
        /// jumps to 5. For a selection, the start is pulled back to the opening separator, then the
        /// end is pushed out of any token.
        /// </summary>
        protected virtual void CheckSelection()
        {
            if (_last_selectionStart == SelectionStart && _last_selectionLenght == SelectionLength)
                return;

            int sepCount = getSeparatorsCount(SelectionStart);
            int tmpLenght = SelectionLength;

            if (SelectionLength == 0)
            {
                if (sepCount % 2 != 0)
                {
                    if (_last_selectionStart > SelectionStart)
                        SelectionStart = getPreviosSepeartorIndex(SelectionStart - 1);
                    else
                        SelectionStart = this.Text.IndexOf(SEPARATOR_CHAR, SelectionStart) + 1;
                }
            }
            else
            {
                if (sepCount % 2 != 0)
                {
                    for (int i = this.SelectionStart - 1; i >= 0; i--)
                    {
                        if (Text[i] == SEPARATOR_CHAR)
                        {
                            if (i - SelectionStart > 0)
                                tmpLenght += i - SelectionStart;
                            else
                                tmpLenght += SelectionStart - i;

                            this.SelectionStart = i;
                            this.SelectionLength = tmpLenght;
                            break;
                        }
                    }
                }

                // When the end lands inside a token, it stops before the opening separator if the
                // selection shrank. Otherwise it extends past the closing separator. Selecting 3
                // characters from 0 in "a@12@b" finds the separator at 4 and gives length 5, which
                // is "a@12@".
                sepCount = getSeparatorsCount(this.SelectionStart + this.SelectionLength);
                if (sepCount % 2 != 0)
                {
                    if (this.SelectionStart + _last_selectionLenght > this.SelectionStart + this.SelectionLength)
                        this.SelectionLength = getPreviosSepeartorIndex(this.SelectionStart + this.SelectionLength - 1) - this.SelectionStart;
                    else
                        this.SelectionLength = this.Text.IndexOf(SEPARATOR_CHAR, SelectionStart + SelectionLength) - this.SelectionStart + 1;
                }
            }

            _last_selectionStart = SelectionStart;
            _last_selectionLenght = SelectionLength;
        }

        /// <summary>
        /// Scans backwards from start_index inclusive and returns -1 when no separator is found.
        /// start_index must be below Text.Length.
        /// </summary>
        private int getPreviosSepeartorIndex(int start_index)
        {
            int pos = start_index;
            while (pos >= 0)
            {
                if (this.Text[pos] == SEPARATOR_CHAR)
                    break;
                pos--;
            }
            return pos;
        }

        /// <summary>
        /// Counts separators strictly before index; an even count means index is outside every
        /// token.
        /// </summary>
        private int getSeparatorsCount(int index)
        {
            int sepCount = 0;
            string subtext = Text.Substring(0, index);
            for (int i = 0; i < subtext.Length; i++)
                if (subtext[i] == SEPARATOR_CHAR)
                    sepCount++;
            return sepCount;
        }

        private void CalculateItemsWidth()
        {

        }

        private void wstawMenu() 
        {
            // Set only when the selection is exactly one token such as "@12@", giving "12". A
            // separator inside the selection leaves it null.
            string item_value = null;
        
            try
            {
                if (SelectionLength > 0 &&
                    this.SelectedText.StartsWith(SEPARATOR_CHAR.ToString()) &&
                    this.SelectedText.EndsWith(SEPARATOR_CHAR.ToString()))
                {
                    item_value = this.SelectedText.Substring(1, SelectionLength - 2);
                    if (item_value.Contains(SEPARATOR_CHAR.ToString()))
                        item_value = null;
                }
            }
            catch { }

            cms.Items.Clear();
            PropertyDescriptor displayProperty = null;
            PropertyDescriptor valueProperty = null;
            int maxWidth = ComboWidth;

            IList items;
            if (DataSource is IListSource)
            {
                items = (DataSource as IListSource).GetList();
            }
            else if (DataSource is IList)
            {
                items = (DataSource as IList);
            }
            else
                return;

            foreach (Object item in items)
            {
                // Each descriptor comes from the first item that has it and is reused for later
                // items.
                if (displayProperty == null)
                    displayProperty = TypeDescriptor.GetProperties(item).Find(DisplayMember, false);
                if (valueProperty == null)
                    valueProperty = TypeDescriptor.GetProperties(item).Find(ValueMember, false);

                if (displayProperty != null && valueProperty != null)
                {
                    string display_value = displayProperty.GetValue(item).ToString();
                    Object value = valueProperty.GetValue(item);

                    ToolStripItem tsi = cms.Items.Add(display_value, null, cmsItemClick);

                    float width = cms.CreateGraphics().MeasureString(display_value, cms.Font).Width;

                    tsi.Tag = value;

                    try
                    {
                        // The token text is converted to the value property's type before
                        // comparing, so "12" matches an int 12. If the conversion fails, nothing
                        // is preselected.
                        if (item_value != null && value.Equals(Convert.ChangeType(item_value, valueProperty.PropertyType)))
                            tsi.Select();
                    }
                    catch { }
                }
            }

            cms.MaximumSize = new Size(maxWidth, 200);

            Point p = this.GetPositionFromCharIndex(SelectionStart - 1);
            p.Offset(12, 0);

            cms.Show(this, p);
        }

        private void cmsItemClick(object sender, EventArgs e)
        {
             (sender as ToolStripMenuItem).DropDown.Close();
             addItemToText((sender as ToolStripMenuItem).Tag);
        }

        private void addItemToText(Object item)
        {
            int index = SelectionStart;

            if (SelectionLength > 0)
                this.Text = Text.Remove(SelectionStart, SelectionLength);

            Text = this.Text.Insert(index, SEPARATOR_CHAR + item.ToString() + SEPARATOR_CHAR);

            ReadOnly = false;

            Select();
            SelectionStart = index + item.ToString().Length + 2;
            SelectionLength = 0;
            ScrollToCaret();
        }
    }
}
