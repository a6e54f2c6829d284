/*
 * Creates, reuses and tracks the application's dockable windows, editors and modal dialogs through
 * one shared instance. Each stored window is rebuilt when it is null, disposed or disposing (the
 * IsFormDead test) and otherwise shown again, so each kind keeps at most one live window per slot
 * or program number. Program editors and PLC editors are kept in two lists that the edit, save,
 * refresh, renumber and close operations walk. The program explorer's callbacks are wired back to
 * this class, so its requests open, save, refresh or close editors here. GetContentFromString
 * rebuilds the explorer, channel and control panel windows from a saved dock layout, which needs
 * McsProject and McsCommunicator assigned first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using MelveNor;
using LorneRel;
using EMotionMcsProjectWizard;
using ValmeVan;

using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    /// <summary>
    /// Only reachable through GetFormManager, since the constructor is private.
    /// </summary>
    public class FormManager
    {
        /// <summary>
        /// Built by the static initializer, so the constructor has already wired
        /// DockContentDeserializer before any caller can get the instance.
        /// </summary>
        private static FormManager _formManager = new FormManager();

        /// <summary>
        /// Channel list window, rebuilt both by the ShowChannelWindow overloads and by
        /// GetContentFromString when a layout is loaded.
        /// </summary>
        private FormChannel ChannelsWindow = null;

        /// <summary>
        /// Both paths come from the working directory at construction time and end with a separator
        /// so a file name can be appended directly; with a working directory of /app the config
        /// path becomes /app/Config/EMotionMcsProjectWizard/.
        /// </summary>
        private string _wizardConfigPath = Path.Combine(Environment.CurrentDirectory, "Config", "EMotionMcsProjectWizard") + Path.DirectorySeparatorChar;
        private string _wizardImagePath = Path.Combine(Environment.CurrentDirectory, "Image", "EMotionMcsProjectWizard", "Product") + Path.DirectorySeparatorChar;
        /// <summary>
        /// Read from _wizardConfigPath by EMotionMcsProducts.Deserialize in both
        /// ShowSelectProductWindow overloads.
        /// </summary>
        private string _McsProductFileName = "Standalone_Motion_Controller.xml";

        public EventHandler<ProgramChangeEventArgs> Program_saved;


        /// <summary>
        /// Handed to the docking library to turn saved content names back into windows; the
        /// constructor points it at GetContentFromString.
        /// </summary>
        public DeserializeDockContent DockContentDeserializer = null;
        /// <summary>
        /// Passed to every FormControlPanel this class builds, so the same status object outlives a
        /// closed and rebuilt panel.
        /// </summary>
        public McsControlPanelStatus ControlPanelStatus { get; set; } = new McsControlPanelStatus();

        /// <summary>
        /// GetContentFromString and Project_PropertyClicked take no project or communicator
        /// argument and read these fields instead, so they must be set before a layout is loaded or
        /// the project property is clicked.
        /// </summary>
        public McsProject McsProject = null;
        public McsCommunicator McsCommunicator = null;

        /// <summary>
        /// Given to the position graph and used to write and read saved window information.
        /// </summary>
        protected McsFormStatus McsFormStatus = new McsFormStatus();
        /// <summary>
        /// Program editors, either FormEmdProgramEditor or non-PLC FormTextEditor, looked up by
        /// ProgramNo; entries can be dead forms until they are replaced, removed or the list is
        /// cleared.
        /// </summary>
        protected List<EditorWindow> EditorWindowList = new List<EditorWindow>();
        /// <summary>
        /// PLC editors, either FormTextEditor in PLC mode or FormLadder; the show methods reuse or
        /// replace the entry for a program number instead of adding a second one.
        /// </summary>
        protected List<EditorWindow> PlcEditors = new List<EditorWindow>();
        /// <summary>
        /// One channel program window per channel number, found by ChannelNo in
        /// ShowChannelProgramWindow.
        /// </summary>
        private List<FormChannelProgram> _formChannelPrograms = new List<FormChannelProgram>();

        /// <summary>
        /// Kept between calls so the same read/write dialog is shown again until it is disposed.
        /// </summary>
        private FormReadWrite2 _formReadWrite;

        /// <summary>
        /// Replaced by a new window on every ShowVerifyResultWindow call.
        /// </summary>
        protected FormVerifyResult FormVerifyResult = null;

        /// <summary>
        /// Two slots, selected by the index passed to ShowMemoryExplorer.
        /// </summary>
        public FormMemoryExplorer[] MemoryExplorers { get; set; } = new FormMemoryExplorer[2];

        private FormManager()
        {
            DockContentDeserializer = GetContentFromString;
        }

        public static FormManager GetFormManager()
        {
            return _formManager;
        }

        /// <summary>
        /// Host for every non-modal window shown here; the show methods that use it need it set
        /// first.
        /// </summary>
        public DockPanel DockPanel
        {
            get;
            set;
        }
        /// <summary>
        /// Assigned only by ShowProgramExplorer and GetContentFromString, which also wire its
        /// callbacks.
        /// </summary>
        public FormProgramExplorer ProgramExplorer
        {
            get;
            protected set;
        }

        public FormMain FormMain { get; set; }
        public FormTrackGraph PositionGraph { get; set; }
        public FormGraph AnalogInputGraph { get; set; }
        public FormGraph AnalogOutputputGraph { get; set; }
        public FormGraph SpindleGraph { get; set; }
        public FormControlPanel ControlPanelWindow { get; set; }
        public FormMcsComMonitor ComportMonitor { get; set; }
        public FormProfile ProfileWindow { get; set; }
        public FormLog LogView { get; set; }

        /// <summary>
        /// True as soon as any live editor in either list reports edits; dead entries are skipped.
        /// With no edited editor the main form decides, and a missing main form counts as not
        /// edited.
        /// </summary>
        public bool IsEdited
        {
            get
            {
                for(int i=0; i < EditorWindowList.Count; i++)
                {
                    if(EditorWindowList[i] != null && !EditorWindowList[i].IsDisposed && !EditorWindowList[i].Disposing)
                    {
                        if(EditorWindowList[i].IsEdited)
                        {
                            return true;
                        }
                    }
                }

                for(int i=0; i < PlcEditors.Count; i++)
                {
                    if(PlcEditors[i] != null && !PlcEditors[i].IsDisposed && !PlcEditors[i].Disposing)
                    {
                        if (PlcEditors[i].IsEdited)
                        {
                            return true;
                        }
                    }
                }

                // The null-conditional gives a nullable bool, and comparing with true turns null
                // into false.
                return this.FormMain?.IsEdited == true;
            }
        }

        /// <summary>
        /// Only PLC editors are asked; true when any live one is monitoring.
        /// </summary>
        public bool IsMonitoring
        {
            get
            {
                for (int i = 0; i < PlcEditors.Count; i++)
                {
                    if (PlcEditors[i] != null && !PlcEditors[i].IsDisposed && !PlcEditors[i].Disposing)
                    {
                        if (PlcEditors[i].IsMonitoring)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Looks up the window by channel number. A dead window is replaced at the same index, so
        /// the list keeps one slot per channel; if channel 2's window was closed, a new one built
        /// from this call's communicator and project takes slot 2's place. An unknown channel gets
        /// a new window appended.
        /// </summary>
        public void ShowChannelProgramWindow(int channelNumber, DockPanel dockPanel, DockState dockState, McsCommunicator communicator, McsProject mcsProject)
        {
            for (int i = 0; i < _formChannelPrograms.Count; i++)
            {
                if (_formChannelPrograms[i].ChannelNo == channelNumber)
                {
                    if (IsFormDead(_formChannelPrograms[i]))
                    {
                        // The replacement uses this call's communicator and project, not those the
                        // old window was built with.
                        _formChannelPrograms[i] = new FormChannelProgram(channelNumber, communicator, mcsProject);
                    }
                    _formChannelPrograms[i].Show(dockPanel, dockState);
                    return;
                }
            }

            FormChannelProgram formChanProgram = new FormChannelProgram(channelNumber, communicator, mcsProject);
            _formChannelPrograms.Add(formChanProgram);
            formChanProgram.Show(dockPanel, dockState);
        }

        /// <summary>
        /// A new window docks on the left; a live one is shown again in the dock state it already
        /// has.
        /// </summary>
        public void ShowChannelWindow(McsProject mcsProject, DockPanel dockPanel)
        {
            DockState dockState = DockState.DockLeft;

            if(IsFormDead(ChannelsWindow))
            {
                ChannelsWindow = new FormChannel(McsCommunicator, mcsProject);
            }
            else
            {
                dockState = ChannelsWindow.DockState;
            }

            ChannelsWindow.Show(dockPanel, dockState);
        }

        /// <summary>
        /// Docks the channel window into the given pane, below the existing content and taking half
        /// of it.
        /// </summary>
        public void ShowChannelWindow(McsProject mcsProject, DockPane dockPane)
        {
            DockState dockState = DockState.Document;

            if (IsFormDead(ChannelsWindow))
            {
                ChannelsWindow = new FormChannel(McsCommunicator, mcsProject);
            }
            else
            {
                dockState = ChannelsWindow.DockState;
            }

            ChannelsWindow.Show(dockPane, DockAlignment.Bottom, 0.5);
        }

        /// <summary>
        /// Null, already disposed and in the middle of disposing are all treated as needing a new
        /// form.
        /// </summary>
        private bool IsFormDead(Form form)
        {
            if(form == null || form.IsDisposed || form.Disposing)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refreshes the main form first, then program editors against the project's program list,
        /// then PLC editors, then rebuilds the explorer tree from the same list.
        /// </summary>
        public void UpdateWindow(McsProject mcsProject)
        {
            FormMain?.UpdateWindow();
            UpdateProgramEditors(mcsProject);
            UpdatePlcEditors();
            ProgramExplorer?.InitializeNode(mcsProject.ProgramList);
        }

        /// <summary>
        /// Modal; the using block disposes the form after the dialog closes.
        /// </summary>
        public void ShowInitializeForm(McsProject mcsProject, McsCommunicator mcsCommunicator)
        {
            using (FormInitialize form = new FormInitialize(mcsProject, mcsCommunicator))
            {
                form.ShowDialog();
            }
        }

        #region FormReadWrite

        /// <summary>
        /// Modal and owned by the given form. The communicator, project and alarm objects are only
        /// used when a new dialog is built; a live dialog keeps those it was built with and only
        /// switches to the requested page.
        /// </summary>
        public void ShowReadWriteForm(Form form, FormReadWrite2.FormPage formPage, McsCommunicator mcsCommunicator, McsProject mcsProject, McsAlarm mcsAlarm)
        {
            if (_formReadWrite == null || _formReadWrite.IsDisposed || _formReadWrite.Disposing)
            {
                _formReadWrite = new FormReadWrite2(mcsCommunicator, mcsProject, mcsAlarm);
                // Set only on a new dialog, so a reused one keeps its earlier position setting.
                _formReadWrite.StartPosition = FormStartPosition.CenterParent;
            }
            _formReadWrite.ShowDialog(form, formPage);
        }

        #endregion

        /// <summary>
        /// A new explorer gets its callbacks pointed at this class's handlers; the same wiring
        /// appears in GetContentFromString, so a change to one must be made in the other.
        /// </summary>
        public void ShowProgramExplorer(McsProject mcsProject, McsCommunicator mcsCommunicator)
        {
            if (ProgramExplorer == null || ProgramExplorer.IsDisposed || ProgramExplorer.Disposing)
            {
                ProgramExplorer = new FormProgramExplorer(mcsProject.ProgramList, mcsProject, mcsCommunicator);
                ProgramExplorer.ShowProgramEditor = ProgramEditor_Needed;
                ProgramExplorer.DeleteProgramEditor    = ProgramEditor_CloseNeeded;
                ProgramExplorer.OpenProgram          = ProgramEditor_OpenByFileNeeded;
                ProgramExplorer.SaveProgram          = ProgramEditor_SaveNeeded;
                ProgramExplorer.ShowPlcProgramEditor = PlcEditor_Needed;
                ProgramExplorer.Project_PropertyClicked = Project_PropertyClicked;
                // The refresh callback is added as an event handler while the others are assigned;
                // each new explorer gets exactly one subscription here.
                ProgramExplorer.UpdateProgramEditor += ProgramEditor_UpdateNeeded;
            }

            // A newly built explorer that has never been shown is in DockState.Unknown and goes to
            // the left; a shown one keeps its current placement.
            if (ProgramExplorer.DockState != DockState.Unknown)
            {
                ProgramExplorer.Show(DockPanel, ProgramExplorer.DockState);
            }
            else
            {
                ProgramExplorer.Show(DockPanel, DockState.DockLeft);
            }
        }

        /// <summary>
        /// Each call drops any live result window and opens a new one as a document tab holding the
        /// given results.
        /// </summary>
        public void ShowVerifyResultWindow(List<ControllerVerify.VerifyResult> verifyResults)
        {
            if(!IsFormDead(FormVerifyResult))
            {
                // Called while the read/write dialog is modal: Mono ignores Close on a form whose
                // window is disabled, so the old result is disposed, which takes its tab away.
                FormVerifyResult.Dispose();
            }

            this.FormVerifyResult = new FormVerifyResult(verifyResults);
            FormVerifyResult.Show(DockPanel, DockState.Document);
        }

        /// <summary>
        /// Rebuilds the slot at index when its window is dead, then shows that slot's window
        /// floating.
        /// </summary>
        public void ShowMemoryExplorer(int index, McsCommunicator mcsCommunicator)
        {
            if(index >= 0 && index < MemoryExplorers.Length && IsFormDead(MemoryExplorers[index]))
            {
                MemoryExplorers[index] = new FormMemoryExplorer(index, mcsCommunicator);
            }

            MemoryExplorers[index].Show(DockPanel, DockState.Float);
        }



        /// <summary>
        /// Opens or brings forward the editor for a program number. The program must exist in the
        /// project's list, otherwise an error box is shown and nothing opens. A live editor for the
        /// number is shown in its current dock state; a dead one is removed and a new editor is
        /// built.
        /// </summary>
        public void ShowProgramEditor(int progNumber, McsProject mcsProject, McsCommunicator mcsCommunicator)
        {
            EditorWindow editorWnd = null;
            McsProgram wantProg = null;

            // GetProgram fills wantProg by reference; the null test that follows is what decides
            // here.
            mcsProject.ProgramList.GetProgram(progNumber, ref wantProg);
            if (wantProg == null)
            {
                MessageBox.Show(ExtraString.ProgramNotExist, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            for (int i = 0; i < EditorWindowList.Count; i++)
            {
                editorWnd = EditorWindowList[i];
                if (editorWnd.ProgramNo == progNumber)
                {
                    // The dead entry is removed and the loop left, so execution falls through to
                    // build a fresh editor.
                    if(editorWnd == null || editorWnd.IsDisposed || editorWnd.Disposing)
                    {
                        EditorWindowList.RemoveAt(i);
                        break;
                    }
                    editorWnd.Show(DockPanel, editorWnd.DockState);
                    return;
                }
            }

            // Job programs get the EMD editor sized by the list's axis count; any other program
            // type gets the text editor with its PLC flag false.
            if (mcsProject.ProgramList.ProgramType == McsProgramType.JobProgram)
            {
                editorWnd = new FormEmdProgramEditor(mcsProject, mcsCommunicator, wantProg.ProgNo, mcsProject.ProgramList.AxisCount);
            }
            else
            {
                editorWnd = new FormTextEditor(mcsProject, wantProg.ProgNo, false);
            }

            if (editorWnd != null)
            {
                EditorWindowList.Add(editorWnd);
                editorWnd.Show(DockPanel, DockState.Document);
            }
        }

        /// <summary>
        /// Opens or shows the PLC text editor for a program number. A dead entry is replaced at the
        /// same index by a text editor. A live entry is shown as it is, and if it is a ladder
        /// editor the user is warned instead of a second editor for the same program opening.
        /// </summary>
        public void ShowPlcProgramEditor(int progNo, McsProject mcsProject)
        {
            for (int i = 0; i < PlcEditors.Count; i++)
            {
                if (PlcEditors[i].ProgramNo == progNo)
                {
                    if(IsFormDead(PlcEditors[i] as Form))
                    {
                        // A dead entry is replaced by a text editor even when the dead one was a
                        // ladder editor.
                        PlcEditors[i] = new FormTextEditor(mcsProject, progNo, true);
                        PlcEditors[i].Show(DockPanel, DockState.Document);
                        return;
                    }
                    PlcEditors[i].Show(DockPanel, PlcEditors[i].DockState);

                    if (PlcEditors[i] is FormLadder)
                    {
                        MessageBox.Show("Ladder already opened. \n close Ladder editor", ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
            }

            FormTextEditor wnd = new FormTextEditor(mcsProject, progNo, true);
            PlcEditors.Add(wnd);
            wnd.Show(DockPanel, DockState.Document);
        }

        /// <summary>
        /// Ladder counterpart of ShowPlcProgramEditor: a dead entry becomes a ladder editor over a
        /// presenter for the program and the project's ladder server, and a live text editor for
        /// the number triggers a warning instead.
        /// </summary>
        public void ShowPlcLadderEditor(int progNo, McsProject mcsProject)
        {
            for (int i = 0; i < PlcEditors.Count; i++)
            {
                if (PlcEditors[i].ProgramNo == progNo)
                {
                    if (IsFormDead(PlcEditors[i] as Form))
                    {
                        PlcEditors[i] = new FormLadder(new McsLadderPresenter(progNo, mcsProject.LadderServer, mcsProject));
                        PlcEditors[i].Show(DockPanel, DockState.Document);
                        return;
                    }
                    PlcEditors[i].Show(DockPanel, PlcEditors[i].DockState);

                    if(PlcEditors[i] is FormTextEditor)
                    {
                        MessageBox.Show("Mnemonic editor already opened\n close  Mnemonic editor", ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
            }

            FormLadder wnd = new FormLadder(new McsLadderPresenter(progNo, mcsProject.LadderServer, mcsProject));
            PlcEditors.Add(wnd);
            wnd.Show(DockPanel, DockState.Document);
        }

        /// <summary>
        /// Floats the position graph and then sets the float window to the graph's preferred size;
        /// the size is only set after Show, once the content sits in a float pane, and it is
        /// applied again each time the graph is shown.
        /// </summary>
        public void ShowPositionGraph(McsCommunicator communicator)
        {
            if (IsFormDead(PositionGraph))
            {
                PositionGraph = new FormTrackGraph(McsFormStatus, communicator);
            }

            PositionGraph.Show(DockPanel, DockState.Float);
            PositionGraph.FloatPane.FloatWindow.Width = PositionGraph.OptimizeWidth;
            PositionGraph.FloatPane.FloatWindow.Height = PositionGraph.OptimizeHeight;
        }

        /// <summary>
        /// The three analog graph windows share FormGraph and differ only in the graph type given
        /// to the presenter: In here, Out and Spindle below.
        /// </summary>
        public void ShowAnalogInputGraph(McsCommunicator communicator)
        {
            if (IsFormDead(AnalogInputGraph))
            {
                AnalogInputGraph = new FormGraph(new McsGraphPresenter(communicator, McsAnalogGraphType.In));
            }

            AnalogInputGraph.Show(DockPanel, DockState.Float);
        }

        public void ShowAnalogOutputGraph(McsCommunicator communicator)
        {
            if (IsFormDead(AnalogOutputputGraph))
            {
                AnalogOutputputGraph = new FormGraph(new McsGraphPresenter(communicator, McsAnalogGraphType.Out));
            }

            AnalogOutputputGraph.Show(DockPanel, DockState.Float);
        }

        public void ShowSpindleGraph(McsCommunicator communicator)
        {
            if (IsFormDead(SpindleGraph))
            {
                SpindleGraph = new FormGraph(new McsGraphPresenter(communicator, McsAnalogGraphType.Spindle));
            }

            SpindleGraph.Show(DockPanel, DockState.Float);
        }

        /// <summary>
        /// Floating serial communication monitor, rebuilt only when dead.
        /// </summary>
        public void ShowComportMonitor(McsCommunicator mcsCommunicator)
        {
            if (IsFormDead(ComportMonitor))
            {
                ComportMonitor = new FormMcsComMonitor(mcsCommunicator);
            }

            ComportMonitor.Show(DockPanel, DockState.Float);
        }

        /// <summary>
        /// Modal alarm history, disposed by the using block when it closes.
        /// </summary>
        public void ShowAlarmHistoryWindow(McsAlarm mcsAlarm, McsCommunicator communicator)
        {
            using (FormAlarmHistory alarmHistory = new FormAlarmHistory(mcsAlarm, communicator))
            {
                alarmHistory.ShowDialog();
            }
        }

        /// <summary>
        /// Floating profile monitor, rebuilt only when dead.
        /// </summary>
        public void ShowProfileMonitor(McsCommunicator communicator, McsProject mcsProject)
        {
            if (IsFormDead(ProfileWindow))
            {
                ProfileWindow = new FormProfile(communicator, mcsProject);
            }

            ProfileWindow.Show(DockPanel, DockState.Float);
        }

        /// <summary>
        /// Log view, shown as a document tab and rebuilt only when dead.
        /// </summary>
        public void ShowLogMonitor(McsProject mcsProject)
        {
            if (IsFormDead(LogView))
            {
                LogView = new FormLog(mcsProject);
            }

            LogView.Show(DockPanel, DockState.Document);
        }

        /// <summary>
        /// Loads the product list from the wizard XML on each call and offers only visible main
        /// products. The result starts as OK, so if loading or the dialog throws, the error is
        /// logged and shown and OK is still returned with subProduct untouched.
        /// </summary>
        public DialogResult ShowSelectProductWindow(bool gridReadonly, bool comboReadonly, ref EMotionMcsSubProduct subProduct)
        {
            string methodName = "ShowSelectProductWindow";
            DialogResult result = DialogResult.OK;
            try
            {
                using (FormSelectProduct form = new FormSelectProduct(EMotionMcsProducts.Deserialize(_wizardConfigPath, _McsProductFileName).MainProducts.Where(x => x.Visible)))
                {
                    form.ProductComboBoxReadOnly = comboReadonly;
                    form.ProductGridReadOnly = gridReadonly;
                    form.ImagePath = _wizardImagePath;

                    result = form.ShowDialog();
                    // subProduct is only overwritten when the dialog holds a selection; otherwise
                    // the caller's value stays.
                    if (form.SelectedProduct.HasValue)
                    {
                        subProduct = form.SelectedProduct.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog("FormManager." + methodName, ex.Message, (uint)LogLevel.WARNING);
                MessageBox.Show("Failed to load load product info. " + ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// Display overload that preselects the given sub-product; the dialog's result is not
        /// returned.
        /// </summary>
        public void ShowSelectProductWindow(bool gridReadonly, bool comboReadonly, EMotionMcsSubProduct subProduct)
        {
            string methodName = "ShowSelectProductWindow";
            try
            {
                using (FormSelectProduct form = new FormSelectProduct(EMotionMcsProducts.Deserialize(_wizardConfigPath, _McsProductFileName).MainProducts.Where(x => x.Visible)))
                {
                    form.ProductGridReadOnly = gridReadonly;
                    form.ProductComboBoxReadOnly = comboReadonly;
                    form.ImagePath = _wizardImagePath;
                    // Selected before ShowDialog so the dialog opens with this product chosen.
                    form.SelectProduct(subProduct);

                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog("FormManager." + methodName, ex.Message, (uint)LogLevel.WARNING);
                MessageBox.Show("Failed to load load product info. " + ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Editors close first, through CloseAllProgramEditor, then the channel program windows and
        /// the single-instance windows, the memory explorers, the communication monitor and the
        /// verify result.
        /// </summary>
        public void CloseAllWindows()
        {
            CloseAllProgramEditor();

            // The channel program windows are closed but stay in the list; later calls see them as
            // dead and replace them in place.
            foreach (Form form in _formChannelPrograms)
            {
                form?.Close();
            }
            ProgramExplorer?.Close();
            ControlPanelWindow?.Close();
            PositionGraph?.Close();
            AnalogInputGraph?.Close();
            AnalogOutputputGraph?.Close();
            SpindleGraph?.Close();
            ProfileWindow?.Close();
            LogView?.Close();
            ChannelsWindow?.Close();
            // Either slot can still be null if that explorer was never opened.
            foreach (Form form in MemoryExplorers)
            {
                form?.Close();
            }
            ComportMonitor?.Close();
            FormVerifyResult?.Close();
        }
        /// <summary>
        /// Each live editor in both lists has IsEdited cleared, then is closed and disposed; both
        /// lists are then emptied, so dead entries are dropped too and later show calls build new
        /// editors.
        /// </summary>
        public void CloseAllProgramEditor()
        {
            for (int i = 0; i < EditorWindowList.Count; i++)
            {
                if(EditorWindowList[i] != null && !EditorWindowList[i].IsDisposed && !EditorWindowList[i].Disposing)
                {
                    EditorWindowList[i].IsEdited = false;
                    EditorWindowList[i].Close();
                    EditorWindowList[i].Dispose();
                }
            }
            for (int i = 0; i < PlcEditors.Count; i++)
            {
                if(!IsFormDead(PlcEditors[i] as Form))
                {
                    PlcEditors[i].IsEdited = false;
                    PlcEditors[i].Close();
                    PlcEditors[i].Dispose();
                }
            }
            EditorWindowList.Clear();
            PlcEditors.Clear();
        }

        /// <summary>
        /// Writes program editors, then PLC editors, then saves the main form. Returns the main
        /// form's result, or -2 when there is no main form.
        /// </summary>
        public int SaveEditedData()
        {
            SaveProgramEditors();
            SavePlcEditors();

            return this.FormMain?.SaveEditedData() ?? -2;
        }

        /// <summary>
        /// These handlers receive the explorer's requests and forward the program number, project
        /// and communicator from the event arguments.
        /// </summary>
        protected void ProgramEditor_Needed(object sender, ProgramChangeEventArgs e)
        {
            ShowProgramEditor(e.ProgramNo, e.McsProject, e.McsCommunicator);
        }
        protected void PlcEditor_Needed(object sender, ProgramChangeEventArgs e)
        {
            ShowPlcProgramEditor(e.ProgramNo, e.McsProject);
        }
        protected void Project_PropertyClicked(object sender, EventArgs e)
        {
            // Uses the McsProject field rather than an argument, and opens the product window with
            // grid and combo box read-only.
            ShowSelectProductWindow(true, true, McsProject.SubProduct);
        }
        protected void ProgramEditor_OpenByFileNeeded(object sender, ProgramOpenByFileEventArgs e)
        {
            ShowProgramEditorByFile(e.ProgramNo, e.McsProject, e.FilePath, e.FileName);
        }

        protected void ProgramEditor_SaveNeeded(object sender, ProgramChangeEventArgs e)
        {
            SaveProgramEditor(e.ProgramNo);
        }
        /// <summary>
        /// Closes, disposes and removes each editor whose ProgramNo matches.
        /// </summary>
        public void CloseProgramEditor(int progNumber)
        {
            for (int i = 0; i < EditorWindowList.Count; i++)
            {
                if (EditorWindowList[i].ProgramNo == progNumber)
                {
                    EditorWindowList[i].Close();
                    EditorWindowList[i].Dispose();
                    EditorWindowList.RemoveAt(i);
                }
            }
        }

        public void ProgramEditor_CloseNeeded(object sender, ProgramChangeEventArgs e)
        {
            CloseProgramEditor(e.ProgramNo);
        }

        /// <summary>
        /// Only loads a file into editors already open for the number, and only for job program
        /// lists; no editor is opened when none matches.
        /// </summary>
        public void ShowProgramEditorByFile(int progNumber, McsProject mcsProject, string filePath = null, string fileName = null)
        {
            for (int i = 0; i < EditorWindowList.Count; i++)
            {
                if (EditorWindowList[i].ProgramNo == progNumber)
                {
                    if (mcsProject.ProgramList.ProgramType == McsProgramType.JobProgram)
                    {
                        EditorWindowList[i].OpenProgramFromFile(filePath, fileName);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each editor for the number; if no editor matches, an exception is thrown to the
        /// caller.
        /// </summary>
        public void SaveProgramEditor(int progNumber)
        {
            bool isSaved = false;

            for (int i = 0; i < EditorWindowList.Count; i++)
            {
                if (EditorWindowList[i].ProgramNo == progNumber)
                {
                    EditorWindowList[i].WriteProgram();
                    isSaved = true;
                }
            }

            if(isSaved == false)
            {
                // For program 7 the message reads "7 Editor was not found".
                throw new Exception(string.Format("{0} Editor was not found", progNumber));
            }
        }

        public void SaveProgramEditors()
        {
            // 마지막에 문제가 생겼다고 저장하면서 접근 할 경우 에러가 발생할 수 있으니 Disposed 되었으면 접근하지 않도록 해야함.
            for (int i = 0; i < EditorWindowList.Count; i++)
            {
                if(!IsFormDead(EditorWindowList[i] as Form))
                {
                    EditorWindowList[i].WriteProgram();
                }
            }
        }

        /// <summary>
        /// Same skipping of dead forms as SaveProgramEditors, applied to the PLC list.
        /// </summary>
        public void SavePlcEditors()
        {
            for (int i = 0; i < PlcEditors.Count; i++)
            {
                if (!IsFormDead(PlcEditors[i] as Form))
                {
                    PlcEditors[i].WriteProgram();
                }
            }
        }

        /// <summary>
        /// Refreshes each live program editor from the project. An editor whose program number is
        /// no longer found in the program list is closed instead.
        /// </summary>
        public void UpdateProgramEditors(McsProject mcsProject)
        {
            for (int i = 0; i < EditorWindowList.Count; i++)
            {
                if (EditorWindowList[i] != null && !EditorWindowList[i].IsDisposed && !EditorWindowList[i].Disposing)
                {
                    McsProgram wantProg = null;
                    if (!mcsProject.ProgramList.GetProgram(EditorWindowList[i].ProgramNo, ref wantProg))
                    {
                        (EditorWindowList[i] as Form)?.Close();
                        // The loop ends at the first editor that is closed, so editors after it
                        // are not refreshed in this call.
                        break;
                    }

                    EditorWindowList[i]?.RefreshData();
                }
            }
        }
        /// <summary>
        /// PLC editors are refreshed without checking the program list.
        /// </summary>
        public void UpdatePlcEditors()
        {
            for (int i = 0; i < PlcEditors.Count; i++)
            {
                if (PlcEditors[i] != null && !PlcEditors[i].IsDisposed && !PlcEditors[i].Disposing)
                {
                    PlcEditors[i]?.RefreshData();
                }
            }
        }

        public void ProgramEditor_UpdateNeeded(object sender, ProgramChangeEventArgs e)
        {
            UpdateProgramEditor(e.ProgramNo);
        }

        /// <summary>
        /// Refreshes every live editor for the number; dead entries are passed over.
        /// </summary>
        public void UpdateProgramEditor(int progNo)
        {
            foreach (var editor in EditorWindowList)
            {
                if (editor.ProgramNo == progNo)
                {
                    if (IsFormDead(editor as Form) || editor == null)
                    {
                        continue;
                    }
                    editor.RefreshData();
                }
            }
        }

        /// <summary>
        /// Moves live editors from prevNo to afterNo so later lookups by the new number find them;
        /// an editor for program 3 answers to 5 after a call with 3 and 5.
        /// </summary>
        public void ChangeProgramNumberOfEditor(int prevNo, int afterNo)
        {
            foreach (var editor in EditorWindowList)
            {
                if (editor.ProgramNo == prevNo)
                {
                    if (IsFormDead(editor as Form))
                    {
                        continue;
                    }

                    editor.ProgramNo = afterNo;
                }
            }
        }

        /// <summary>
        /// Updates the main form's program combo box first, then renumbers the open editors.
        /// </summary>
        public void UpdateProgramNumberOfForms(int prevNo, int nextNo)
        {
            FormMain?.UpdateProgramComboBox();
            ChangeProgramNumberOfEditor(prevNo, nextNo);
        }

        /// <summary>
        /// Pushes a changed program comment into each live editor showing that program.
        /// </summary>
        public void UpdateProgramCommentOfEditorWindow(int progNo, string comment)
        {
            foreach (var editor in EditorWindowList)
            {
                if (editor.ProgramNo == progNo)
                {
                    if (IsFormDead(editor as Form))
                    {
                        continue;
                    }
                    editor.ProgComment = comment;
                }
            }
        }

        /// <summary>
        /// Refreshes the main form's program combo box, then closes any editor for the deleted
        /// program.
        /// </summary>
        public void DeleteProgramFromForms(int progNo)
        {
            FormMain?.UpdateProgramComboBox();
            CloseProgramEditor(progNo);
        }

        /// <summary>
        /// Refreshes only the first live editor found for the number.
        /// </summary>
        public void RefreshProgramEditor(int progNo)
        {
            for (int i = 0; i < EditorWindowList.Count; i++)
            {
                if (EditorWindowList[i] != null && !EditorWindowList[i].IsDisposed && !EditorWindowList[i].Disposing)
                {
                    if (EditorWindowList[i].ProgramNo == progNo)
                    {
                        EditorWindowList[i].RefreshData();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads ProgramExplorer without a null check, so the explorer must have been created.
        /// </summary>
        public void UpdatePlcNodeInProgramEditor(int progNo)
        {
            ProgramExplorer.UpdatePlcNode(progNo);
        }

        /// <summary>
        /// The password dialogs below are modal and owned by the given form; each starts from the
        /// communicator's password object, and the result starts as Cancel before the dialog's own
        /// result replaces it.
        /// </summary>
        public DialogResult ShowPasswordDialog(Form form, McsCommunicator mcsCommunicator)
        {
            DialogResult result = DialogResult.Cancel;

            using (FormPassword formPassword = new FormPassword(mcsCommunicator.Password, mcsCommunicator))
            {
                result = formPassword.ShowDialog(form);
            }

            return result;
        }

        public DialogResult ShowUnLockDialog(Form form, McsPassword.McsPasswordType passwordType, McsCommunicator mcsCommunicator)
        {
            DialogResult result = DialogResult.Cancel;

            using (FormUnLockPassword formPassword = new FormUnLockPassword(mcsCommunicator.Password, passwordType, mcsCommunicator))
            {
                result = formPassword.ShowDialog(form);
            }

            return result;
        }

        public DialogResult ShowSetPasswordDialog(Form form, McsPassword.McsPasswordType passwordType, McsCommunicator mcsCommunicator)
        {
            DialogResult result = DialogResult.Cancel;

            using (FormLockPassword formPassword = new FormLockPassword(mcsCommunicator.Password, passwordType, mcsCommunicator))
            {
                result = formPassword.ShowDialog(form);
            }

            return result;
        }

        /// <summary>
        /// Modal program attribute dialog centered on the owner, disposed once it closes.
        /// </summary>
        public DialogResult ShowProgramAttributeDialog(Form owner, IEnumerable<McsProgram> mcsPrograms, McsCommunicator mcsCommunicator)
        {
            DialogResult result = DialogResult.Cancel;

            using (FormProgramAttribute formPassword = new FormProgramAttribute(mcsPrograms, mcsCommunicator))
            {
                formPassword.StartPosition = FormStartPosition.CenterParent;
                result = formPassword.ShowDialog(owner);
            }

            return result;
        }

        /// <summary>
        /// A new control panel is floated and sized to its minimum size plus 100 wide and 60 high.
        /// A live one is restored if its float window is minimized and shown again without being
        /// resized.
        /// </summary>
        public void ShowControlPanel(McsCommunicator mcsCommunicator, McsProgramList programList)
        {
            if(ControlPanelWindow == null || ControlPanelWindow.Disposing || ControlPanelWindow.IsDisposed)
            {
                ControlPanelWindow = new FormControlPanel(mcsCommunicator, programList, ControlPanelStatus);
                ControlPanelWindow.Show(DockPanel, DockState.Float);
                ControlPanelWindow.FloatPane.FloatWindow.Width = ControlPanelWindow.MinimumSize.Width + 100;
                ControlPanelWindow.FloatPane.FloatWindow.Height = ControlPanelWindow.MinimumSize.Height + 60;
            }
            else
            {
                UnminimizeFloatWindow(ControlPanelWindow);
                ControlPanelWindow.Show();
            }
        }

        /// <summary>
        /// Acts only on floating content whose float window is minimized: activates it, sets it
        /// back to normal and shows it.
        /// </summary>
        protected void UnminimizeFloatWindow(DockContent dockContent)
        {
            if (dockContent.IsFloat && dockContent.FloatPane.FloatWindow.WindowState == FormWindowState.Minimized)
            {
                dockContent.FloatPane.FloatWindow.Activate();
                dockContent.FloatPane.FloatWindow.WindowState = FormWindowState.Normal;
                dockContent.FloatPane.FloatWindow.Show();
            }
        }

        /// <summary>
        /// Picks the workspace path by program type: job program lists use JobProgramWorkspacePath,
        /// any other type McProgramWorkspacePath. The path goes to every live channel program
        /// window and to the control panel when it is live.
        /// </summary>
        public void UpdateProgramPath(McsProject mcsProject)
        {
            for (int i = 0; i < _formChannelPrograms.Count(); i++)
            {
                if (!IsFormDead(_formChannelPrograms[i]))
                {
                    if (mcsProject.ProgramList.ProgramType == McsProgramType.JobProgram)
                    {
                        _formChannelPrograms[i].UpdatePath(mcsProject.JobProgramWorkspacePath);
                    }
                    else
                    {
                        _formChannelPrograms[i].UpdatePath(mcsProject.McProgramWorkspacePath);
                    }
                }
            }

            if (!IsFormDead(ControlPanelWindow))
            {
                if (mcsProject.ProgramList.ProgramType == McsProgramType.JobProgram)
                {
                    ControlPanelWindow.UpdatePath(mcsProject.JobProgramWorkspacePath);
                }
                else
                {
                    ControlPanelWindow.UpdatePath(mcsProject.McProgramWorkspacePath);
                }
            }
        }

        /// <summary>
        /// Both methods pass the path straight to McsFormStatus to write or read saved window
        /// information.
        /// </summary>
        public void WriteWindowsInfo(string path)
        {
            McsFormStatus.WriteWindowsInfo(path);
        }

        public void ReadWindowsInfo(string path)
        {
            McsFormStatus.ReadWindowsInfo(path);
        }

        /// <summary>
        /// Only ladder editors respond; text editors in the PLC list fail the cast and are skipped.
        /// </summary>
        public void CloseLadder()
        {
            foreach(EditorWindow temp in PlcEditors)
            {
                (temp as FormLadder)?.CloseLadder();

            }
        }

        /// <summary>
        /// Maps a saved content name to a newly built window. Names ending in FormProgramExplorer
        /// or FormChannel are shortened, so a name such as X.FormChannel becomes Channel;
        /// ControlPanel must match exactly; any other name gives null.
        /// </summary>
        public IDockContent GetContentFromString(string formName)
        {
            IDockContent result = null;

            if(formName.EndsWith("FormProgramExplorer"))
            {
                formName = "ProgramExplorer";
            }
            else if(formName.EndsWith("FormChannel"))
            {
                formName = "Channel";
            }

            switch (formName)
            {
                case "ProgramExplorer":
                    // The old explorer is closed before a new one is built from the McsProject and
                    // McsCommunicator fields.
                    ProgramExplorer?.Close();

                    // Dock open 후 closing할 때 , DeserializeXml이 일어날때 ProgramExplorer.Show 하면 ProgramExplorer가 두개 나오는 증상이 있어서 아래와 같이 ProgramExplorer가 생성자가 나와야 행을 해결
                    ProgramExplorer = new FormProgramExplorer(McsProject.ProgramList, McsProject, McsCommunicator);
                    // Same callback wiring as in ShowProgramExplorer.
                    ProgramExplorer.ShowProgramEditor = ProgramEditor_Needed;
                    ProgramExplorer.DeleteProgramEditor = ProgramEditor_CloseNeeded;
                    ProgramExplorer.OpenProgram = ProgramEditor_OpenByFileNeeded;
                    ProgramExplorer.SaveProgram = ProgramEditor_SaveNeeded;
                    ProgramExplorer.ShowPlcProgramEditor = PlcEditor_Needed;
                    ProgramExplorer.Project_PropertyClicked = Project_PropertyClicked;
                    ProgramExplorer.UpdateProgramEditor += ProgramEditor_UpdateNeeded;

                    result = ProgramExplorer;
                    break;
                case "Channel":
                    // The old channel window is closed and replaced by one built from the shared
                    // communicator and project fields.
                    ChannelsWindow?.Close();

                    ChannelsWindow = new FormChannel(McsCommunicator, McsProject);
                    result = ChannelsWindow;

                    break;
                case "ControlPanel":
                    ControlPanelWindow?.Close();

                    // The rebuilt control panel reuses ControlPanelStatus, so its shared state
                    // carries over.
                    ControlPanelWindow = new FormControlPanel(McsCommunicator, McsProject.ProgramList, ControlPanelStatus);
                    result = ControlPanelWindow;

                    break;

                default:
                    result = null;
                    break;
            }// switch

            return result;
        }
    }
}
