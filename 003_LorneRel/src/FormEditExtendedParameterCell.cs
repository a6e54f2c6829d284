/*
 * Edits one packed extended parameter value through one labelled row per entry in ParamItems. The
 * value starts from the list's cell for this parameter number and axis. InitializeItems builds the
 * editors and stores them in _itemEditors in the same order as ParamItems, and buttonOk_Click
 * relies on that shared index to read them back. On OK, each item writes its part into the value
 * in turn through SetString or SetValue, and the result becomes Data. Cancel leaves Data as it was
 * opened.
 */
using MelveNor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorneRel
{
    /// <summary>
    /// Edits one extended parameter value that packs several items (the "sub" entries of its
    /// format): one row per item, a drop-down for items with a list of choices, a number box for
    /// the others. OK packs the items back into Data.
    /// </summary>
    public partial class FormEditExtendedParameterCell : Form
    {
        protected ExtendedParameterInfo ParameterInfo;
        private readonly List<Control> _itemEditors = new List<Control>();

        /// <summary>
        /// The packed parameter value: the cell's value when the dialog opens, the edited value
        /// after OK.
        /// </summary>
        public int Data { get; private set; }

        public FormEditExtendedParameterCell(ExtendedParameterList parameterList, ExtendedParameterInfo info)
        {
            InitializeComponent();
            ParameterInfo = info;
            // An empty cell (null) opens as 0.
            Data = parameterList.Values[info.ActualNumber, info.Axis] ?? 0;
            this.Text = $"P{info.ActualNumber} Axis{info.Axis}";
            InitializeItems();
        }

        private void InitializeItems()
        {
            tableLayoutPanelItems.RowCount = ParameterInfo.ParamItems.Count;
            for (int i = 0; i < ParameterInfo.ParamItems.Count; i++)
            {
                ExtendedParameterInfo item = ParameterInfo.ParamItems[i];
                Control editor;
                if (item is ExtendedParameterComboInfo comboInfo)
                {
                    ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    foreach (var comboItem in comboInfo.Items)
                    {
                        combo.Items.Add(comboItem.Name);
                    }
                    // If the decoded string is not one of the item names, the combo box is left
                    // with nothing selected, and OK then writes an empty string for that item.
                    combo.SelectedItem = item.GetString(Data);
                    editor = combo;
                }
                else
                {
                    NumericUpDown number = new NumericUpDown { Minimum = item.Min, Maximum = item.Max };
                    // The value is clamped because NumericUpDown rejects a Value outside
                    // Minimum..Maximum. With Min 0 and Max 10, a decoded 15 shows as 10, and OK
                    // writes 10 back even if the user never touches it.
                    number.Value = Math.Max(item.Min, Math.Min(item.Max, item.GetValue(Data)));
                    editor = number;
                }

                editor.Dock = DockStyle.Fill;
                tableLayoutPanelItems.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
                tableLayoutPanelItems.Controls.Add(new Label { Text = item.Name, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft }, 0, i);
                tableLayoutPanelItems.Controls.Add(editor, 1, i);
                _itemEditors.Add(editor);
            }

            // The height is 30 per row, matching the absolute row style, plus 60. For example, 3
            // items give a client height of 150.
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, 30 * ParameterInfo.ParamItems.Count + 60);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Each item's setter receives the value returned by the previous one, starting from
            // the value the dialog opened with, so the items are packed one after another into a
            // single int.
            int data = Data;
            for (int i = 0; i < ParameterInfo.ParamItems.Count; i++)
            {
                ExtendedParameterInfo item = ParameterInfo.ParamItems[i];
                if (_itemEditors[i] is ComboBox combo)
                {
                    data = item.SetString(data, combo.SelectedItem?.ToString() ?? string.Empty);
                }
                else
                {
                    // The editor's Value is a decimal and is cast to int here.
                    data = item.SetValue(data, (int)((NumericUpDown)_itemEditors[i]).Value);
                }
            }

            Data = data;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
