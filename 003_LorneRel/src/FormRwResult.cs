using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace LorneRel
{
    /// <summary>
    /// Lists the items a read, write, delete or compile could not complete: step number, what
    /// failed and the error code.
    /// </summary>
    public partial class FormRwResult : MetroForm
    {
        public FormRwResult(Queue<ControllerReadWrite.FailedRwItem> failedItems)
        {
            InitializeComponent();
            foreach (ControllerReadWrite.FailedRwItem item in failedItems)
            {
                listViewResult.Items.Add(new ListViewItem(new string[] { item.ItemNo.ToString(), item.Contents ?? string.Empty, item.ErrorCode.ToString() }));
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
