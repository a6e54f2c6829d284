using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EMotionControlCS
{
    /// <summary>
    /// DragDrop Tab Form
    /// - It's a <see cref="TabPage"/>
    /// </summary>
    public class EMotionDragDropTabPage : TabPage
    {
        /// <summary>
        /// DragDrop Tab Form
        /// </summary>
        public EMotionDragDropTabForm DragDropTabForm { get; private set; }

        /// <summary>
        /// Drag Drop Controls
        /// </summary>
        public List<Control> DragDropControls { get; private set; }

        private AutoScaleMode _autoscaleMode = AutoScaleMode.Dpi;

        /// <summary>
        /// DragDrop Tab Form
        /// - It's a <see cref="TabPage"/>
        /// </summary>
        /// <param name="form">DragDrop Form</param>
        public EMotionDragDropTabPage(EMotionDragDropTabForm form) : base(form.Text)
        {
            form.OwnerPage = this;

            this.DragDropTabForm = form;

            DragDropControls = new List<Control>();
            // Children are collected first because adding a control to this page removes it from
            // form.Controls; moving them inside this loop would change the collection while it is
            // enumerated.
            foreach (Control child in form.Controls)
            {
                DragDropControls.Add(child);
            }
            // After this the form holds none of them.
            this.Controls.AddRange(DragDropControls.ToArray());
        }

        public AutoScaleMode AutoScaleMode { get => _autoscaleMode; set => _autoscaleMode = value; }
    }
}
