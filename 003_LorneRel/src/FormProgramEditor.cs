/*
 * Dockable base form for program editors. ProgramNo, IsEdited and WriteProgram are virtual for
 * subclasses to override, the base WriteProgram does nothing, and forms compare by ProgramNo so a
 * list of them sorts by program number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
	public class FormProgramEditor : DockContent, IComparable<FormProgramEditor>
	{
		public virtual int ProgramNo
		{
			get; set;
		}

		public virtual bool IsEdited
		{
			get; set;
		}

		private IContainer components;

		public FormProgramEditor()
        {
            InitializeComponent();
        }

		public int CompareTo(FormProgramEditor otherForm)
		{
			// The difference is negative, zero or positive, so sorting puts forms in ascending
			// ProgramNo order; for example 3 against 7 gives -4, and form 3 comes first.
			return this.ProgramNo - otherForm.ProgramNo;
		}

		public virtual void WriteProgram()
		{

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ProgramEditorForm
			// 
			base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(800, 450);
			this.Name = "FormProgramEditor";
			this.Text = "ProgramEditorForm";
			this.ResumeLayout(false);
		}
	}
}
