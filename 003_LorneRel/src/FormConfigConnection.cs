/*
 * Wraps McsConfigCommunicationControl in a dialog that edits a device interface setting and closes
 * with OK only when the control accepts the entered values.
 */
using ValmeVan;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using static ValmeVan.EMotionProjectManager;

namespace LorneRel
{
    public class FormConfigConnection : Form
    {
        private ValmeVan.EMotionProjectManager.eDeviceInterface _deviceInterface;

        private IContainer components;
        private LorneRel.Controls.McsConfigCommunicationControl controlConfigConnection;

        /// <summary>
        /// Holds the value copied from the control on a successful confirm; the constructor
        /// argument goes only to the control, so until then this returns the type's default value.
        /// </summary>
        public eDeviceInterface DeviceInterface
        {
            get { return _deviceInterface; }
            set { _deviceInterface = value; }
        }

        public FormConfigConnection(eDeviceInterface deviceInterface)
        {
            InitializeComponent();

            controlConfigConnection.DeviceInterface = deviceInterface;
        }

        /// <summary>
        /// Raised by the control's Next button, labelled OK in the designer. A failed UIToProperty
        /// shows the control's ErrorText and keeps the dialog open, while success sets
        /// DialogResult, which closes a modal dialog.
        /// </summary>
        private void controlConfigConnection_NextButtonClicked(object sender, EventArgs e)
        {
            if (controlConfigConnection.UIToProperty())
            {
                _deviceInterface = controlConfigConnection.DeviceInterface;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, controlConfigConnection.ErrorText, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigConnection));
            this.controlConfigConnection = new LorneRel.Controls.McsConfigCommunicationControl();
            this.SuspendLayout();
            // 
            // controlConfigConnection
            // 
            resources.ApplyResources(this.controlConfigConnection, "controlConfigConnection");
            this.controlConfigConnection.ButtonNextText = "OK";
            this.controlConfigConnection.ButtonPrevIsVisible = false;
            this.controlConfigConnection.Name = "controlConfigConnection";
            this.controlConfigConnection.NextButtonClicked += new System.EventHandler(this.controlConfigConnection_NextButtonClicked);
            // 
            // FormConfigConnection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.controlConfigConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormConfigConnection";
            this.ResumeLayout(false);

        }
    }
}
