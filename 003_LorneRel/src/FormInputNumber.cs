using System;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace LorneRel
{
    /// <summary>
    /// Asks for one whole number under the given title (a line, a program number, a code). Read
    /// InputNo only after the dialog closes with OK.
    /// </summary>
    public partial class FormInputNumber : MetroForm
    {
        public int InputNo { get; protected set; }

        public FormInputNumber(string title)
        {
            InitializeComponent();
            Text = title;
            labelTitle.Text = title;
            // A long title (the initialize warning) wraps; the box and buttons move below it.
            labelTitle.Size = TextRenderer.MeasureText(title, labelTitle.Font, new System.Drawing.Size(textBoxNumber.Width, 0), TextFormatFlags.WordBreak);
            int shift = labelTitle.Bottom + 8 - textBoxNumber.Top;
            if (shift > 0)
            {
                textBoxNumber.Top += shift;
                buttonOk.Top += shift;
                buttonCancel.Top += shift;
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + shift);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            int number = 0;
            if (!int.TryParse(textBoxNumber.Text, out number))
            {
                MessageBox.Show(string.Format(ExtraString.InvalidInput, textBoxNumber.Text), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            InputNo = number;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Only digits, a leading minus and Backspace are typed into the box.
        /// </summary>
        private void textBoxNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }
    }
}
