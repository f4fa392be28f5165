using System;
using System.Windows.Forms;

namespace Sydeza.GbxConfigurationUtility.Configuration
{
  /// <summary>
  /// DataGridView column of dates: shown as text, edited with a date picker.
  /// </summary>
  public class CalendarColumn : DataGridViewColumn
  {
    public CalendarColumn() : base(new CalendarCell())
    {
    }
  }

  public class CalendarCell : DataGridViewTextBoxCell
  {
    public CalendarCell()
    {
      Style.Format = "d";
    }

    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      // Mono's text box cell would put its own text box editor in place of the picker; the
      // DataGridViewCell code under it only checks, so on Mono the base call is left out.
      if (Type.GetType("Mono.Runtime") == null)
        base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
      var picker = (CalendarEditingControl)DataGridView.EditingControl;
      // The new-row placeholder has no value yet.
      picker.Value = Value == null ? (DateTime)DefaultNewRowValue : (DateTime)Value;
    }

    public override Type EditType { get { return typeof(CalendarEditingControl); } }

    public override Type ValueType { get { return typeof(DateTime); } }

    public override object DefaultNewRowValue { get { return DateTime.Now; } }
  }

  /// <summary>
  /// The date picker the grid places over a CalendarCell while it is edited.
  /// </summary>
  class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
  {
    public CalendarEditingControl()
    {
      Format = DateTimePickerFormat.Short;
    }

    public DataGridView EditingControlDataGridView { get; set; }

    public int EditingControlRowIndex { get; set; }

    public bool EditingControlValueChanged { get; set; }

    public object EditingControlFormattedValue
    {
      get { return Value.ToShortDateString(); }
      set { Value = DateTime.Parse((string)value); }
    }

    public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
    {
      return EditingControlFormattedValue;
    }

    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
      Font = dataGridViewCellStyle.Font;
      CalendarForeColor = dataGridViewCellStyle.ForeColor;
      CalendarMonthBackground = dataGridViewCellStyle.BackColor;
    }

    /// <summary>
    /// The picker keeps the keys it uses to move between and change date parts.
    /// </summary>
    public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
    {
      switch (keyData & Keys.KeyCode)
      {
        case Keys.Left:
        case Keys.Up:
        case Keys.Down:
        case Keys.Right:
        case Keys.Home:
        case Keys.End:
        case Keys.PageDown:
        case Keys.PageUp:
          return true;
        default:
          return !dataGridViewWantsInputKey;
      }
    }

    public void PrepareEditingControlForEdit(bool selectAll)
    {
    }

    public bool RepositionEditingControlOnValueChange { get { return false; } }

    public Cursor EditingPanelCursor { get { return base.Cursor; } }

    /// <summary>
    /// Tells the grid the cell is dirty, so the picked date is committed.
    /// </summary>
    protected override void OnValueChanged(EventArgs eventargs)
    {
      EditingControlValueChanged = true;
      // Mono hands the grid to the picker only after the cell has set its first value.
      EditingControlDataGridView?.NotifyCurrentCellDirty(true);
      base.OnValueChanged(eventargs);
    }
  }
}
