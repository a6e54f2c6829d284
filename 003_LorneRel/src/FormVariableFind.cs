/*
 * Modal dialog that asks for one integer address and, once it is accepted, exposes it through
 * Address. The constructor stores the bounds, Load copies them onto the numeric box, and
 * FormClosing checks the entry whenever the dialog closes with OK. It cancels that close with a
 * message until the value parses and lies within the bounds. Enter and Esc in the box set the
 * result directly, so either key ends the dialog through the same closing check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace LorneRel;

public class FormVariableFind : MetroForm
{
    /// <summary>
    /// Inclusive lower bound, set by the constructor and applied to the control in InitControl.
    /// </summary>
    protected int MinValue;
    private IContainer components;
    private NumericUpDown numericUpDownAddress;
    private MetroButton metroButtonFind;
    private MetroButton metroButton1;

    /// <summary>
    /// Written only when an OK close passes validation; otherwise it keeps its previous value, 0 on
    /// a fresh dialog.
    /// </summary>
    public int Address { get; protected set; }

    /// <summary>
    /// Inclusive upper bound; the constructor always replaces the initializer value 100 with its
    /// argument.
    /// </summary>
    protected int MaxValue = 100;

    public FormVariableFind(int minValue, int maxValue)
    {
        InitializeComponent();
        // The bounds are only stored here and reach the control at Load, after the designer setup
        // has run.
        MinValue = minValue;
        MaxValue = maxValue;
    }

    private void FormVariableFind_Load(object sender, EventArgs e)
    {
        InitControl();
    }

    private void FormVariableFind_FormClosing(object sender, FormClosingEventArgs e)
    {
        var data = 0;

        // Cancel and any other result close without validation and leave Address unchanged.
        if (DialogResult == DialogResult.OK)
        {
            // The decimal Value is parsed through its text, so a fractional value such as 5.5
            // fails and is reported as invalid rather than rounded.
            if (int.TryParse(numericUpDownAddress.Value.ToString(), out data))
            {
                if (data < MinValue)
                {
                    e.Cancel = true;
                    MessageBox.Show(string.Format(ExtraString.AddressUnderFlow, numericUpDownAddress.Value.ToString()),
                        ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (data > MaxValue)
                {
                    e.Cancel = true;
                    MessageBox.Show(string.Format(ExtraString.AddressOverFlow, numericUpDownAddress.Value.ToString()),
                        ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                Address = data;
            }
            else
            {
                e.Cancel = true;
                MessageBox.Show(string.Format(ExtraString.InvalidAddress, numericUpDownAddress.Value.ToString()),
                    ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }

    private void numericUpDownAddress_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Setting DialogResult on a modal form closes it, which runs FormVariableFind_FormClosing;
        // 27 is the Escape character.
        if (e.KeyChar == '\r')
        {
            DialogResult = DialogResult.OK;
        } else if (e.KeyChar == 27)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
    private void InitControl()
    {
        numericUpDownAddress.Minimum = MinValue;
        numericUpDownAddress.Maximum = MaxValue;
        // Selects the whole displayed number, e.g. both characters of 42, so typing replaces it.
        numericUpDownAddress.Select(0, numericUpDownAddress.Value.ToString().Length);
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVariableFind));
        numericUpDownAddress = new NumericUpDown();
        metroButtonFind = new MetroButton();
        metroButton1 = new MetroButton();
        ((System.ComponentModel.ISupportInitialize)numericUpDownAddress).BeginInit();
        SuspendLayout();
        // 
        // numericUpDownAddress
        // 
        resources.ApplyResources(numericUpDownAddress, "numericUpDownAddress");
        numericUpDownAddress.BackColor = System.Drawing.SystemColors.WindowFrame;
        numericUpDownAddress.Name = "numericUpDownAddress";
        numericUpDownAddress.KeyPress += new KeyPressEventHandler(numericUpDownAddress_KeyPress);
        // 
        // metroButtonFind
        // 
        resources.ApplyResources(metroButtonFind, "metroButtonFind");
        metroButtonFind.DialogResult = DialogResult.OK;
        metroButtonFind.FontSize = MetroFramework.MetroButtonSize.Medium;
        metroButtonFind.Name = "metroButtonFind";
        metroButtonFind.Theme = MetroFramework.MetroThemeStyle.Dark;
        metroButtonFind.UseSelectable = true;
        // 
        // metroButton1
        // 
        resources.ApplyResources(metroButton1, "metroButton1");
        metroButton1.DialogResult = DialogResult.Cancel;
        metroButton1.FontSize = MetroFramework.MetroButtonSize.Medium;
        metroButton1.Name = "metroButton1";
        metroButton1.Theme = MetroFramework.MetroThemeStyle.Dark;
        metroButton1.UseSelectable = true;
        // 
        // FormVariableFind
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(metroButton1);
        Controls.Add(metroButtonFind);
        Controls.Add(numericUpDownAddress);
        Name = "FormVariableFind";
        Theme = MetroFramework.MetroThemeStyle.Dark;
        FormClosing += new FormClosingEventHandler(FormVariableFind_FormClosing);
        Load += new EventHandler(FormVariableFind_Load);
        ((System.ComponentModel.ISupportInitialize)numericUpDownAddress).EndInit();
        ResumeLayout(false);
    }
}
