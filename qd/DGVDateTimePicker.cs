/*
 * DataGridView column whose cells keep dates as yyyy-MM-dd text but edit them in a DateTimePicker.
 * The column uses DGVDateTimeCell as its cell template; when editing starts the grid creates the
 * DGVDateTimeEdit named by EditType, the cell copies its value and the column's ShowUpDown into
 * it, and the control marks the cell dirty on each change so the grid reads its formatted text
 * back.
 */
using System;
using System.Windows.Forms;

namespace qd
{
    /// <summary>
    /// 日期列：单元格存 yyyy-MM-dd 文本，编辑时用 DateTimePicker
    /// </summary>
    public class DGVDateTimePicker : DataGridViewColumn
    {
        public DGVDateTimePicker() : base(new DGVDateTimeCell())
        {
        }

        /// <summary>
        /// Copied into the editing control each time a cell enters edit mode, so a change takes
        /// effect on the next edit.
        /// </summary>
        public bool ShowUpDown { get; set; }
    }

    public class DGVDateTimeCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DGVDateTimeEdit); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text-box cell puts its own TextBox in place of the editing control; there the grid has set ours already
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DGVDateTimeEdit dtp = (DGVDateTimeEdit)DataGridView.EditingControl;
            dtp.EditingControlFormattedValue = Value;
            // The cast requires the cell to belong to a DGVDateTimePicker column.
            dtp.ShowUpDown = ((DGVDateTimePicker)OwningColumn).ShowUpDown;
        }
    }

    public class DGVDateTimeEdit : DateTimePicker, IDataGridViewEditingControl
    {
        public DGVDateTimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd";
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursor; } }
        /// <summary>
        /// Returning false keeps the grid from repositioning the editor when the value changes.
        /// </summary>
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            // Only the date part reaches the cell; any time of day is dropped.
            get { return Value.ToString("yyyy-MM-dd"); }
            set
            {
                DateTime d;
                // Convert.ToString gives "" for null or DBNull, so an empty or unparseable cell
                // opens at today's date.
                Value = DateTime.TryParse(Convert.ToString(value), out d) ? d : DateTime.Today;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Arrow, Home and End keys stay in the picker for moving through and changing date
            // parts; other keys go to the picker only when the grid does not want them.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: case Keys.Home: case Keys.End:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        /// <summary>
        /// The flag and NotifyCurrentCellDirty tell the grid there is a value to commit; the null
        /// check covers changes made before the grid attaches the control.
        /// </summary>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
