/*
 * Shows verification results in a read-only dark grid, keeping only entries whose ResultText is
 * not the Match string, and colors each row by its result. The constructor filters, sorts and
 * binds the list. The grid's DataBindingComplete event then calls UpdateGridColor, which reads
 * each row's result cell through GridColumnIndex.
 */
using static LorneRel.ControllerVerify;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormVerifyResult : DockContent
    {
        /// <summary>
        /// A filtered and sorted copy of the constructor's list. It is the grid's DataSource, so
        /// grid rows appear in this list's order.
        /// </summary>
        protected List<VerifyResult> VerifyResults;

        public FormVerifyResult(List<VerifyResult> verifyResults)
        {
            InitializeComponent();

            VerifyResults = verifyResults.Where(x => !x.ResultText.Equals(ExtraString.Match)).ToList(); // 프로젝트, 컨트롤러 데이터가 일치하지 않는 경우 필터링
            VerifyResults.Sort(); // 없는 데이터가 위쪽으로 표시되도록 정렬


            // With auto-generation off, only the four designer columns appear, each bound through
            // its DataPropertyName.
            this.gridVerifyResult.AutoGenerateColumns = false;
            this.gridVerifyResult.DataSource = VerifyResults;

            // The icon is optional: logo.ico is looked up relative to the working directory, and a
            // load failure only shows a message box, leaving the form usable.
            try
            {
                FileInfo file = new FileInfo("logo.ico");
                if (file.Exists)
                {
                    this.Icon = new System.Drawing.Icon(file.FullName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void UpdateGridColor()
        {
            for (int row = 0; row < gridVerifyResult.Rows.Count; row++)
            {
                // A null cell value becomes an empty string, which falls through to the default
                // dark colors.
                string resultString = gridVerifyResult[(int)GridColumnIndex.Result, row].Value?.ToString() ?? string.Empty;

                // Mismatch is a substring test, so any result text containing it turns the row
                // red. ProjectOnly and ControllerOnly must match exactly and turn the row orange.
                if (resultString.Contains(ExtraString.Mismatch))
                {
                    for (int cellIndex = 0; cellIndex < gridVerifyResult.ColumnCount; cellIndex++)
                    {
                        gridVerifyResult[cellIndex, row].Style.BackColor = Color.Red;
                        gridVerifyResult[cellIndex, row].Style.ForeColor = Color.White;
                    }
                }
                else if (ExtraString.ProjectOnly.Equals(resultString))
                {
                    for (int cellIndex = 0; cellIndex < gridVerifyResult.ColumnCount; cellIndex++)
                    {
                        gridVerifyResult[cellIndex, row].Style.BackColor = Color.Orange;
                        gridVerifyResult[cellIndex, row].Style.ForeColor = Color.White;
                    }
                }
                else if (ExtraString.ControllerOnly.Equals(resultString))
                {
                    for (int cellIndex = 0; cellIndex < gridVerifyResult.ColumnCount; cellIndex++)
                    {
                        gridVerifyResult[cellIndex, row].Style.BackColor = Color.Orange;
                        gridVerifyResult[cellIndex, row].Style.ForeColor = Color.White;
                    }
                }
                else
                {
                    for (int cellIndex = 0; cellIndex < gridVerifyResult.ColumnCount; cellIndex++)
                    {
                        gridVerifyResult[cellIndex, row].Style.BackColor = Color.FromArgb(70, 70, 70);
                        gridVerifyResult[cellIndex, row].Style.ForeColor = Color.White;
                    }
                }
            }

            gridVerifyResult.Refresh();
        }

        private void gridVerifyResult_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            UpdateGridColor();
        }

        private void FormVerifyResult_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Must follow the designer column order: Result = 3 is the Verify Result column bound to
        /// ResultText.
        /// </summary>
        public enum GridColumnIndex
        {
            Type = 0,
            Project,
            Controller,
            Result
        }
    }
}
