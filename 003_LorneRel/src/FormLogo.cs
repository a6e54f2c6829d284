using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorneRel
{
    /// <summary>
    /// Start-up splash: shows the logo image for a moment, then closes itself.
    /// </summary>
    public partial class FormLogo : Form
    {
        public FormLogo(Image logo)
        {
            InitializeComponent();
            pictureBoxLogo.Image = logo;
            ClientSize = logo.Size;
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            timerClose.Stop();
            Close();
        }
    }
}
