/*
 * Grid row i always holds McsPrograms[i], because Load adds one row per program in list order, and
 * UpdateStatus and the change handler both rely on that index match. Load fills each row with an
 * unticked box, the number and the comment, then lets UpdateStatus write the status column. Change
 * sends each ticked program's number to the controller and unticks the row on success. It stops at
 * the first failure with a message box and a log entry, then refreshes the status column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelveNor;
using MetroFramework.Forms;

namespace LorneRel
{
    /// <summary>
    /// Lists programs of the controller with their lock state. The ticked programs are locked or
    /// unlocked on the controller (each change toggles), through McsProgramList.ChangeProgramStatus.
    /// </summary>
    public partial class FormProgramAttribute : MetroForm
    {
        protected List<McsProgram> McsPrograms;
        protected McsCommunicator McsCommunicator;

        public FormProgramAttribute(IEnumerable<McsProgram> mcsPrograms, McsCommunicator mcsCommunicator)
        {
            InitializeComponent();
            // Copied once into a list so the indexes keep lining up with the grid rows.
            McsPrograms = mcsPrograms.ToList();
            McsCommunicator = mcsCommunicator;
        }

        private void FormProgramAttribute_Load(object sender, EventArgs e)
        {
            gridProgram.Rows.Clear();
            foreach (McsProgram program in McsPrograms)
            {
                gridProgram.Rows.Add(false, program.ProgNo, program.Comment, string.Empty);
            }
            UpdateStatus();
        }

        /// <summary>
        /// Locked and Locked1 both show as locked.
        /// </summary>
        protected void UpdateStatus()
        {
            for (int i = 0; i < McsPrograms.Count; i++)
            {
                bool locked = McsPrograms[i].McStatus == McFileStatus.Locked || McsPrograms[i].McStatus == McFileStatus.Locked1;
                gridProgram[columnStatus.Index, i].Value = locked ? ExtraString.Locked : ExtraString.Unlocked;
            }
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            // Commits a checkbox edit that is still in progress; without it the last box clicked
            // may not be in Value yet.
            gridProgram.EndEdit();
            Cursor = Cursors.WaitCursor;
            for (int i = 0; i < McsPrograms.Count; i++)
            {
                // An unset cell may hold null rather than a bool, so anything but true counts as
                // unticked.
                if (!(gridProgram[columnSelect.Index, i].Value is bool selected) || !selected)
                {
                    continue;
                }
                int result = McsCommunicator.ProgramList.ChangeProgramStatus(McsPrograms[i].ProgNo);
                if (result != (int)McReturn.McSucceed)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, ExtraString.ProgramLockFail + " : " + McsPrograms[i].ProgNo.ToString() + "\n" + string.Format(ExtraString.ErrorCode, result),
                        ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Logger.WriteLog("Program lock", "Failed to change lock status of program " + McsPrograms[i].ProgNo.ToString() + " Error code " + result.ToString(), (uint)LogLevel.ERROR);
                    // Later ticked rows keep their ticks, so another click picks them up.
                    break;
                }
                // Unticking matters because each change toggles: a second click after a failure
                // would otherwise flip this program back.
                gridProgram[columnSelect.Index, i].Value = false;
            }
            Cursor = Cursors.Default;
            UpdateStatus();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
