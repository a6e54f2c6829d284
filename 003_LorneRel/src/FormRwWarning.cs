using System;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace LorneRel
{
    /// <summary>
    /// Asks one yes/no question during a controller transfer. With "apply to all" ticked the
    /// caller reuses the answer for the remaining items instead of asking again.
    /// </summary>
    public partial class FormRwWarning : MetroForm
    {
        public bool ApplyAll
        {
            get { return checkBoxApplyAll.Checked; }
        }

        public FormRwWarning(string message)
        {
            InitializeComponent();
            labelMessage.Text = message;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
