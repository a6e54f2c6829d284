/*
 * Edits the connection settings of one device-interface record. On Load, PropertyToUI copies the
 * record's fields into the controls. UIToProperty copies the controls back into the stored record
 * and reports whether the last address octet was a valid number. The communication-type combo
 * enables either the serial panel or the Ethernet panel. Clicks on the Back and Next tiles are
 * re-raised as public events, so the host decides what navigation means.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorneRel.Controls
{
    public partial class McsConfigCommunicationControl : UserControl
    {
        /// <summary>
        /// UIToProperty writes into this field directly, not through the DeviceInterface setter, so
        /// every parsed value ends up in this stored record.
        /// </summary>
        private ValmeVan.EMotionProjectManager.eDeviceInterface _deviceInterface;


        /// <summary>
        /// Raised only through OnBackButtonClicked; the null-conditional invoke makes a click with
        /// no subscriber a no-op.
        /// </summary>
        public event EventHandler BackButtonClicked;
        public event EventHandler NextButtonClicked;

        

        private void OnBackButtonClicked()
        {
            BackButtonClicked?.Invoke(this, new EventArgs());
        }

        private void OnNextButtonClicked()
        {
            NextButtonClicked?.Invoke(this, new EventArgs());
        }



        public ValmeVan.EMotionProjectManager.eDeviceInterface DeviceInterface
        {
            get => _deviceInterface;
            set => _deviceInterface = value;
        }

        #region Property

        /// <summary>
        /// Kept alongside the tile's own Visible flag so the getter returns the requested value.
        /// </summary>
        private bool _buttonPrevIsVisible = true;
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Determines whether back button is visible or not")]
        public bool ButtonPrevIsVisible
        {
            get => _buttonPrevIsVisible;
            set
            {
                _buttonPrevIsVisible = value;
                buttonConfigConnectionBack.Visible = value;
            }
        }

        /// <summary>
        /// Changing this also relabels the Next tile immediately; the designer text is replaced
        /// only once the setter runs.
        /// </summary>
        private string _buttonNextText = "Next";
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue("Next")]
        [Description("Text of button Next")]
        public string ButtonNextText
        {
            get => _buttonNextText;
            set
            {
                _buttonNextText = value;
                buttonConfigConnectionNext.Text = value;
            }
        }

        /// <summary>
        /// Assigned only when the fourth octet fails to parse and not reset on success, so read it
        /// only after UIToProperty returns false.
        /// </summary>
        public string ErrorText { get; private set; }

        #endregion

        public McsConfigCommunicationControl(ValmeVan.EMotionProjectManager.eDeviceInterface deviceInterface)
        {
            InitializeComponent();
            this.DeviceInterface = deviceInterface;
        }

        /// <summary>
        /// Leaves DeviceInterface at its default; assign the property before the control loads,
        /// because Load reads it.
        /// </summary>
        public McsConfigCommunicationControl()
        {
            InitializeComponent();           
        }

        public void PropertyToUI()
        {
            // Serial maps to combo index 0, and Gem or any other type shows as index 1. Setting
            // SelectedIndex fires comboComType_SelectedIndexChanged, which enables the matching
            // panel.
            switch (DeviceInterface.interfaceType)
            {
                case ValmeVan.EMotionProjectManager.eInterFaceType.Serial:
                    comboComType.SelectedIndex = (int)ComTypeComboIndex.Serial;
                    break;
                case ValmeVan.EMotionProjectManager.eInterFaceType.Gem:
                    comboComType.SelectedIndex = (int)ComTypeComboIndex.UDP;
                    break;
                default:
                    comboComType.SelectedIndex = (int)ComTypeComboIndex.UDP;
                    break;

            }
           
            textBoxEthernetAddr1.Text = this.DeviceInterface.ethernetIpAdress1.ToString();
            textBoxEthernetAddr2.Text = this.DeviceInterface.ethernetIpAdress2.ToString();
            textBoxEthernetAddr3.Text = this.DeviceInterface.ethernetIpAdress3.ToString();
            textBoxEthernetAddr4.Text = this.DeviceInterface.ethernetIpAdress4.ToString();

            // Routed through the clamp so that stored values outside a control's range cannot
            // throw. For example, a stored receive timeout of 500 shows as the minimum of 1000.
            SetNumericUpdownValue(upDownEthernetPort, DeviceInterface.ethernetPort);
            SetNumericUpdownValue(upDownUdpRecvWaitTime, DeviceInterface.ethernetRecvTimeout);
            SetNumericUpdownValue(upDownUdpSendDelayTime, DeviceInterface.ethernetComInterval);

            // Serial Port No
            SetNumericUpdownValue(upDownSerialPortNo, DeviceInterface.serialComPort);
            SetNumericUpdownValue(upDownSerialRecvWaitTime, DeviceInterface.serialRecvTimeout);
            SetNumericUpdownValue(upDownSerialSendDelayTime, DeviceInterface.serialComInterval);

            // Baudrate
            comboSerialBaudrate.Text = DeviceInterface.serialBaudrate.ToString();            

            // The port box has no minimum set, so a stored 0 passes the clamp; it is replaced here
            // with the designer's default of 2025.
            if (upDownEthernetPort.Value == 0)
            {
                upDownEthernetPort.Value = 2025;
            }
        }

        /// <summary>
        /// Returns false only when the fourth octet is not an integer. Bad text in octets 1 to 3
        /// falls back silently to 192, 168 and 240, for example "abc" in the first box stores 192.
        /// An unparsable baud rate stores 38400.
        /// </summary>
        public bool UIToProperty()
        {
            bool result = true;
            if (comboComType.SelectedIndex == (int)ComTypeComboIndex.Serial)
            {
                _deviceInterface.interfaceType = ValmeVan.EMotionProjectManager.eInterFaceType.Serial;
            }
            else
            {
                _deviceInterface.interfaceType = ValmeVan.EMotionProjectManager.eInterFaceType.Gem;
            }

            // On failure TryParse has already written 0 into the field; the fallback then
            // overwrites it.
            if (!int.TryParse(textBoxEthernetAddr1.Text, out _deviceInterface.ethernetIpAdress1))
            {
                _deviceInterface.ethernetIpAdress1 = 192;
            }

            if (!int.TryParse(textBoxEthernetAddr2.Text, out _deviceInterface.ethernetIpAdress2))
            {
                _deviceInterface.ethernetIpAdress2 = 168;
            }

            if (!int.TryParse(textBoxEthernetAddr3.Text, out _deviceInterface.ethernetIpAdress3))
            {
                _deviceInterface.ethernetIpAdress3 = 240;
            }

            // No fallback here, so a failed parse leaves this octet as 0 in the record.
            if (!int.TryParse(textBoxEthernetAddr4.Text, out _deviceInterface.ethernetIpAdress4))
            {

                result = false;
                ErrorText = "Invalid ip address : " + textBoxEthernetAddr4.Text;

            }

            if (textBoxEthernetAddr4.Text == "0")
            {
                textBoxEthernetAddr4.Text = "1";
            }

            // The up-down ranges stop at 10000, so these conversions cannot overflow int.
            _deviceInterface.ethernetPort = decimal.ToInt32(upDownEthernetPort.Value);


            _deviceInterface.serialComPort = decimal.ToInt32(upDownSerialPortNo.Value);
            if (!int.TryParse(comboSerialBaudrate.Text, out _deviceInterface.serialBaudrate))
            {
                _deviceInterface.serialBaudrate = 38400;
            }

            _deviceInterface.serialComInterval = decimal.ToInt32(upDownSerialSendDelayTime.Value);
            _deviceInterface.serialRecvTimeout = decimal.ToInt32(upDownSerialRecvWaitTime.Value);

            _deviceInterface.ethernetRecvTimeout = decimal.ToInt32(upDownUdpRecvWaitTime.Value);
            _deviceInterface.ethernetComInterval = decimal.ToInt32(upDownUdpSendDelayTime.Value);

            return result;


        }

        /// <summary>
        /// Setting Value outside Minimum..Maximum throws, so out-of-range values snap to the
        /// nearest bound; for example, 20000 becomes 10000 on a control whose maximum is 10000.
        /// </summary>
        private void SetNumericUpdownValue(NumericUpDown numericUpDown ,int value)
        {
            if ((decimal)value < numericUpDown.Minimum)
            {
                numericUpDown.Value = numericUpDown.Minimum;
                return;
            }

            if ((decimal)value > numericUpDown.Maximum)
            {
                numericUpDown.Value = numericUpDown.Maximum;
                return;
            }
            numericUpDown.Value = (decimal)value;

        }

        /// <summary>
        /// These numbers must match the order of the two items loaded into comboComType from
        /// resources.
        /// </summary>
        enum ComTypeComboIndex
        {
            Serial = 0,
            UDP = 1,
        }

        private void McsConfigCommunicationControl_Load(object sender, EventArgs e)
        {
            PropertyToUI();
        }

        /// <summary>
        /// Any other index, such as -1 when nothing is selected, leaves both panels' Enabled state
        /// unchanged.
        /// </summary>
        private void comboComType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboComType.SelectedIndex == (int)ComTypeComboIndex.Serial)
            {
                panelSerial.Enabled = true;
                panelEthernet.Enabled = false;
            }

            else if (comboComType.SelectedIndex == (int)ComTypeComboIndex.UDP)
            {
                panelSerial.Enabled = false;
                panelEthernet.Enabled = true;
            }
        }

        /// <summary>
        /// Reports the click only; it does not call UIToProperty, so the subscriber must save the
        /// fields itself.
        /// </summary>
        private void buttonConfigConnectionNext_Click(object sender, EventArgs e)
        {
            OnNextButtonClicked();
        }

        private void buttonConfigConnectionBack_Click(object sender, EventArgs e)
        {
            OnBackButtonClicked();
        }
    }

}
