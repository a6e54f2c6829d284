/*
 * Wraps the product-selection control in a standalone dialog that confirms a chosen product. The
 * Back button is hidden, and Next closes the form with OK only once a product is selected. The
 * read-only switches forward to the control, and the caller reads the choice through
 * SelectedProduct after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValmeVan;
using EMotionMcsProjectWizard;
using LorneRel.Controls;

namespace LorneRel
{
    public class FormSelectProduct : Form
    {
        private bool _productGridReadOnly = false;
        private bool _productComboBoxReadOnly = false;

        private System.ComponentModel.IContainer components = null;
        private McsSelectProductControl controlSelectProduct;

        public string ImagePath
        {
            get { return this.controlSelectProduct.ImagePath; }
            set { this.controlSelectProduct.ImagePath = value; }
        }
        
        /// <summary>
        /// The getters return these backing fields rather than the control's state, so they reflect
        /// only values assigned through the setters. Grid read-only is inverted into
        /// ProductGridEnabled, while the combo box flag passes through unchanged.
        /// </summary>
        public bool ProductGridReadOnly
        {
            get { return this._productGridReadOnly; }
            set
            {
                this._productGridReadOnly = value;
                this.controlSelectProduct.ProductGridEnabled = value == false;
            }
        }

        public bool ProductComboBoxReadOnly
        {
            get { return this._productComboBoxReadOnly; }
            set
            {
                this._productComboBoxReadOnly = value;
                this.controlSelectProduct.ProductTypeIsReadOnly = value;
            }
        }

        public EMotionMcsSubProduct? StartProduct = null;

        public EMotionMcsSubProduct? SelectedProduct
        {
            get
            {
                return this.controlSelectProduct.SelectedProduct;
            }
        }

        public FormSelectProduct(IEnumerable<EMotionMcsMainProduct> products)
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent, which sets MainProducts to null.
            this.controlSelectProduct.MainProducts = products;
        }
        public void SelectProduct(EMotionMcsSubProduct subProduct)
        {
            this.controlSelectProduct.SelectProduct(subProduct);
        }
        private void controlSelectProduct_NextButtonClicked(object sender, EventArgs e)
        {
            // With no selection the dialog stays open; otherwise OK is set before Close so the
            // caller sees it.
            if (this.SelectedProduct == null)
            {
                MessageBox.Show("Product is not selected", ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectProduct));
            this.controlSelectProduct = new McsSelectProductControl();
            this.SuspendLayout();
            // 
            // controlSelectProduct
            // 
            resources.ApplyResources(this.controlSelectProduct, "controlSelectProduct");
            this.controlSelectProduct.ButtonBackIsVisible = false;
            this.controlSelectProduct.ButtonBackVisible = false;
            this.controlSelectProduct.ButtonNextText = "확인";
            this.controlSelectProduct.ImagePath = "C:\\Program Files (x86)\\Microsoft Visual Studio\\2019\\Community\\Common7\\IDE";
            this.controlSelectProduct.MainProducts = null;
            this.controlSelectProduct.Name = "controlSelectProduct";
            this.controlSelectProduct.ProductGridEnabled = true;
            this.controlSelectProduct.ProductTypeIsReadOnly = true;
            this.controlSelectProduct.SelectedProduct = null;
            this.controlSelectProduct.NextButtonClicked += new System.EventHandler(this.controlSelectProduct_NextButtonClicked);
            // 
            // FormSelectProduct
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.controlSelectProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormSelectProduct";
            this.ResumeLayout(false);
        }
    }
}
