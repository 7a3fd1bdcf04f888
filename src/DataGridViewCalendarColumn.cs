/*
 * Lets a grid column hold a date or nothing. The column uses CalendarCell as its template cell.
 * When a cell starts editing, the grid shows a CalendarEditingControl, and
 * InitializeEditingControl copies the cell's stored value into it; the picker's check box says
 * whether a date is set. When the edit is committed, the grid reads the picker's formatted value,
 * which is either a short date string or an empty string. ParseFormattedValue then turns the empty
 * string into null and anything else into a DateTime.
 */
using System;
using System.Windows.Forms;

namespace AccountSystem.Inventory
{
    /// <summary>A grid column whose cells hold a date or nothing; a cell is edited with a date picker.</summary>
    public class DataGridViewCalendarColumn : DataGridViewColumn
    {
        public DataGridViewCalendarColumn() : base(new CalendarCell()) { }
    }

    /// <summary>A date cell: empty until a date is picked (its picker's check box unticked gives nothing again).</summary>
    public class CalendarCell : DataGridViewTextBoxCell
    {
        public CalendarCell()
        {
            // Format "d" shows stored dates as short dates, the same text the editor produces with
            // ToShortDateString, so formatting and parsing read the same text.
            Style.Format = "d";
        }

        public override Type EditType { get { return typeof(CalendarEditingControl); } }

        public override Type ValueType { get { return typeof(DateTime); } }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // No base call: Mono's text box cell would put its own text box in place of the picker.
            CalendarEditingControl picker = (CalendarEditingControl)DataGridView.EditingControl;
            // Reads the stored value, not the formatted text. A null or a value that is not a date
            // leaves the picker's previous date in place and only unticks its box.
            object value = GetValue(rowIndex);
            if (value is DateTime)
                picker.Value = (DateTime)value;
            picker.Checked = value is DateTime;
            // Setting Value can raise OnValueChanged, which marks the control as changed. Clearing
            // the flag afterwards means that just opening a cell does not count as an edit.
            picker.EditingControlValueChanged = false;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            // The editor yields the empty string when its box is unticked. Returning null here
            // stores no date instead of passing that text to the base parser.
            if (formattedValue as string == "")
                return null;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    /// <summary>The date picker shown in a CalendarCell while it is edited.</summary>
    class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public CalendarEditingControl()
        {
            Format = DateTimePickerFormat.Short;
            ShowCheckBox = true;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            set
            {
                string text = value as string;
                if (!string.IsNullOrEmpty(text))
                    Value = DateTime.Parse(text);
                Checked = !string.IsNullOrEmpty(text);
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Checked ? Value.ToShortDateString() : "";
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Arrow keys, Home, End and Space always stay with the picker. Any other key goes to
            // the grid whenever the grid wants it.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.Space:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll) { }

        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public Cursor EditingPanelCursor { get { return Cursor; } }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            // The grid property is null until the grid assigns this control. The dirty notice
            // tells the grid that the cell holds a new date to commit.
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
