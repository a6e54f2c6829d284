/*
 * Shows a ten-row window onto the controller's E or L variable arrays held in McsDataModel, with
 * an address, a decimal and a hex column. The scroll bar value is the first address shown: setting
 * GridStartAddress moves the bar and relabels the rows. Two timers do the live work:
 * timerCommunication asks the data model to refresh from GridStartAddress, and
 * timerUpdateVariableGrid copies values from the data model into cells, rewriting only cells whose
 * value differs. L addresses form one space split into consecutive float32, int32, float64 and
 * extension int32 bands, whose boundaries Load computes before the grid, scroll bar and timers are
 * set up; each band has its own decimal and hex format. Editing a value cell parses the text,
 * clamps it where the band needs it and writes it into the data model's array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MelveNor;
using LorneRel.Properties;
using System.IO;

namespace LorneRel
{
    /// <summary>
    ///     变量窗口
    /// </summary>
    public partial class FormVariable : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        ///     网格变量列索引
        /// </summary>
        enum GridVariableColumnIndex
        {
            /// <summary>
            /// These indexes follow the order in which the designer adds the columns (address,
            /// decimal, hex), so the edit handlers can switch on e.ColumnIndex directly.
            /// </summary>
            Address = 0, //地址
            ValueDec = 1, //数值(十进制)
            ValueHex = 2, //数值(十六进制)
        }

        /// <summary>
        ///     双精度数字格式(new-zealand)
        /// </summary>
        protected CultureInfo DoubleFormat = CultureInfo.CreateSpecificCulture("en-NZ");

        /// <summary>
        ///     MCS项目
        /// </summary>
        protected McsProject McsProject;

        /// <summary>
        ///     Mcs数据模型
        /// </summary>
        protected McsDataModel McsDataModel;

        /// <summary>
        ///     Mcs变量类型
        /// </summary>
        protected McsProtocol.VariableType VariableType;

        /// <summary>
        /// float型L变量起始地址
        /// </summary>
        protected int AddressLVariableFloat32; 

        /// <summary>
        /// long型L变量起始地址
        /// </summary>
        protected int AddressLVariableInt;

        /// <summary>
        /// double型L变量起始地址
        /// </summary>
        protected int AddressLVariableFloat64;

        /// <summary>
        /// 扩展Int32型L变量起始地址
        /// </summary>
        protected int AddressLVariableExtensionInt;


        /// <summary>
        ///     网格起始地址与属性
        /// </summary>
        private int _gridStartAddress;

        /// <summary>
        ///     编辑数据
        /// </summary>
        protected double EditData;

        /// <summary>
        ///     网格起始地址
        /// </summary>
        protected int GridStartAddress
        {
            get => _gridStartAddress;

            // Setting the start address moves the scroll bar and relabels every row; values are
            // not fetched here, the timers fill them on their next ticks.
            set
            {
                _gridStartAddress = value;
                metroScrollBarVariable.Value = _gridStartAddress;
                for (var i = 0; i < metroGridVariable.Rows.Count; i++)
                {
                    if (VariableType == McsProtocol.VariableType.EVariable)
                    {
                        // E labels are padded to at least three digits, e.g. start 25 and row 3
                        // give "E028"; L labels use five digits, giving "L00028".
                        metroGridVariable.Rows[i].Cells[0].Value = "E" + (_gridStartAddress + i).ToString("D3");
                    }
                    else
                    {
                        metroGridVariable.Rows[i].Cells[0].Value = "L" + (_gridStartAddress + i).ToString("D5");
                    }
                }
            }
        }

        /// <summary>
        ///     构造函数1
        /// </summary>
        public FormVariable()
        {
            // Only the designer layout runs here; McsDataModel stays null while Load and the
            // timers dereference it, so a form shown at run time needs the three-argument
            // constructor.
            InitializeComponent();
           
        }

        /// <summary>
        ///     构造函数2
        /// </summary>
        /// <param name="mcsProject">MCS项目</param>
        /// <param name="mcsCommunicator">MCS通讯器</param>
        /// <param name="variableType">Mcs变量类型</param>
        public FormVariable(McsProject mcsProject, McsCommunicator mcsCommunicator, McsProtocol.VariableType variableType)
        {
            InitializeComponent();
            McsProject = mcsProject;
            // The form builds its own data model around the given communicator; the file and write
            // dialogs get that communicator back through McsDataModel.McsCommunicator.
            McsDataModel = new McsDataModel(mcsCommunicator);
            VariableType = variableType;

            // Only L-variable windows show the file and write buttons; the drag and drop handlers
            // likewise act only for L variables.
            if (variableType == McsProtocol.VariableType.LVariable)
            {
                toolStripButtonDownloadFileToDevice.Visible = true;
                toolStripButtonSaveFileFromDevice.Visible = true;
                toolStripButtonWriteDataToDevice.Visible = true;
            }
            else
            {
                toolStripButtonDownloadFileToDevice.Visible = false;
                toolStripButtonSaveFileFromDevice.Visible = false;
                toolStripButtonWriteDataToDevice.Visible = false;
            }

            try
            {
                // The icon file is looked up relative to the current working directory; a missing
                // file keeps the default icon, and a bad file shows its error instead of stopping
                // construction.
                var fi = new FileInfo("logo.ico");
                if (fi.Exists)
                    Icon = new Icon(fi.FullName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        ///     窗体已加载事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void FormVariable_Load(object sender, EventArgs e)
        {
            // The order matters: the band boundaries and rows must exist before GridStartAddress
            // labels them, and the timers start last because their handlers read both.
            SetDoubleBuffered2Controls();
            AddressLVariableFloat32 = 0;
            // Each band starts where the previous one ends; e.g. counts of 100, 50 and 20 give
            // float32 at 0..99, int32 at 100..149, float64 at 150..169 and extension int32 from
            // 170.
            AddressLVariableInt = AddressLVariableFloat32 + McsDataModel.CountOfLVariableFloat32;
            AddressLVariableFloat64 = AddressLVariableInt + McsDataModel.CountOfLVariableInt32;
            AddressLVariableExtensionInt =AddressLVariableFloat64 + McsDataModel.CountOfLVariableFloat64;
            InitGrid(VariableType);
            InitScrollBar(VariableType);
            GridStartAddress = 0;
            InitTimer();
        }

        /// <summary>
        ///     窗体正在关闭
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void FormVariable_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping both timers keeps their ticks from running against a form that is closing.
            ClearTimer();
        }

        /// <summary>
        ///     网格开始编辑
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void metroGridVariable_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Records the cell's value before editing as EditData, so CellEndEdit can put it back
            // when the new text does not parse.
            var isValid = false;
            long hexValue = 0;
            double parsedValue = 0;
            string value;

            // A row index of -1 is the header row, which holds no value.
            if (e.RowIndex < 0)
                return;

            value = metroGridVariable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            switch (e.ColumnIndex)
            {
                case (int)GridVariableColumnIndex.ValueDec:
                    isValid = double.TryParse(value, out parsedValue);
                    break;

                case (int)GridVariableColumnIndex.ValueHex:
                    // The hex text is taken as the raw 64-bit pattern of a double whatever the
                    // address band, e.g. "3FF0000000000000" gives 1.0.
                    isValid = long.TryParse(value, NumberStyles.HexNumber, null, out hexValue);
                    parsedValue = BitConverter.Int64BitsToDouble(hexValue);
                    break;
            }
            if (isValid)
            {
                EditData = parsedValue;
            }
            else
            {
                // An unreadable value is remembered as 0, so a later failed edit restores 0.
                EditData = 0;
            }
        }

        /// <summary>
        ///     网格结束编辑
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void metroGridVariable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var isValid = false;
            long hexValue = 0;
            double parsedValue = 0;
            var value = string.Empty;

            if (e.RowIndex < 0)
                return;

            // An emptied cell has a null Value; the edit is then dropped without writing to the
            // data model.
            value = metroGridVariable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();
            if (value == null) return;
            switch (e.ColumnIndex)
            {
                case (int)GridVariableColumnIndex.ValueDec:
                    isValid = double.TryParse(value, out parsedValue);
                    break;

                case (int)GridVariableColumnIndex.ValueHex:
                    isValid = long.TryParse(value, NumberStyles.HexNumber, null, out hexValue);
                    // The band is chosen by the absolute address, the start address plus the row
                    // index, using the boundaries set in Load.
                    if ((GridStartAddress + e.RowIndex) < AddressLVariableInt)         //float32变量
                    {
                        parsedValue = BitConverter.Int64BitsToDouble(hexValue);
                    }
                    else if((GridStartAddress + e.RowIndex) >= AddressLVariableInt &&
                            (GridStartAddress + e.RowIndex) < AddressLVariableFloat64
                            )    //int32变量
                    {
                        // Only the low four bytes of the parsed hex are kept and read as a signed
                        // int32, e.g. "FFFFFFFF" parses to 4294967295 and becomes -1.
                        parsedValue = BitConverter.ToInt32(BitConverter.GetBytes(hexValue), 0);
                    }
                    else if((GridStartAddress + e.RowIndex) >= AddressLVariableFloat64 &&
                            (GridStartAddress + e.RowIndex) < AddressLVariableExtensionInt)  //double型变量
                    {
                        parsedValue = BitConverter.Int64BitsToDouble(hexValue);
                    }
                    else //Int32扩展变量
                    {
                        // Extension values take the hex number as is, e.g. "FF" becomes 255.
                        parsedValue =Convert.ToDouble(hexValue);
                    }
                    break;
            }
            if (isValid)
            {
                switch (VariableType)
                {
                    case McsProtocol.VariableType.EVariable:
                        // E variables are clamped to the int32 range before conversion;
                        // Convert.ToInt32 rounds halves to even, so 2.5 is stored as 2.
                        if (parsedValue > Int32.MaxValue)
                        {
                            parsedValue = Int32.MaxValue;
                        }
                        else if (parsedValue < Int32.MinValue)
                        {
                            parsedValue = Int32.MinValue;
                        }
                        McsDataModel.Evariables[GridStartAddress + e.RowIndex] = Convert.ToInt32(parsedValue);
                        break;

                    case McsProtocol.VariableType.LVariable:
                    default:
                        // Within L variables only the int32 band is clamped; float32, float64 and
                        // extension values are stored as the parsed double.
                        if ((GridStartAddress + e.RowIndex >= AddressLVariableInt) &&
                            (GridStartAddress + e.RowIndex < AddressLVariableFloat64)
                            )                                           //long型变量
                        {
                            if (parsedValue > Int32.MaxValue)
                            {
                                parsedValue = Int32.MaxValue;
                            }
                            else if (parsedValue < Int32.MinValue)
                            {
                                parsedValue = Int32.MinValue;
                            }

                        }
                        McsDataModel.Lvariables[GridStartAddress + e.RowIndex] = parsedValue;
                        break;
                }
            }
            else
            {
                // On bad input the user is told and the cell gets back the value recorded when
                // editing began.
                MessageBox.Show(string.Format(ExtraString.InvalidValue, value), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                metroGridVariable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = EditData;
            }
        }

        /// <summary>
        ///     网格使用鼠标滚轮
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void metroGridVariable_MouseWheel(object sender, MouseEventArgs e)
        {
            // A negative delta (wheel turned down) moves one address further on, a positive one
            // moves back, each kept within the bar's Minimum and Maximum; only the bar's Value
            // changes here.
            if (e.Delta < 0)
            {
                if (metroScrollBarVariable.Value < metroScrollBarVariable.Maximum)
                {
                    metroScrollBarVariable.Value++;
                }
            }
            else
            {
                if (metroScrollBarVariable.Value > metroScrollBarVariable.Minimum)
                {
                    metroScrollBarVariable.Value--;
                }
            }
        }

        /// <summary>
        ///     滚动条滚动事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void metroScrollBarVariable_Scroll(object sender, ScrollEventArgs e)
        {
            // Takes the bar's position as the new first address, which relabels the rows.
            GridStartAddress = metroScrollBarVariable.Value;
        }

        /// <summary>
        ///     更新变量窗口网格的触发事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void timerUpdateVariableGrid_Tick(object sender, EventArgs e)
        {
            double valueL = 0;
            int valueE = 0;
            var valueHex = "";

            // While not connected nothing is refreshed and cells keep their last values.
            if (McsDataModel.Connection == McsComStatus.Connected) //连接建立
            {
                switch (VariableType)
                {
                    case McsProtocol.VariableType.EVariable:
                        for (var i = 0; i < metroGridVariable.Rows.Count; i++)
                        {
                            valueE = McsDataModel.Evariables[GridStartAddress + i];
                            // Cells are compared by boxed value, so the "0" strings put in by
                            // InitGrid differ from int 0 and are replaced on the first tick;
                            // afterwards unchanged cells are left alone.
                            if (metroGridVariable.Rows[i].Cells[1].Value?.Equals(valueE) != true)
                            {
                                metroGridVariable.Rows[i].Cells[1].Value = valueE;
                            }
                            // Negative values print as their two's complement, e.g. -1 gives
                            // "FFFFFFFF".
                            valueHex = valueE.ToString("X8");
                            if (metroGridVariable.Rows[i].Cells[2].Value?.Equals(valueHex) != true)
                            {
                                metroGridVariable.Rows[i].Cells[2].Value = valueHex;
                            }
                        }
                        break;

                    case McsProtocol.VariableType.LVariable:
                    default:
                        for (var i = 0; i < metroGridVariable.Rows.Count; i++)
                        {
                            valueL = McsDataModel.Lvariables[GridStartAddress + i];
                            valueE = McsDataModel.Evariables[GridStartAddress + i];
                            // Float32 addresses show the double as read; the hex column shows its
                            // full 64-bit double pattern, e.g. 1.0 gives "3FF0000000000000".
                            if ((GridStartAddress + i) < AddressLVariableInt)  //float32变量
                            {
                                if (metroGridVariable.Rows[i].Cells[1].Value?.Equals(valueL) != true)
                                {
                                    metroGridVariable.Rows[i].Cells[1].Value = valueL;
                                }

                                valueHex = ConvertDoubleToHexString(valueL);
                                if (metroGridVariable.Rows[i].Cells[2].Value?.Equals(valueHex) != true)
                                {
                                    metroGridVariable.Rows[i].Cells[2].Value = valueHex;
                                }
                            }
                            else if((GridStartAddress + i) >= AddressLVariableInt &&
                                    (GridStartAddress + i) < AddressLVariableFloat64)       //int32变量
                               {
                                    // Int32 addresses clamp the stored double to the int32 range,
                                    // then round it with Convert.ToInt32 before showing decimal
                                    // and eight-digit hex forms.
                                    if (valueL > Int32.MaxValue)
                                        valueE = Int32.MaxValue;
                                     else if (valueL < Int32.MinValue)
                                         valueE = Int32.MinValue;
                                    else
                                         valueE = Convert.ToInt32(valueL);
                                     if (metroGridVariable.Rows[i].Cells[1].Value?.Equals(valueE) != true)
                                     {
                                         metroGridVariable.Rows[i].Cells[1].Value = valueE;
                                     }

                                     valueHex = valueE.ToString("X8");

                                     if (metroGridVariable.Rows[i].Cells[2].Value?.Equals(valueHex) != true)
                                     {
                                         metroGridVariable.Rows[i].Cells[2].Value = valueHex;
                                     }
                             }
                            else if((GridStartAddress + i) >= AddressLVariableFloat64 &&
                                    (GridStartAddress + i) < AddressLVariableExtensionInt )             //double型变量
                              {
                                  // Float64 addresses show text with at most six decimals, e.g.
                                  // 3.14159265 gives "3.141593" and 2.0 gives "2"; since the cell
                                  // then holds a string, the comparison is against the formatted
                                  // text.
                                  var dVal =String.Format("{0:0.######}",valueL);
                                     if (metroGridVariable.Rows[i].Cells[1].Value?.Equals(dVal) != true)
                                     {
                                         metroGridVariable.Rows[i].Cells[1].Value = dVal;
                                     }

                                     valueHex = ConvertDoubleToHexString(valueL);

                                     if (metroGridVariable.Rows[i].Cells[2].Value?.Equals(valueHex) != true)
                                     {
                                         metroGridVariable.Rows[i].Cells[2].Value = valueHex;
                                     }
                              }
                            else                                                            //扩展int32型变量
                            {
                                // Extension int32 addresses are clamped and rounded the same way
                                // as the int32 band.
                                if (valueL > Int32.MaxValue)
                                    valueE = Int32.MaxValue;
                                else if (valueL < Int32.MinValue)
                                    valueE = Int32.MinValue;
                                else
                                    valueE = Convert.ToInt32(valueL);
                                if (metroGridVariable.Rows[i].Cells[1].Value?.Equals(valueE) != true)
                                {
                                    metroGridVariable.Rows[i].Cells[1].Value = valueE;
                                }
                                valueHex = valueE.ToString("X8");
                                if (metroGridVariable.Rows[i].Cells[2].Value?.Equals(valueHex) != true)
                                {
                                    metroGridVariable.Rows[i].Cells[2].Value = valueHex;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        ///     保存文件到控制器按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void toolStripButtonSaveFileFromDevice_Click(object sender, EventArgs e)
        {
            // Opens the file dialog modally for saving, placed the same way as this form.
            Form f = new FormVariableFile(McsProject, McsDataModel.McsCommunicator, FormVariableFile.OperationType.SaveFile);
            f.StartPosition = StartPosition;
            f.ShowDialog();
        }

        /// <summary>
        ///     下载文件到控制器按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void toolStripButtonDownloadFileToDevice_Click(object sender, EventArgs e)
        {
            Form f = new FormVariableFile(McsProject, McsDataModel.McsCommunicator, FormVariableFile.OperationType.DownloadFile);
            f.StartPosition = StartPosition;
            f.ShowDialog();
        }

        /// <summary>
        ///     写入数值到控制器按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void toolStripButtonWriteDataToDevice_Click(object sender, EventArgs e)
        {
            // The write dialog gets only the communicator, not this form's data model.
            Form f = new FormVariableWrite(McsDataModel.McsCommunicator);
            f.StartPosition = StartPosition;
            f.ShowDialog();
        }

        /// <summary>
        ///     查找按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void toolStripButtonFind_Click(object sender, EventArgs e)
        {
            // The find dialog is bounded by the scroll bar's range; on OK the grid jumps so the
            // chosen address is the first row.
            var f = new FormVariableFind(metroScrollBarVariable.Minimum, metroScrollBarVariable.Maximum);
            f.StartPosition = FormStartPosition.CenterParent;
            // The dialog's location is centred on this form's current bounds.
            f.Location = new Point(Location.X + Size.Width / 2 - f.Size.Width / 2, Location.Y + Size.Height / 2 - f.Size.Height / 2);
            if (f.ShowDialog() == DialogResult.OK)
            {
                GridStartAddress = f.Address;
            }
        }


        /// <summary>
        ///     转化Double变为Hex格式的String
        /// </summary>
        /// <param name="value">数据值</param>
        /// <returns>Hex格式的String</returns>
        private string ConvertDoubleToHexString(double value)
            => BitConverter.ToInt64(BitConverter.GetBytes(value), 0).ToString("X16");

        /// <summary>
        ///     设置双缓冲控件
        /// </summary>
        /// <param name="control">控件</param>
        private static void SetDoubleBuffered(Control control)
        {
            // Remote desktop sessions skip double buffering; elsewhere the protected
            // DoubleBuffered property of Control is set through reflection, as it has no public
            // setter.
            if (!SystemInformation.TerminalServerSession)
            {
                typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, true, null);
            }
        }

        /// <summary>
        ///     设置双缓冲2控件
        /// </summary>
        private void SetDoubleBuffered2Controls()
        {
            SetDoubleBuffered(toolStripMenu);
            SetDoubleBuffered(metroGridVariable);
            SetDoubleBuffered(metroScrollBarVariable);
        }

        /// <summary>
        ///     初始化数据网格
        /// </summary>
        /// <param name="variableType">Mcs变量类型</param>
        private void InitGrid(McsProtocol.VariableType variableType)
        {
            int rowLength;
            double data = 0;
            DataGridViewRow[] rows;

            // Both branches use ten rows; InitScrollBar uses the same count as its page size, so
            // the two must change together.
            if (variableType == McsProtocol.VariableType.EVariable)
            {
                rowLength = 10;
            }
            else
            {
                rowLength = 10;
            }
            rows = new DataGridViewRow[rowLength];
            for (var i = 0; i < rowLength; i++)
            {
                rows[i] = new DataGridViewRow();
                var items = new DataGridViewCell[metroGridVariable.Columns.Count];
                for (var j = 0; j < items.Length; j++)
                {
                    items[j] = new DataGridViewTextBoxCell();
                    if (j == 0)
                    {
                        // The row index is a placeholder label; the GridStartAddress setter in
                        // Load replaces it.
                        items[j].Value = i.ToString();
                    }
                    else if (j == 1)
                    {
                        // Value columns start as the strings "0" and "00000000" until the first
                        // timer tick fills real values.
                        items[j].Value = Convert.ToInt32(data).ToString();
                    }
                    else if (j == 2)
                    {
                        items[j].Value = Convert.ToInt32(data).ToString("X8");
                    }
                    else
                    {
                        items[j].Value = data.ToString();
                    }
                }
                rows[i].Cells.AddRange(items);
            }

            try
            {
                // If adding the rows fails, the error is shown and logged and the grid stays
                // without rows.
                metroGridVariable.Rows.AddRange(rows);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("FromVariable.InitGrid", ex.Message, LogType.Warning);
            }
        }

        /// <summary>
        ///     初始化滚动条
        /// </summary>
        /// <param name="variableType">Mcs变量类型</param>
        private void InitScrollBar(McsProtocol.VariableType variableType)
        {
            int totalLength;
            int max;

            if (variableType == McsProtocol.VariableType.EVariable)
            {
                totalLength = 10;
                // The maximum is the last start address that still fills all ten rows, e.g. 1000 E
                // variables give 990, showing E990 to E999.
                max = McsDataModel.TotalCountOfEvariable - totalLength;
            }
            else
            {
                totalLength = 10;
                max = McsDataModel.TotalCountOfLvariable - totalLength;
            }

            metroScrollBarVariable.SmallChange = 1;
            metroScrollBarVariable.LargeChange = totalLength;
            metroScrollBarVariable.Minimum = 0;
            // When the total is at most the page size, the maximum falls back to the page size
            // itself, e.g. 8 variables give a maximum of 10.
            if (max <= 0)
            {
                max = totalLength;
            }
            metroScrollBarVariable.Maximum = max;
            // One wheel partition per position makes each bar wheel step move a single address.
            metroScrollBarVariable.MouseWheelBarPartitions = metroScrollBarVariable.Maximum;
        }

        /// <summary>
        ///     初始化定时器
        /// </summary>
        private void InitTimer()
        {
            // Both timers start only after the grid, scroll bar and start address are set.
            timerUpdateVariableGrid.Start();
            timerCommunication.Start();
        }

        /// <summary>
        ///     清除定时器
        /// </summary>
        private void ClearTimer()
        {
            timerUpdateVariableGrid.Stop();
            timerCommunication.Stop();
        }

        /// <summary>
        ///     处理窗体命令键的方法
        /// </summary>
        /// <param name="msg">Windows消息</param>
        /// <param name="keyData">组合键值</param>
        /// <returns>处理状态</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Masking off Control and Shift lets F and F1 match with or without those modifiers.
            switch (keyData & ~(Keys.Control | Keys.Shift)) //按下ctrl时
            {
                case Keys.F:
                    // Ctrl+F, with or without Shift, opens the find dialog; plain F passes on to
                    // normal key handling.
                    if ((keyData & Keys.Control) != 0)
                    {
                        toolStripButtonFind_Click(null, null);
                        return true;
                    }
                    return base.ProcessCmdKey(ref msg, keyData);

                case Keys.F1:
                    // F1 is swallowed in any combination, so it does nothing in this form.
                    return true;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        ///     网格细胞范围内容鼠标双击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void metroGridVariable_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is excluded, so only the decimal and hex columns enter edit mode, with
            // their text selected.
            if ((e.RowIndex >= 0) && (e.RowIndex < metroGridVariable.RowCount) && (e.ColumnIndex > 0) && (e.ColumnIndex < metroGridVariable.ColumnCount))
            {
                metroGridVariable.BeginEdit(true);
            }
        }

        /// <summary>
        ///     拖拽进入
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void metroGridVariable_DragEnter(object sender, DragEventArgs e)
        {
            // Only L-variable windows accept drops, and only of McsPositionDragDropItem data; E
            // windows leave the effect unchanged.
            if (VariableType == McsProtocol.VariableType.LVariable)
            {
                //验证DragEventArgs中包含的数据是否格式正确，处理效果是将e.Effect参数设置为拖拽事件之后会发生的行为，这里设置为copy
                if (e.Data.GetDataPresent(typeof(McsPositionDragDropItem)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        ///     拖拽放下
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void metroGridVariable_DragDrop(object sender, DragEventArgs e)
        {
            var itemDrag = e.Data.GetData(typeof(McsPositionDragDropItem)) as McsPositionDragDropItem;
            // The drop point arrives in screen coordinates and is converted to the grid's client
            // space before the hit test.
            var p = metroGridVariable.PointToClient(new Point(e.X, e.Y));
            var rowIndex = metroGridVariable.HitTest(p.X, p.Y).RowIndex;
            var columnIndex = metroGridVariable.HitTest(p.X, p.Y).ColumnIndex;
            if (VariableType != McsProtocol.VariableType.LVariable)
            {
                return;
            }

            try
            {
                // A drop counts only on the decimal column of a real row; the item's integer value
                // is stored at the row's absolute address.
                if ((rowIndex >= 0) && (columnIndex == (int)GridVariableColumnIndex.ValueDec) && (itemDrag != null))
                {
                    McsDataModel.Lvariables[GridStartAddress + rowIndex] = itemDrag.ToInt();
                }
            }
            catch (Exception ex)
            {
                // Failures are shown over this form and logged as errors.
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("GridVarible.DragDrop", ex.Message, LogType.Error);
            }
        }

        /// <summary>
        ///     通讯定时器触发事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            // The refresh request passes the first visible address, so the data model is asked
            // about the addresses currently on screen.
            if (VariableType== McsProtocol.VariableType.LVariable)
            {
                McsDataModel.UpdateLVariable(GridStartAddress);
            }
            else
            {
                McsDataModel.UpdateEVariable(GridStartAddress);
            }
        }
    }
}
