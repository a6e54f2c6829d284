using System;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace LorneRel
{
    /// <summary>
    /// Find and replace dialog of the program editors. It searches nothing itself: Next, Replace
    /// and Replace all raise events that the owning editor handles on its own text.
    /// </summary>
    public partial class FormSearchText : MetroForm
    {
        /// <summary>
        /// Text to find, raised by Next.
        /// </summary>
        public class TextSelectedEventArgs : EventArgs
        {
            public string Text { get; set; }
        }

        /// <summary>
        /// Text to find and its replacement, raised by Replace and Replace all.
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            public string PrevText { get; set; }
            public string AfterText { get; set; }
        }

        public event EventHandler<TextSelectedEventArgs> Search_Next;
        public event EventHandler<TextChangeEventArgs> Replace_Next;
        public event EventHandler<TextChangeEventArgs> Replace_All;

        protected McsProject McsProject;

        /// <summary>
        /// While true both boxes take upper-case text only, as the text editor stores its programs.
        /// </summary>
        public bool UpperOnly
        {
            get { return textBoxFind.CharacterCasing == CharacterCasing.Upper; }
            set
            {
                textBoxFind.CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal;
                textBoxReplace.CharacterCasing = textBoxFind.CharacterCasing;
            }
        }

        public FormSearchText(McsProject mcsProject)
        {
            InitializeComponent();
            McsProject = mcsProject;
            UpperOnly = true;
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxFind.Text))
            {
                return;
            }
            Search_Next?.Invoke(this, new TextSelectedEventArgs() { Text = textBoxFind.Text });
        }

        private void buttonReplace_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxFind.Text))
            {
                return;
            }
            Replace_Next?.Invoke(this, new TextChangeEventArgs() { PrevText = textBoxFind.Text, AfterText = textBoxReplace.Text });
        }

        private void buttonReplaceAll_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxFind.Text))
            {
                return;
            }
            Replace_All?.Invoke(this, new TextChangeEventArgs() { PrevText = textBoxFind.Text, AfterText = textBoxReplace.Text });
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
