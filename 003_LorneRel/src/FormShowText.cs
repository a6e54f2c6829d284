using System;
using System.IO;
using System.Windows.Forms;

namespace LorneRel
{
    /// <summary>
    /// Shows a text file (e.g. a licence) read-only, under the given title.
    /// </summary>
    public partial class FormShowText : Form
    {
        public FormShowText(string title, string path)
        {
            InitializeComponent();
            Text = title;
            try
            {
                textBoxText.Text = File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                textBoxText.Text = ex.Message;
            }
            textBoxText.Select(0, 0);
        }
    }
}
