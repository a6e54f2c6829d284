/*
 * A modal dialog that collects a program number, a short comment and a file path, checks them, and
 * exposes them through public properties when it closes with OK. Keystroke handlers shape typed
 * input: the number box takes only digits and Backspace, within MaxNumber, and the comment box
 * upper-cases letters. The open-file button fills the path box. On load, the project's program
 * type can narrow the file filter. Callers should read ProgramNo, ProgramComment, FileName and
 * FilePath only after an OK result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using MetroFramework;

namespace LorneRel
{
    public partial class FormOpenProgram : MetroFramework.Forms.MetroForm
    {
        private ProgramTreeModel _treeModel;
        /// <summary>
        /// Upper bound enforced while typing. With the default, text "25" plus "1" would make 251
        /// and is rejected, while "25" plus "0" makes 250 and is accepted.
        /// </summary>
        public int MaxNumber { get; set; } = 250;

        public int ProgramNo { get; set; }
        public string ProgramComment { get; set; }

        public string FileName { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// Read in FormOpenProgram_Load, so both constructors must receive a non-null project.
        /// </summary>
        protected McsProject McsProject;

        public FormOpenProgram(McsProject mcsProject)
        {
            InitializeComponent();
            McsProject = mcsProject;
        }

        public FormOpenProgram(ProgramTreeModel treeModel,McsProject mcsProject)
        {
            InitializeComponent();
            McsProject = mcsProject;
            _treeModel = treeModel;
        }

        private void metroButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxProgNo.Text))
            {
                MessageBox.Show(ExtraString.ProgramNumberEmpty, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Runs only after the emptiness check, on text that the KeyPress filter limited to
            // typed digits.
            var txtNumber = Convert.ToInt32(textBoxProgNo.Text);

            // The comment limit is 20 characters. It is checked after the number, so an empty
            // number is reported first.
            if (textBoxProgComment.Text.Length > 20)
            {
                MessageBox.Show(ExtraString.ProgramCommantLong, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(metroTextBoxFileName.Text))
            {
                MessageBox.Show(ExtraString.FileNotSelect, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The duplicate check uses the tree model, which only the two-argument constructor
            // assigns; opening a file into a program's editor (one-argument constructor) has none.
            if (_treeModel?.Contains(txtNumber) == true)
            {
                MessageBox.Show(
                    string.Format(ExtraString.ProgramAlreadyExist, txtNumber.ToString()),
                    ExtraString.ErrorTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            ProgramNo = txtNumber;
            ProgramComment = textBoxProgComment.Text;
            // Splits the chosen full path. For example, C:\progs\a.mc gives FileName "a.mc" and
            // FilePath "C:\progs".
            FileName = Path.GetFileName(metroTextBoxFileName.Text);
            FilePath = Path.GetDirectoryName(metroTextBoxFileName.Text);

            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void textBoxProgNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 만약 숫자가 아니면
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
            else if (!string.IsNullOrEmpty(textBoxProgNo.Text))
            {
                // The first digit passes unchecked because the box is empty. Backspace reaches
                // this branch but is never blocked, since it is not a digit.
                if (Char.IsDigit(e.KeyChar) && Convert.ToInt32($"{textBoxProgNo.Text}{e.KeyChar}") > MaxNumber)
                {
                    e.Handled = true;
                }
            }
        }

        private void metroButtonOpenFile_Click(object sender, EventArgs e)
        {
            if(openFileDialog.ShowDialog() == DialogResult.OK)
            {
                metroTextBoxFileName.Text = openFileDialog.FileName;
            }
        }

        private void textBoxProgComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLower(e.KeyChar))
            {
                // Replacing KeyChar before the handler returns makes the box insert the upper-case
                // letter.
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
        }

        private void FormOpenProgram_Load(object sender, EventArgs e)
        {
            // Only the Mc program type replaces the filter. Other types keep whatever
            // InitializeComponent set.
            if (McsProject.ProgramList.ProgramType == MelveNor.McsProgramType.Mc)
                openFileDialog.Filter = "txt file|*.txt|MC file|*.mc";
        }
    }
}
