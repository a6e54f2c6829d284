/*
 * Lets a user pick a product in two steps: a combo box of main product types, then a grid of that
 * type's sub products, with a picture of the chosen sub product beside them. Assigning
 * MainProducts binds the combo, and each combo selection change rebinds the grid to the chosen
 * type's SubProducts. Each grid selection change stores SelectedProduct and loads its image on a
 * background task, through a lock-guarded cache keyed by file name. Back and Next clicks are
 * passed on as BackButtonClicked and NextButtonClicked, and SelectProduct lets code move both the
 * combo and the grid to a given sub product.
 */
using EMotionMcsProjectWizard;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LorneRel.Controls
{
    public class McsSelectProductControl : UserControl
    {
        /// <summary>
        /// Backing value for ButtonBackVisible; it starts true to match its DefaultValue attribute
        /// and the button's visible state after designer setup.
        /// </summary>
        private bool _buttonBackVisible = true;

        /// <summary>
        /// Backing value for ButtonNextText; "Next" matches both the DefaultValue attribute and the
        /// text the designer gives the button.
        /// </summary>
        private string _buttonNextText = "Next";

        /// <summary>
        /// List snapshot of the products given to MainProducts; it stays null until a non-null
        /// value is assigned, which SelectProduct checks first.
        /// </summary>
        private List<EMotionMcsMainProduct> _mainProducts;

        /// <summary>
        /// Gets or sets the path where the mcs images are stored
        /// </summary>
        public string ImagePath { get; set; } = Environment.CurrentDirectory;

        #region ------------ Events -------------------------------------------

        /// <summary>
        /// Event of clicking button back
        /// </summary>
        [Category("Behavior"), Description("Event of clicking button back")]
        public event EventHandler BackButtonClicked;

        /// <summary>
        /// Event of clicking button next
        /// </summary>
        [Category("Behavior"), Description("Event of clicking button next")]
        public event EventHandler NextButtonClicked;

        private void OnBackButtonClicked()
        {
            this.BackButtonClicked?.Invoke(this, new EventArgs());
        }

        private void OnNextButtonClicked()
        {
            this.NextButtonClicked?.Invoke(this, new EventArgs());
        }

        #endregion

        #region ------------ Constructors -------------------------------------

        /// <summary>
        /// Select product where user can select main and sub product
        /// </summary>
        /// <param name="mcsProducts">Collection of mcs products</param>
        public McsSelectProductControl(EMotionMcsProducts mcsProducts)
        {
            InitializeComponent();
            // Only the designer columns are shown, and each reads its value from the bound sub
            // product through its DataPropertyName, so extra properties on that type never become
            // columns.
            gridProducts.AutoGenerateColumns = false;
            // Main products with Visible false never reach the combo box.
            MainProducts = mcsProducts.MainProducts.Where(x => x.Visible);
        }

        /// <summary>
        /// Leaves MainProducts null, so the combo and grid stay empty until MainProducts is
        /// assigned.
        /// </summary>
        public McsSelectProductControl()
        {
            InitializeComponent();
            gridProducts.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Releases each cached product image when the control is finalized.
        /// </summary>
        ~McsSelectProductControl()
        {
            foreach (var img in ProductImages.Values)
            {
                img?.Dispose();    
            }
        }

        #endregion

        #region ------------ Properties ---------------------------------------

        /// <summary>
        /// Gets or sets if back button should appear or not
        /// </summary>
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Determines whether back button is visible or not")]
        public bool ButtonBackVisible
        {
            get => _buttonBackVisible;
            set
            {
                _buttonBackVisible = value;
                buttonBack.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets text of button Next
        /// </summary>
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
                buttonNext.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets if product type is readonly or not.
        /// </summary>
        public bool ProductTypeIsReadOnly
        {
            // Reports the inverse of the combo's Enabled state: read-only means the user cannot
            // switch the main product type.
            get => !this.comboMcsType.Enabled;
            set
            {
                this.comboMcsType.Enabled = !value;
            }
        }

        /// <summary>
        /// Gets or sets if product grid is enabled or not
        /// </summary>
        public bool ProductGridEnabled
        {
            get => this.gridProducts.Enabled;
            set => this.gridProducts.Enabled = value;
        }

        /// <summary>
        /// Gets or sets if 'back' button should be visible or not
        /// </summary>
        public bool ButtonBackIsVisible
        {
            // Unlike ButtonBackVisible, this reads and writes the button directly and leaves
            // _buttonBackVisible untouched, so after this setter is used the two getters can
            // disagree.
            get => this.buttonBack.Visible;
            set => this.buttonBack.Visible = value;
        }

        /// <summary>
        /// Gets or sets main products
        /// </summary>
        public IEnumerable<EMotionMcsMainProduct> MainProducts
        {
            get => _mainProducts;
            set
            {
                // A null assignment is ignored and keeps the previous list and binding.
                if (value != null)
                {
                    // ToList enumerates the source once, so a lazy query such as the constructor's
                    // Where filter is not run again on later reads.
                    _mainProducts = value.ToList();
                    // Binding the combo can change its selection, which through
                    // comboMcsType_SelectedIndexChanged rebinds the grid to that type's sub
                    // products.
                    this.comboMcsType.DataSource = _mainProducts;
                    this.comboMcsType.DisplayMember = nameof(EMotionMcsProjectWizard.EMotionMcsMainProduct.Name);
                }
            }
        }

        /// <summary>
        /// Gets or sets selected product
        /// </summary>
        public EMotionMcsSubProduct? SelectedProduct { get; set; }

        /// <summary>
        /// Cache of loaded images keyed by file name only, not by folder, so changing ImagePath
        /// still returns the image already loaded for the same name; it is also the lock object
        /// shared by the background loads.
        /// </summary>
        private Dictionary<string, Image> ProductImages = new Dictionary<string, Image>();

        #endregion

        #region ------------ Private methods ----------------------------------

        private void UpdateGridProducts()
        {
            // If no main product is selected, the grid keeps whatever it was bound to before.
            if (this.comboMcsType.SelectedItem is EMotionMcsMainProduct mainProduct)
            {
                gridProducts.DataSource = mainProduct.SubProducts;
            }
        }

        private Task<Image> AsyncGetImageFromFile(string filePath, string fileName)
        {
            // Runs the cached lookup on a thread pool task, so reading a file from disk does not
            // block the UI thread.
            return Task<Image>.Factory.StartNew(() =>
            {
                return GetImageFromFile(filePath, fileName);
            });
        }

        private Image GetImageFromFile(string filePath, string fileName)
        {
            // The lock makes overlapping loads from quick successive selections read and fill the
            // dictionary one at a time, and keeps two tasks from loading the same file twice.
            lock (ProductImages)
            {
                if (ProductImages.ContainsKey(fileName))
                {
                    return ProductImages[fileName];
                }
                else if (File.Exists(Path.Combine(filePath, fileName)))
                {
                    var image = Image.FromFile(Path.Combine(filePath, fileName));
                    ProductImages[fileName] = image;
                    return image;
                }
            }
            // A missing file yields null and is not cached, so it is looked up on disk again at
            // the next selection.
            return null;
        }

        #endregion

        #region ------------ Public methods -----------------------------------

        /// <summary>
        /// Select a subproduct manuall
        /// </summary>
        /// <param name="subProduct">Subproduct to find and select in the grid</param>
        /// <returns>true if the subproduct is available</returns>
        public bool SelectProduct(EMotionMcsSubProduct subProduct)
        {
            // ret becomes true only when a grid row matching SubType, SwType and Id is made
            // current.
            bool ret = false;
            // Returns false when MainProducts has not been assigned.
            if (this.MainProducts == null) return ret;

            // The combo is moved to each main product whose SubType and SwType equal the sub
            // product's; with several matches, the last one stays selected. Selecting it rebinds
            // the grid before the row search below runs.
            foreach (var item in this.MainProducts)
            {
                if (item.SubType == subProduct.SubType && item.SwType == subProduct.SwType)
                {
                    this.comboMcsType.SelectedItem = item;
                }
            }
            for (int row = 0; row < gridProducts.RowCount; row++)
            {
                if (this.gridProducts.Rows[row].DataBoundItem is EMotionMcsSubProduct mcsProduct)
                {
                    if (mcsProduct.SubType == subProduct.SubType && mcsProduct.SwType == subProduct.SwType && mcsProduct.Id == subProduct.Id)
                    {
                        // Example: a match in row 2 makes cell (0, 2) current; with full-row
                        // selection that selects row 2 and fires gridProducts_SelectionChanged,
                        // which updates SelectedProduct and the image.
                        this.gridProducts.CurrentCell = this.gridProducts[0, row];
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        #endregion

        #region ------------ Events -------------------------------------------
        private void comboMcsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGridProducts();
        }

        /// <summary>
        /// Because MultiSelect is off, SelectedRows[0] is the only selected row.
        /// </summary>
        private async void gridProducts_SelectionChanged(object sender, EventArgs e)
        {
            
            if (this.gridProducts.SelectedRows.Count > 0)
            {
                if (this.gridProducts.SelectedRows[0]?.DataBoundItem is EMotionMcsSubProduct selectedProduct)
                {
                    this.SelectedProduct = selectedProduct;
                    // The await resumes on the UI thread, so the picture box is set there; a null
                    // result clears the picture.
                    pictureBoxProductImage.Image = await AsyncGetImageFromFile(ImagePath, selectedProduct.Img);
                }
            }
            else this.SelectedProduct = null;
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Clears SelectedProduct when no row is selected, so a Next handler never reads a
            // product left over from an earlier selection.
            if (this.gridProducts.SelectedRows.Count == 0)
            {
                this.SelectedProduct = null;
            }
            this.OnNextButtonClicked();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.OnBackButtonClicked();
        }
        #endregion

        #region ------------ Designer -----------------------------------------

        private IContainer components;
        private TableLayoutPanel panelMain;
        private Panel panelMiddleType;
        private MetroComboBox comboMcsType;
        private TableLayoutPanel panelButtons;
        private MetroTile buttonBack;
        private MetroTile buttonNext;
        private TableLayoutPanel panelImage;
        private PictureBox pictureBoxProductImage;
        private MetroGrid gridProducts;
        private DataGridViewTextBoxColumn ColumnProductName;
        private DataGridViewTextBoxColumn ColumnAxisCount;
        private DataGridViewTextBoxColumn ColumControl;
        private DataGridViewTextBoxColumn ColumnAnalogIniput;
        private DataGridViewTextBoxColumn ColumnAnalogOutput;
        private DataGridViewTextBoxColumn ColumnDescription;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table. The type combo spans the top 39-pixel row, the stretching grid
        /// and the 250-pixel-wide image panel share the middle row, and Back and Next sit bottom
        /// right in a 55-pixel row. Grid columns bind to the sub product properties Name,
        /// UsableAxis, ControlType, AnalogInput, AnalogOutput and Description, and the combo, grid
        /// and button events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            this.panelMain = new TableLayoutPanel();
            this.panelMiddleType = new Panel();
            this.comboMcsType = new MetroComboBox();
            this.panelButtons = new TableLayoutPanel();
            this.buttonBack = new MetroTile();
            this.buttonNext = new MetroTile();
            this.panelImage = new TableLayoutPanel();
            this.pictureBoxProductImage = new PictureBox();
            this.gridProducts = new MetroGrid();
            this.ColumnProductName = new DataGridViewTextBoxColumn();
            this.ColumnAxisCount = new DataGridViewTextBoxColumn();
            this.ColumControl = new DataGridViewTextBoxColumn();
            this.ColumnAnalogIniput = new DataGridViewTextBoxColumn();
            this.ColumnAnalogOutput = new DataGridViewTextBoxColumn();
            this.ColumnDescription = new DataGridViewTextBoxColumn();
            this.panelMain.SuspendLayout();
            this.panelMiddleType.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelImage.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxProductImage).BeginInit();
            ((ISupportInitialize)this.gridProducts).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.ColumnCount = 2;
            this.panelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.panelMain.Controls.Add(this.panelMiddleType, 0, 0);
            this.panelMain.Controls.Add(this.panelButtons, 1, 2);
            this.panelMain.Controls.Add(this.panelImage, 1, 1);
            this.panelMain.Controls.Add(this.gridProducts, 0, 1);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.RowCount = 3;
            this.panelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.panelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.panelMain.Size = new Size(800, 330);
            this.panelMain.TabIndex = 1;
            this.panelMain.SetColumnSpan(this.panelMiddleType, 2);
            // 
            // panelMiddleType
            // 
            this.panelMiddleType.Controls.Add(this.comboMcsType);
            this.panelMiddleType.Dock = DockStyle.Fill;
            this.panelMiddleType.Location = new Point(0, 0);
            this.panelMiddleType.Margin = new Padding(0);
            this.panelMiddleType.Name = "panelMiddleType";
            this.panelMiddleType.Size = new Size(800, 39);
            this.panelMiddleType.TabIndex = 1;
            // 
            // comboMcsType
            // 
            this.comboMcsType.FormattingEnabled = true;
            this.comboMcsType.ItemHeight = 23;
            this.comboMcsType.Location = new Point(3, 6);
            this.comboMcsType.Name = "comboMcsType";
            this.comboMcsType.Size = new Size(121, 29);
            this.comboMcsType.TabIndex = 2;
            this.comboMcsType.UseSelectable = true;
            this.comboMcsType.SelectedIndexChanged += new EventHandler(this.comboMcsType_SelectedIndexChanged);
            // 
            // panelButtons
            // 
            this.panelButtons.ColumnCount = 3;
            this.panelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.panelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.panelButtons.Controls.Add(this.buttonBack, 1, 0);
            this.panelButtons.Controls.Add(this.buttonNext, 2, 0);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Location = new Point(553, 278);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.RowCount = 1;
            this.panelButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelButtons.Size = new Size(244, 49);
            this.panelButtons.TabIndex = 6;
            // 
            // buttonBack
            // 
            this.buttonBack.ActiveControl = null;
            this.buttonBack.Dock = DockStyle.Fill;
            this.buttonBack.Location = new Point(7, 3);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new Size(114, 43);
            this.buttonBack.TabIndex = 8;
            this.buttonBack.Text = "Back";
            this.buttonBack.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonBack.TileTextFontSize = MetroTileTextSize.Tall;
            this.buttonBack.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.buttonBack.UseSelectable = true;
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.ActiveControl = null;
            this.buttonNext.Dock = DockStyle.Fill;
            this.buttonNext.Location = new Point(127, 3);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new Size(114, 43);
            this.buttonNext.TabIndex = 7;
            this.buttonNext.Text = "Next";
            this.buttonNext.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonNext.TileTextFontSize = MetroTileTextSize.Tall;
            this.buttonNext.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.buttonNext.UseSelectable = true;
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            // 
            // panelImage
            // 
            this.panelImage.ColumnCount = 1;
            this.panelImage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelImage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.panelImage.Controls.Add(this.pictureBoxProductImage, 0, 0);
            this.panelImage.Dock = DockStyle.Fill;
            this.panelImage.Location = new Point(550, 39);
            this.panelImage.Margin = new Padding(0);
            this.panelImage.Name = "panelImage";
            this.panelImage.RowCount = 1;
            this.panelImage.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelImage.Size = new Size(250, 236);
            this.panelImage.TabIndex = 7;
            // 
            // pictureBoxProductImage
            // 
            this.pictureBoxProductImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBoxProductImage.Dock = DockStyle.Fill;
            this.pictureBoxProductImage.ImeMode = ImeMode.NoControl;
            this.pictureBoxProductImage.Location = new Point(20, 20);
            this.pictureBoxProductImage.Margin = new Padding(20);
            this.pictureBoxProductImage.Name = "pictureBoxProductImage";
            this.pictureBoxProductImage.Size = new Size(210, 196);
            this.pictureBoxProductImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxProductImage.TabIndex = 0;
            this.pictureBoxProductImage.TabStop = false;
            // 
            // gridProducts
            // 
            this.gridProducts.AllowUserToResizeRows = false;
            this.gridProducts.BackgroundColor = Color.FromArgb(255, 255, 255);
            this.gridProducts.BorderStyle = BorderStyle.Fixed3D;
            this.gridProducts.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gridProducts.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = Color.FromArgb(0, 174, 219);
            columnHeadersStyle.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            columnHeadersStyle.ForeColor = Color.FromArgb(255, 255, 255);
            columnHeadersStyle.SelectionBackColor = Color.FromArgb(0, 198, 247);
            columnHeadersStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.gridProducts.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.gridProducts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProducts.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnProductName,
                this.ColumnAxisCount,
                this.ColumControl,
                this.ColumnAnalogIniput,
                this.ColumnAnalogOutput,
                this.ColumnDescription});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle.BackColor = Color.FromArgb(255, 255, 255);
            cellStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            cellStyle.ForeColor = Color.FromArgb(136, 136, 136);
            cellStyle.SelectionBackColor = Color.FromArgb(0, 198, 247);
            cellStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.gridProducts.DefaultCellStyle = cellStyle;
            this.gridProducts.Dock = DockStyle.Fill;
            this.gridProducts.EnableHeadersVisualStyles = false;
            this.gridProducts.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.gridProducts.GridColor = Color.Black;
            this.gridProducts.Location = new Point(3, 42);
            this.gridProducts.MultiSelect = false;
            this.gridProducts.Name = "gridProducts";
            this.gridProducts.ReadOnly = true;
            this.gridProducts.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(0, 174, 219);
            rowHeadersStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            rowHeadersStyle.ForeColor = Color.FromArgb(255, 255, 255);
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(0, 198, 247);
            rowHeadersStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.gridProducts.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.gridProducts.RowHeadersVisible = false;
            this.gridProducts.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridProducts.RowTemplate.Height = 23;
            this.gridProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridProducts.Size = new Size(544, 230);
            this.gridProducts.TabIndex = 8;
            this.gridProducts.UseCustomBackColor = true;
            this.gridProducts.UseCustomForeColor = true;
            this.gridProducts.UseStyleColors = true;
            this.gridProducts.SelectionChanged += new EventHandler(this.gridProducts_SelectionChanged);
            // 
            // ColumnProductName
            // 
            this.ColumnProductName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ColumnProductName.DataPropertyName = "Name";
            this.ColumnProductName.HeaderText = "Product";
            this.ColumnProductName.MinimumWidth = 80;
            this.ColumnProductName.Name = "ColumnProductName";
            this.ColumnProductName.ReadOnly = true;
            this.ColumnProductName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnProductName.Width = 80;
            // 
            // ColumnAxisCount
            // 
            this.ColumnAxisCount.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ColumnAxisCount.DataPropertyName = "UsableAxis";
            this.ColumnAxisCount.HeaderText = "Axis";
            this.ColumnAxisCount.MinimumWidth = 50;
            this.ColumnAxisCount.Name = "ColumnAxisCount";
            this.ColumnAxisCount.ReadOnly = true;
            this.ColumnAxisCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnAxisCount.Width = 50;
            // 
            // ColumControl
            // 
            this.ColumControl.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ColumControl.DataPropertyName = "ControlType";
            this.ColumControl.HeaderText = "Control";
            this.ColumControl.MinimumWidth = 50;
            this.ColumControl.Name = "ColumControl";
            this.ColumControl.ReadOnly = true;
            this.ColumControl.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumControl.Width = 50;
            // 
            // ColumnAnalogIniput
            // 
            this.ColumnAnalogIniput.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ColumnAnalogIniput.DataPropertyName = "AnalogInput";
            this.ColumnAnalogIniput.HeaderText = "Analog Input";
            this.ColumnAnalogIniput.MinimumWidth = 70;
            this.ColumnAnalogIniput.Name = "ColumnAnalogIniput";
            this.ColumnAnalogIniput.ReadOnly = true;
            this.ColumnAnalogIniput.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnAnalogIniput.Width = 70;
            // 
            // ColumnAnalogOutput
            // 
            this.ColumnAnalogOutput.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ColumnAnalogOutput.DataPropertyName = "AnalogOutput";
            this.ColumnAnalogOutput.HeaderText = "Analog Output";
            this.ColumnAnalogOutput.MinimumWidth = 70;
            this.ColumnAnalogOutput.Name = "ColumnAnalogOutput";
            this.ColumnAnalogOutput.ReadOnly = true;
            this.ColumnAnalogOutput.Width = 70;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ColumnDescription.DataPropertyName = "Description";
            this.ColumnDescription.HeaderText = "Description";
            this.ColumnDescription.MinimumWidth = 70;
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.ReadOnly = true;
            this.ColumnDescription.Width = 70;
            // 
            // McsSelectProductControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Name = "McsSelectProductControl";
            this.Size = new Size(800, 330);
            this.panelMain.ResumeLayout(false);
            this.panelMiddleType.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelImage.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBoxProductImage).EndInit();
            ((ISupportInitialize)this.gridProducts).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
