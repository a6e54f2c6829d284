/*
 * Collects a program number and a comment, checks them when OK is pressed, and returns them
 * through ProgramNo and ProgramComment with DialogResult.OK. Key handlers shape the input as it is
 * typed: the number box takes only digits up to MaxNumber, Enter there runs the OK handler, and
 * comment letters become uppercase. The duplicate check uses the tree model given to the second
 * constructor.
 */
using MetroFramework.Forms;
using System;
using System.Windows.Forms;

namespace LorneRel
{
    public partial class FormAddProgram : MetroForm
    {
        /// <summary>
        /// Limits typing only. The OK handler still rejects anything above 99, so with 250 a value
        /// like 150 can be typed but not accepted.
        /// </summary>
        public int MaxNumber { get; set; } = 250;
        public int ProgramNo { get; set; }
        public string ProgramComment { get; set; }

        private ProgramTreeModel _treeModel;

        public FormAddProgram()
        {
            InitializeComponent();
        }

        public FormAddProgram(ProgramTreeModel treeModel)
        {
            InitializeComponent();
            _treeModel = treeModel;
        }

        private void metroButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            int progNum = 0;
            //整数値変換エラーチェック
            if (!int.TryParse(textBoxProgNo.Text, out progNum))
            {
                MessageBox.Show(ExtraString.ProgramNumberInvalidCharacter, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(textBoxProgNo.Text))
            {
                MessageBox.Show(ExtraString.ProgramNumberEmpty, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The limit counts characters: 20 passes, 21 is rejected.
            if (textBoxProgComment.Text.Length > 20)
            {
                MessageBox.Show(ExtraString.ProgramCommantLong, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (progNum < 0 || progNum > 99)
            {
                MessageBox.Show(ExtraString.ProgramNumberOutOfRange, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (_treeModel.Contains(progNum))
            {
                MessageBox.Show(string.Format(ExtraString.ProgramAlreadyExist, progNum), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Results are set only after every check passes, so callers should read them only when
            // DialogResult is OK.
            ProgramNo = progNum;
            ProgramComment = textBoxProgComment.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Backspace is let through so digits can be deleted.
        /// </summary>
        private void textBoxProgNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            //整数値以外は入力させない
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
                return;
            }

            // Builds the candidate by appending the key to the current text. For example, "25"
            // then '1' gives 251 and is blocked, while '0' gives 250 and passes.
            if (!string.IsNullOrEmpty(textBoxProgNo.Text))
            {
                if (Char.IsDigit(e.KeyChar))
                {
                    var value = Convert.ToInt32(textBoxProgNo.Text + e.KeyChar);
                    if (value > MaxNumber)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void textBoxProgNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonOk.PerformClick();
            }
        }

        private void textBoxProgComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only lowercase letters change, so digits and symbols stay as typed.
            if (Char.IsLower(e.KeyChar))
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
        }
    }
}
