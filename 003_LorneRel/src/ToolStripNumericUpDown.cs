/*
 * Lets a NumericUpDown sit on a ToolStrip or StatusStrip. Value, Maximum and Minimum pass straight
 * through to the hosted control, and the control's own ValueChanged is re-raised as this item's
 * ValueChanged.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace LorneRel
{
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripNumericUpDown : ToolStripControlHost
    {
		public ToolStripNumericUpDown() : base(new NumericUpDown())
		{
        }

        /// <summary>
        /// Content serialization makes the designer save the inner control's properties rather than
        /// replacing the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NumericUpDown NumericUpDownControl
        {
            get
            {
                return Control as NumericUpDown;
            }
        }

		[Browsable(true)]
		[Category("Property Changed")]
		public event System.EventHandler ValueChanged;

		[Browsable(true)]
		public decimal Value
		{
			get
			{
				return this.NumericUpDownControl.Value;
			}
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum and
			// Maximum.
			set
			{
				this.NumericUpDownControl.Value = value;
			}
		}

		[Browsable(true)]
		public decimal Maximum
		{
			get
			{
				return this.NumericUpDownControl.Maximum;
			}
			set
			{
				this.NumericUpDownControl.Maximum = value;
			}
		}

		[Browsable(true)]
		public decimal Minimum
		{
			get
			{
				return this.NumericUpDownControl.Minimum;
			}
			set
			{
				this.NumericUpDownControl.Minimum = value;
			}
		}

		/// <summary>
		/// ToolStripControlHost calls this and the unsubscribe method when the hosted control is
		/// attached and detached, which keeps the forwarding handler paired with the control.
		/// </summary>
		protected override void OnSubscribeControlEvents(System.Windows.Forms.Control control)
        {
            NumericUpDown nudBar = control as NumericUpDown;
            base.OnSubscribeControlEvents(control);

            if (nudBar != null)
                nudBar.ValueChanged += new System.EventHandler(OnValueChanged);
        }

        protected override void OnUnsubscribeControlEvents(Control control)
        {
            NumericUpDown nudBar = control as NumericUpDown;
            base.OnUnsubscribeControlEvents(control);
            if (nudBar != null)
                nudBar.ValueChanged -= new System.EventHandler(OnValueChanged);

        }

        /// <summary>
        /// Forwards the original sender, so handlers receive the NumericUpDown rather than this
        /// host item.
        /// </summary>
        private void OnValueChanged(object sender, System.EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(sender, e);
        }
    }
}
