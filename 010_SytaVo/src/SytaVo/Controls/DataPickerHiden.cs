/*
 * A date picker with a nullable value, where its checkbox means "has a date". When the box is
 * unchecked, a label covers the date text so the field looks empty, and Value reads as null while
 * MinimumDateTime is stored underneath. The _fireValueChangedEvents flag blocks re-entrant
 * handling whenever the control changes its own value. WndProc marks native date changes as user
 * edits, and OnValueChanged keeps the check state and the stored date consistent. Checked and
 * ShowCheckBox are made compile errors to use, so the check state is driven only through Value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SytaVo.Controls
{
	public class DataPickerHiden : DateTimePicker
	{

		private Label lbl_zakrycie;
    /// <summary>
    /// While false, OnValueChanged does nothing at all, neither normalising the value nor raising
    /// the event.
    /// </summary>
    private bool _fireValueChangedEvents = true;

    #region PROPERTIES

    [Browsable(false)]
    [Category("CatBehavior")]
    [Description("DateTimePickerCheckedDescr")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Obsolete("Do not use this property", true)]
    public new bool Checked
    {
      get { return base.Checked; }
    }

    public new DateTime? Value
    {
      get
      {
        if (base.Checked)
          return base.Value;

        return null;
      }
      set
      {
        // The base.Value writes in SetValeCore would call OnValueChanged, and the flag makes those
        // calls no-ops.
        _fireValueChangedEvents = false;

        if (value.HasValue)
        {
          SetValeCore(value.Value);
          base.Checked = true;
        }
        else
        {
          SetValeCore(DateTimePicker.MinimumDateTime);
          base.Checked = false;
        }
        _fireValueChangedEvents = true;
        // This calls the base method directly, skipping this override's normalisation, so one
        // event is raised per assignment.
        base.OnValueChanged(new EventArgs());

        set_lbl_zakrycie_visible();
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Do not use this property", true)]
    private new bool ShowCheckBox
    {
      get { return base.ShowCheckBox; }
    }

    #endregion

		public DataPickerHiden()
		{
			lbl_zakrycie = new Label();
			lbl_zakrycie.Location = new Point(18, 1);
			lbl_zakrycie.Visible = false;
			Controls.Add(lbl_zakrycie);

			base.ShowCheckBox = true;
		}

		protected override void WndProc(ref Message m)
		{
			const int WM_NOTIFY = 0x204E;
			const int DTN_DATETIMECHANGE = -759;
			bool valueChengByUser = false;
			if (m.HWnd == Handle && m.Msg == WM_NOTIFY)
			{
        if (NativeMethods.NMHDR.FromMessage(m).Code == DTN_DATETIMECHANGE)
				{
					// The change counts as a user edit only if it is not already suppressed, and
					// it stays suppressed while the native control updates.
					valueChengByUser = _fireValueChangedEvents;
					_fireValueChangedEvents = false;
					set_lbl_zakrycie_visible();
				}
			}

			base.WndProc(ref m);

			if(valueChengByUser)
			{
        // When a custom format has no day part, the day is forced to 1, so a picked day 15 becomes
        // day 1 of the same month and year.
        if (this.Format == DateTimePickerFormat.Custom && !this.CustomFormat.Contains("d"))
				{// zawsze ustaw DayOfMonth = 1
					if (base.Value.Day != 1)
            this.SetValeCore(new DateTime(base.Value.Year, base.Value.Month, 1));
				}

				_fireValueChangedEvents = true;
				// This call goes through the override with the flag restored, so the value is
				// normalised and the event is raised.
				OnValueChanged(new EventArgs());
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			int w = 0;
			using (Graphics g = this.CreateGraphics())
			{
				w = CheckBoxRenderer.GetGlyphSize(g, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal).Width;
			}
			// Half the space left beside the glyph is used as the margin. For example, height 20
			// and glyph width 13 give top 3, so the label starts at 16 and is Width minus 18 wide.
			int top = (this.Height - w) / 2;
			lbl_zakrycie.Left = top + w;
			lbl_zakrycie.Size = new Size(this.Size.Width - lbl_zakrycie.Left - 2, this.Size.Height - 2);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			set_lbl_zakrycie_visible();
		}

    protected override void OnValueChanged(EventArgs eventargs)
    {
      if (_fireValueChangedEvents)
      {
        // If the box is checked while the value still holds MinDate, as when it has just been
        // ticked from empty, the value jumps to now.
        if (base.Checked && base.Value == MinDate)
        {
          _fireValueChangedEvents = false;
          SetValeCore(DateTime.Now);
          _fireValueChangedEvents = true;
        }
        else if (!base.Checked && base.Value != MinDate)
        {
          _fireValueChangedEvents = false;
          SetValeCore(DateTimePicker.MinimumDateTime);
          base.Checked = false;
          _fireValueChangedEvents = true;
        }
        
        base.OnValueChanged(eventargs);
        set_lbl_zakrycie_visible();
      }
    }

    protected virtual void SetValeCore(DateTime data)
    {
      // Dates outside the MinDate to MaxDate range are clamped to the nearest bound instead of
      // being assigned.
      if (MinDate <= data && MaxDate >= data)
        base.Value = data;
      else
      {
        if (MinDate > data)
          base.Value = MinDate;
        else if(MaxDate < data)
          base.Value = MaxDate;
      }
    }

    private void set_lbl_zakrycie_visible()
    {
      lbl_zakrycie.Visible = !base.Checked;
    }
	}
}
