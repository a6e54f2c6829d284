/*
 * Moves programs, PLC programs, parameters, PLC communication settings, master tables and PLC
 * watch-dog values between a project workspace and a controller reached through McsCommunicator,
 * and can also delete or compile programs on the controller. LoadProject must run first to build
 * the workspace-side lists. Callers then fill the per-kind queues and set the selection flags, and
 * call a Start method. That method checks RunStatus, totals EntireSteps and runs Read, Write,
 * DeleteProgram or CompileProgram on a task. Each worker drains its queues in a fixed order,
 * advancing CurrentStep and CurrentStatus for progress display. It records failures in
 * FailedQueue, polls IsStop between items, and finishes by setting RunStatus to Complete or Abort.
 */
using MelveNor;
using ValmeVan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;

namespace LorneRel
{
    /// <summary>
    /// All queues, counters and flags are instance state shared by the caller's thread and the
    /// worker task. The only guard against overlapping runs is the RunStatus check at the top of
    /// each Start method; there is no locking.
    /// </summary>
    public class ControllerReadWrite
    {
        /// <summary>
        /// Event data for ProgramLocked: the program number concerned and a Cancel flag that a
        /// handler can set.
        /// </summary>
        public class McsRwStopEventArgs : EventArgs
        {
            public int ProgramNo { get; set; }
            public bool Cancel { get; set; }
        }

        /// <summary>
        /// One queued unit of work. Program and PLC queues use ProgramNumber, and parameter,
        /// serial-port and Ethernet-port queues use ParameterNumber. The two master-table queues
        /// use both: ProgramNumber is the number after "Com" in the status text and ParameterNumber
        /// is the table entry.
        /// </summary>
        public class ControllerRwItem
        {
            public int ProgramNumber { get; set; }
            public int ParameterNumber { get; set; }
        }

        /// <summary>
        /// One failure record. ItemNo is usually CurrentStep at the moment of failure, which is
        /// zero-based. Watch-dog failures use EntireSteps instead, the flush failure uses
        /// CurrentStep + 1, and compile failures use the program number. Operation-number and init
        /// failures leave it at 0.
        /// </summary>
        public struct FailedRwItem
        {
            public int ItemNo;
            public string Contents;
            public int ErrorCode;
        }

        /// <summary>
        /// Idle, Complete and Abort count as not running and let a new Start proceed. StartRead
        /// sets Reading, while StartWrite, StartDelete and StartCompile all set Writing; Deleting
        /// and Compiling are not assigned in this class.
        /// </summary>
        public enum OperationStatus
        {
            Idle,
            Reading,
            Writing,
            Deleting,
            Compiling,
            Complete,
            Abort
        }

        public enum McsRwItemType
        {
            Program
        }

        /// <summary>
        /// Supplies the workspace paths, program type, product id and PLC file list used by
        /// LoadProject and by the read/write steps.
        /// </summary>
        public McsProject McsProject;
        /// <summary>
        /// When set, WriteProgram calls InitProgram on the controller before writing. It does this
        /// only if every entry on the communicator's program list has Normal status.
        /// </summary>
        public bool WriteAllSelected;
        

        /// <summary>
        /// Besides carrying each controller call, its ProgramList serves as the controller-side
        /// view that supplies program status and comments. MaxAxisCount is copied from it at
        /// construction.
        /// </summary>
        public McsCommunicator McsCommunicator { get; set; }
        /// <summary>
        /// This and the four parameter lists below hold the workspace-side data. They stay null
        /// until LoadProject builds them, so a read or write started before LoadProject would
        /// dereference null.
        /// </summary>
        public McsProgramList ProgramList { get; set; }
        public DefaultParameterList DefaultParameterList { get; set; }
        public ExtendedParameterList ExtendedParameterList { get; set; }
        public StringParameterList StringParameterList { get; set; }
        public PlcParameterList PlcParameterList { get; set; }
        
        /// <summary>
        /// Filled by the caller before a Start method. Each worker dequeues until the queue is
        /// empty, so a finished run leaves its queues empty. A stop returns early and leaves the
        /// remaining items, except in the PLC program loops, which clear PlcRwQueue; ClearQueue
        /// empties everything.
        /// </summary>
        public Queue<ControllerRwItem> ProgramRwQueue { get; } = new Queue<ControllerRwItem>();
        public Queue<ControllerRwItem> PlcRwQueue { get; } = new Queue<ControllerRwItem>();
        public Queue<ControllerRwItem> DefaultParameterQueue { get; } = new Queue<ControllerRwItem>();
        public Queue<ControllerRwItem> ExtendedParamterQueue { get; } = new Queue<ControllerRwItem>();
        public Queue<ControllerRwItem> StringParameterQueue { get; } = new Queue<ControllerRwItem>();
        public Queue<ControllerRwItem> PlcSerialComQueue { get; } = new Queue<ControllerRwItem>();
        public Queue<ControllerRwItem> PlcEthernetComQueue { get; } = new Queue<ControllerRwItem>();
        public Queue<ControllerRwItem> SerialMasterTableQueue { get; } = new Queue<ControllerRwItem>();
        public Queue<ControllerRwItem> EthernetMasterTableQueue { get; } = new Queue<ControllerRwItem>();
        /// <summary>
        /// Cleared at the start of Read and Write but not by DeleteProgram or CompileProgram. Every
        /// worker returns this same instance, so the result a caller holds is emptied when the next
        /// read or write begins.
        /// </summary>
        public Queue<FailedRwItem> FailedQueue { get; } = new Queue<FailedRwItem>();

        /// <summary>
        /// Progress text for the item in hand. It is reset to empty only when CurrentStep has
        /// reached EntireSteps, so a stopped run keeps its last message.
        /// </summary>
        public string CurrentStatus { get; private set; } = string.Empty;

        /// <summary>
        /// Each of the two watch-dog flags adds one step in StartRead and StartWrite, selects that
        /// value in ReadWatchDog and WriteWatchDog, and is reset to false in the finally block of
        /// Read and Write.
        /// </summary>
        public bool isIntWatchDog { get; set; }
        public bool isScanWatchDog { get; set; }
        /// <summary>
        /// When set, Read and Write also transfer the operation program number, and the Start
        /// methods add one step for it.
        /// </summary>
        public bool IsOperationNo { get; set; }
        /// <summary>
        /// Set false by every Start method and true by StopReadWrite. Loops check it before taking
        /// the next item, so the item already in progress always finishes.
        /// </summary>
        public bool IsStop { get; set; }
        /// <summary>
        /// Total planned by the Start methods. For example, 3 queued programs, 2 default parameters
        /// and isIntWatchDog give 3 + 2 + 1 = 6.
        /// </summary>
        public int EntireSteps { get; private set; }
        /// <summary>
        /// Advanced once per processed item, including failed ones. When it reaches EntireSteps,
        /// CurrentStatus is cleared at the end of the run.
        /// </summary>
        public int CurrentStep { get; private set; }
        /// <summary>
        /// When set, ReadProgram first offers to delete workspace programs whose numbers are absent
        /// from the communicator's program list.
        /// </summary>
        public bool RemoveProgramFlag { get; set; }
        /// <summary>
        /// True only for Reading, Writing, Deleting and Compiling, which are exactly the states in
        /// which the Start methods refuse to begin.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if (RunStatus == OperationStatus.Idle 
                    || RunStatus == OperationStatus.Complete || RunStatus == OperationStatus.Abort)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Set true whenever a program loop processes an item, and reset to false at the start of
        /// WriteProgram. Together with AutoRefreshProgramList it decides whether Write and
        /// DeleteProgram reread the controller's program list at the end.
        /// </summary>
        public bool RefreshProgramList { get; set; }
        public bool AutoRefreshProgramList { get; set; }

        /// <summary>
        /// Written by the Start methods before the task starts and by each worker when it finishes.
        /// The setter is public, so callers can also reset it.
        /// </summary>
        public OperationStatus RunStatus { get; set; }

        /// <summary>
        /// Read only by StopReadWrite, which waits on it when it is set and still alive.
        /// </summary>
        public Thread ThreadRw { get; private set; }

        /// <summary>
        /// Copied from the communicator at construction and passed to the workspace program list in
        /// LoadProject.
        /// </summary>
        public int AxisCount { get; set; }

        /// <summary>
        /// The communicator must be non-null because its MaxAxisCount is read here. No lists are
        /// built until LoadProject runs.
        /// </summary>
        public ControllerReadWrite(McsProject mcsProject, McsCommunicator mcsCommunicator)
        {
            McsCommunicator = mcsCommunicator;
            AxisCount = McsCommunicator.MaxAxisCount;
            McsProject = mcsProject;
        }

        /// <summary>
        /// Rebuilds all workspace-side lists from scratch, replacing any earlier ones. The program
        /// list is built for Mc when the project's list is Mc and for Emd in every other case.
        /// Parameter definitions come from the Parameter folder under the configuration path, and
        /// values come from the project's parameter workspace.
        /// </summary>
        public void LoadProject()
        {
            string configPath = Path.Combine(EMotionProjectCommon.ConfigPath, "Parameter");
            string defaultParamFileName = "DefaultParameter.xml";
            string defaultParamExtFileName = "DefaultParameterExt.xml";
            string extendedParamFileName = "ExtendedParameter.xml";
            string stringParamFileName = "StringParameter.xml";            
            string plcParamFileName = "PlcParameter.xml";
            if (McsProject.ProgramList.ProgramType == McsProgramType.Mc)
            {
                ProgramList = new McsProgramList(McsProgramType.Mc, AxisCount, McsCommunicator);
            }
            else
            {
                ProgramList = new McsProgramList(McsProgramType.Emd, AxisCount,  McsCommunicator);
            }
            ProgramList.ProjProgramPath = McsProject.ProgramWorkSpacePath;
            // A missing program list info file is only logged, and loading continues with
            // ReadPrograms; any other exception propagates to the caller.
            try
            {
                ProgramList.ReadProgramListInfo(false, 
                    McsProject.SubProduct.PlcFiles.Select(x => (x.No, x.Name)).ToArray(), 
                    AxisCount);
            }
            catch (FileNotFoundException ex)
            {
                Logger.WriteLog("ControllerReadWrite.LoadProject", ex.Message, Logger.LogTypeError);
            }
            ProgramList.ReadPrograms();
            DefaultParameterList = new DefaultParameterList();
            ExtendedParameterList = new ExtendedParameterList();
            StringParameterList = new StringParameterList();
            PlcParameterList = new PlcParameterList();
            // Definitions are read from the configuration folder before values are read from the
            // workspace. The default list also takes an extension definition file and the product
            // id.
            DefaultParameterList.ReadParameterInfo(configPath, defaultParamFileName);
            DefaultParameterList.ReadExtendParameterInfo(configPath, defaultParamExtFileName);
            ExtendedParameterList.ReadParameterInfo(configPath, extendedParamFileName);
            StringParameterList.ReadParameterInfo(configPath, stringParamFileName);
            PlcParameterList.ReadParameterInfo(configPath, plcParamFileName);

            DefaultParameterList.ReadParameters(McsProject.ParameterWorkspacePath, null, McsProject.ProductInfo.Id);
            ExtendedParameterList.ReadParameters(McsProject.ParameterWorkspacePath, null);
            StringParameterList.ReadParameters(McsProject.ParameterWorkspacePath, null);
            PlcParameterList.ReadParameters(McsProject.ParameterWorkspacePath, null);
        }

        /// <summary>
        /// Worker for StartRead. It runs programs, PLC programs, the operation number, default,
        /// extended and string parameters, then PLC serial and Ethernet ports, master tables and
        /// watch-dog, and returns FailedQueue. Exceptions are not caught here, so they fault the
        /// task, but the finally block still runs.
        /// </summary>
        public Queue<FailedRwItem> Read()
        {
            bool writePrmFlash = false;

            FailedQueue.Clear();                         
            CurrentStep = 0;
            Thread.Sleep(500);
            try
            {
                ReadProgram();
                ReadPlcProgram();
                ReadOperationProgramNo();
                ReadDefaultParameter();
                ReadExtendedParameter();
                ReadStringParameter();
                // Decided before the PLC port and master-table reads run, because those reads
                // drain their queues and the counts would be zero afterwards.
                if (isIntWatchDog || isScanWatchDog 
                    || PlcSerialComQueue.Count > 0 || PlcEthernetComQueue.Count > 0
                    || EthernetMasterTableQueue.Count > 0 || SerialMasterTableQueue.Count > 0)
                {
                    writePrmFlash = true;
                }
                ReadPlcSerialCom();
                ReadPlcEthernetCom();
                ReadSerialMasterTable();
                ReadEthernetMasterTable();
                ReadWatchDog();
                // PlcParameterList is saved to the workspace once, after all PLC-side reads, and
                // only when at least one such item or watch-dog flag was selected.
                if (writePrmFlash)
                {
                    PlcParameterList.WriteParameters(McsProject.ParameterWorkspacePath, null);
                }

                // Status text is cleared only when every planned step ran; after a stop it keeps
                // the last item's message.
                if (CurrentStep >= EntireSteps)
                {
                    CurrentStatus = string.Empty;
                }
            }
            finally
            {
                // The flags are reset even after an exception, so the next Start does not count
                // watch-dog steps that were not requested again. Unlike Write, a stopped read
                // still ends as Complete.
                isIntWatchDog = false;
                isScanWatchDog = false;
                RunStatus = OperationStatus.Complete;
            }
            return FailedQueue;
        }

        /// <summary>
        /// Worker for StartWrite. It mirrors Read's order, then flushes flash memory and optionally
        /// rereads the controller's program list. Exceptions are logged and shown in a message box
        /// instead of faulting the task, so the task returns FailedQueue with whatever was recorded
        /// before the exception.
        /// </summary>
        public Queue<FailedRwItem> Write()
        {
            FailedQueue.Clear();
            CurrentStep = 0;
            Thread.Sleep(500);
            try
            {
                WriteProgram();
                WritePlcProgram();
                WriteOperationProgramNo();
                WriteDefaultParameter();
                WriteExtendedParameter();
                WriteStringParameter();
                WritePlcSerialCom();
                WritePlcEthernetCom();
                WriteSerialMasterTable();
                WriteEthernetMasterTable();
                WriteWatchDog();
                // The flush runs once after all writes, even when earlier items failed or a stop
                // ended the loops early. A failure is numbered after the last step: with 5 steps
                // done it gets ItemNo 6.
                int ec = McsCommunicator.FlushFlashMemory();
                if(ec != (int)McReturn.McSucceed)
                {
                    Logger.WriteLog($"ControllerWrite", "Failed to flush flash memory", Logger.LogTypeWarn);
                    FailedQueue.Enqueue(new FailedRwItem() { Contents = $"Flush flash memory", ErrorCode = ec, ItemNo = CurrentStep + 1 });
                }
                // The reread happens only when a program item was actually processed in this write
                // and automatic refresh is enabled.
                if (RefreshProgramList && AutoRefreshProgramList)
                {
                    CurrentStatus = "Read program list from controller...";
                    McsCommunicator.ProgramList.ReadProgramListInfoFromController();
                }
                if (CurrentStep >= EntireSteps)
                {
                    CurrentStatus = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The message box is shown from the worker task's thread, not the UI thread that
                // started the operation.
                Logger.WriteLog("Write to controller error", ex.Message, Logger.LogTypeWarn);
                System.Windows.Forms.MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                isIntWatchDog = false;
                isScanWatchDog = false;
                // A stop turns the final state into Abort, so callers can tell an interrupted
                // write from a finished one.
                if (IsStop)
                {
                    RunStatus = OperationStatus.Abort;
                }
                else
                {
                    RunStatus = OperationStatus.Complete;
                }
            }
            return FailedQueue;
        }

        /// <summary>
        /// Acts only when connected and IsOperationNo is set; otherwise nothing happens and no step
        /// is counted. The stored number is text: "12" sends 12 and counts a step, while "abc"
        /// records a failure with ErrorCode 0. A controller error records a failure without
        /// counting a step.
        /// </summary>
        public void WriteOperationProgramNo()
        {
            if (McsCommunicator.Connection == McsComStatus.CONNECTED && IsOperationNo)
            {
                int progNo = 0;
                if (int.TryParse(ProgramList.OperationProgramNo, out progNo))
                {
                    var ret = McsCommunicator.SetOperationProgramNumber(progNo);
                    if (ret != (int)McReturn.McSucceed)
                    {
                        FailedRwItem item = new FailedRwItem()
                        {
                            Contents = $"Failed to set operation program number {progNo}",
                            ErrorCode = ret
                        };
                        FailedQueue.Enqueue(item);
                        return;
                    }
                    CurrentStep++;
                }
                else
                {
                    FailedRwItem item = new FailedRwItem()
                    {
                        Contents = $"Invalid operation program number {ProgramList.OperationProgramNo}",
                        ErrorCode = 0
                    };
                    FailedQueue.Enqueue(item);
                }
            }            
        }

        /// <summary>
        /// Copies the controller's current program number into the workspace list as text, counts
        /// one step and saves the program list info. It does nothing when disconnected or when
        /// IsOperationNo is clear.
        /// </summary>
        public void ReadOperationProgramNo()
        {
            if (McsCommunicator.Connection == McsComStatus.CONNECTED && IsOperationNo)
            {
                ProgramList.OperationProgramNo = McsCommunicator.CurrentProgramNo.ToString();
                CurrentStep++;
                ProgramList.WriteProgramListInfo();
            }
        }

        /// <summary>
        /// Runs in two phases: an optional removal prompt for workspace programs unknown to the
        /// controller, then a read of every queued program into the workspace. It finishes by
        /// saving the program list info, which the early return on stop skips.
        /// </summary>
        public void ReadProgram()
        {
            int response = 0;
            FormRwWarning warningForm = null;
            bool applyAll = false;
            // Every workspace program missing from the communicator's list triggers a dialog until
            // the user ticks ApplyAll; after that, the last answer is reused for the rest. For
            // example, if 3 and 7 are missing and the user confirms 3 with ApplyAll, 7 is deleted
            // without another prompt.
            if (RemoveProgramFlag)
            {
                applyAll = false;
                bool remove = false;

                // The numbers are copied into an array first, so deleting programs inside the loop
                // does not change the sequence being iterated.
                int[] progNoList = ProgramList.ProgramList.Select(x=>x.ProgNo).ToArray();
                for (int i = 0; i < progNoList.Length; i++)
                {
                    McsProgram program = null;
                    if (!McsCommunicator.ProgramList.GetProgram(progNoList[i], ref program))
                    {
                        if (!applyAll)
                        {
                            using (warningForm = new FormRwWarning(
                                string.Format(ExtraString.ProgramRemoveNotInController, progNoList[i].ToString())))
                            {
                                if (warningForm.ShowDialog() == DialogResult.OK)
                                {
                                    remove = true;
                                    applyAll = warningForm.ApplyAll;
                                }
                                else
                                {
                                    remove = false;
                                    applyAll = warningForm.ApplyAll;
                                }
                            }
                        }
                        if (remove)
                        {
                            ProgramList.DeleteProgram(progNoList[i], false);
                        }
                    }
                }
            }
            // One iteration per queued program; failed reads still count a step and the loop
            // continues.
            while (ProgramRwQueue.Count > 0)
            {
                RefreshProgramList = true;
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = ProgramRwQueue.Dequeue();
                CurrentStatus = $"Read program {item.ProgramNumber}";
                McsProgram swProgram = null, ctrlProgram = null;
                string comment = string.Empty;
                // The controller-side comment is taken from the communicator's list and stays
                // empty when that list does not hold the number.
                if (McsCommunicator.ProgramList.GetProgram(item.ProgramNumber, ref ctrlProgram))
                {
                    comment = ctrlProgram.Comment;
                }
                // For a program the workspace already has, the object is filled from the
                // controller. On success it is saved under the Emd job folder or the Mc folder,
                // depending on the project type, and the controller comment is then applied.
                if (ProgramList.GetProgram(item.ProgramNumber, ref swProgram))
                {
                    response = swProgram.ReadProgram(McsCommunicator);
                    if (response != (int)McReturn.McSucceed)
                    {
                        FailedRwItem failedItem;
                        failedItem.Contents = $"Read Program {swProgram.ProgNo}";
                        failedItem.ErrorCode = response;
                        failedItem.ItemNo = CurrentStep;
                        FailedQueue.Enqueue(failedItem);
                    }
                    else
                    {
                        if (McsProject.ProgramList.ProgramType == McsProgramType.Emd)
                        {
                            swProgram.WriteProgram(McsProject.JobProgramWorkspacePath, swProgram.FileName);
                        }
                        else
                        {
                            swProgram.WriteProgram(McsProject.McProgramWorkspacePath, swProgram.FileName);
                        }
                        swProgram.Comment = comment;
                    }
                }
                else
                {
                    // A program the workspace does not know is added under the controller's
                    // comment, then read and, when the read succeeds, saved.
                    ProgramList.AddProgram(item.ProgramNumber, comment);
                    response = ProgramList[item.ProgramNumber].ReadProgram(McsCommunicator);
                    if (response != (int)McReturn.McSucceed)
                    {
                        FailedRwItem failedItem;
                        failedItem.Contents = $"Read Program {item.ProgramNumber}";
                        failedItem.ErrorCode = response;
                        failedItem.ItemNo = CurrentStep;
                        FailedQueue.Enqueue(failedItem);
                    }
                    else if (McsProject.ProgramList.ProgramType == McsProgramType.Emd)
                    {
                        ProgramList[item.ProgramNumber].WriteProgram(McsProject.JobProgramWorkspacePath, ProgramList[item.ProgramNumber].FileName);
                    }
                    else
                    {
                        ProgramList[item.ProgramNumber].WriteProgram(McsProject.McProgramWorkspacePath, ProgramList[item.ProgramNumber].FileName);
                    }
                }
                // Exactly one step per dequeued program, whichever branch ran, matching the
                // ProgramRwQueue count in StartRead.
                CurrentStep++;
            }
            ProgramList.WriteProgramListInfo();
        }

        /// <summary>
        /// Writes each queued program from the workspace to the controller. Programs the
        /// communicator lists with a non-Normal status are rejected, and all other programs are
        /// written and any failure is recorded. Failures do not stop the loop.
        /// </summary>
        public void WriteProgram()
        {
            int response = 0;
            bool progNo1000IsLocked = true;
            RefreshProgramList = false;
            // The full InitProgram runs only when no program on the communicator's list is
            // abnormal. If InitProgram fails, the whole program phase ends with the queue still
            // filled, and the failure's ItemNo stays 0.
            if (WriteAllSelected)
            {
                if (McsCommunicator.ProgramList.ProgramList.Count(x => x.McStatus != McFileStatus.Normal) == 0)
                {
                    response = McsCommunicator.InitProgram();
                    if (response != (int)McReturn.McSucceed)
                    {
                        FailedRwItem failedRwItem = new FailedRwItem();
                        failedRwItem.Contents = "Failed to initialize program";
                        Logger.WriteLog("ControllerReadWrite", failedRwItem.Contents, Logger.LogTypeWarn);
                        FailedQueue.Enqueue(failedRwItem);
                        return;
                    }
                }
            }
            while (ProgramRwQueue.Count > 0)
            {
                RefreshProgramList = true;
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = ProgramRwQueue.Dequeue();
                CurrentStatus = $"Write program {item.ProgramNumber}";
                McsProgram ctrlProgram = null;
                string comment = string.Empty;
                // For a number the communicator lists, its status decides the outcome. Error-Com,
                // Error-Step, either locked state and any other non-Normal value each produce
                // their own message, with the status as ErrorCode.
                if (McsCommunicator.ProgramList.GetProgram(item.ProgramNumber, ref ctrlProgram))
                {
                    if (ctrlProgram.McStatus != McFileStatus.Normal)
                    {
                        FailedRwItem failItem = new FailedRwItem();
                        switch(ctrlProgram.McStatus)
                        {
                            case McFileStatus.ErCom:
                                failItem.Contents = $"Program {ctrlProgram.ProgNo} is Error Com status";
                                break;
                            case McFileStatus.ErStep:
                                failItem.Contents = $"Program {ctrlProgram.ProgNo} is Error Step status";
                                break;
                            case McFileStatus.Locked:
                            case McFileStatus.Locked1:
                                failItem.Contents = $"Program {ctrlProgram.ProgNo} is locked";
                                break;
                            default:
                                failItem.Contents = $"Program {ctrlProgram.ProgNo} is unknown error";
                                break;
                        }
                        failItem.ErrorCode = (int)ctrlProgram.McStatus;
                        failItem.ItemNo = CurrentStep;
                        FailedQueue.Enqueue(failItem);
                    }
                    else
                    {
                        if (progNo1000IsLocked)
                        {
                            // The write happens only when the workspace list also holds the
                            // number; otherwise a failure is recorded without a write attempt.
                            if (ProgramList.GetProgram(item.ProgramNumber, ref ctrlProgram))
                            {
                                response = ProgramList[item.ProgramNumber].WriteProgramToController(McsCommunicator);
                                if (response != (int)McReturn.McSucceed)
                                {
                                    Logger.WriteLog(
                                        "Write to controller",
                                        $"Program {ctrlProgram.ProgNo} is not written Error code {response}",
                                        Logger.LogTypeWarn);
                                    FailedRwItem failedItem;
                                    // A return of -1 is reported as the program already being
                                    // open; any other error gets the plain message.
                                    if (response == -1)
                                    {
                                        failedItem.Contents = $"Write Program {item.ProgramNumber} : already openned";
                                    }
                                    else
                                    {
                                        failedItem.Contents = $"Write Program {item.ProgramNumber}";
                                    }
                                    failedItem.ErrorCode = response;
                                    failedItem.ItemNo = CurrentStep;
                                    FailedQueue.Enqueue(failedItem);
                                }
                            }
                            else
                            {
                                Logger.WriteLog(
                                    "Write to controller",
                                    $"Program {ctrlProgram.ProgNo} is not written Error code {response}",
                                    Logger.LogTypeWarn);
                                FailedRwItem failedItem;
                                failedItem.Contents = $"Write Program {ctrlProgram.ProgNo}";
                                failedItem.ErrorCode = response;
                                failedItem.ItemNo = CurrentStep;
                                FailedQueue.Enqueue(failedItem);
                            }
                        }
                    }
                    
                }
                else
                {
                    // A number the communicator does not list is written straight from the
                    // workspace indexer, with the same -1 handling as above.
                    response = ProgramList[item.ProgramNumber].WriteProgramToController(McsCommunicator);
                    if (response != (int)McReturn.McSucceed)
                    {
                        Logger.WriteLog(
                            "Write to controller",
                            $"Program {item.ProgramNumber} is not written Error code {response}",
                            Logger.LogTypeWarn);
                        FailedRwItem failedItem;
                        if (response == -1)
                        {
                            failedItem.Contents = $"Write Program {item.ProgramNumber} : already openned";
                        }
                        else
                        {
                            failedItem.Contents = $"Write Program {item.ProgramNumber}";
                        }

                        failedItem.ErrorCode = response;
                        failedItem.ItemNo = CurrentStep;
                        FailedQueue.Enqueue(failedItem);
                    }
                }                
                // One step per dequeued program, whether it was written, rejected or failed.
                CurrentStep++;
            }
        }

        /// <summary>
        /// Worker for StartDelete. It deletes each queued program from the controller, then
        /// optionally rereads the program list. FailedQueue is not cleared here. A stop uses break
        /// rather than return, so the refresh and the final RunStatus still run.
        /// </summary>
        public Queue<FailedRwItem> DeleteProgram()
        {
            int response = 0;
            Thread.Sleep(500);
            while (ProgramRwQueue.Count > 0)
            {
                RefreshProgramList = true;
                if (IsStop)
                {
                    break;
                }
                ControllerRwItem item = ProgramRwQueue.Dequeue();
                CurrentStatus = $"Delete program {item.ProgramNumber}";                
                McsProgram program = null, ctrlProgram = null;
                string comment = string.Empty;
                // Numbers the communicator does not list are skipped silently but still count a
                // step.
                if (McsCommunicator.ProgramList.GetProgram(item.ProgramNumber, ref ctrlProgram))
                {
                    // Locked programs are not sent a delete; their status value becomes the
                    // ErrorCode.
                    if (ctrlProgram.McStatus == McFileStatus.Locked || ctrlProgram.McStatus == McFileStatus.Locked1)
                    {
                        FailedRwItem failedRwItem;
                        failedRwItem.Contents = $"Delete Program {ctrlProgram.ProgNo} is locked";
                        failedRwItem.ErrorCode = (int)ctrlProgram.McStatus;
                        failedRwItem.ItemNo = CurrentStep;
                        FailedQueue.Enqueue(failedRwItem);
                    }
                    else
                    {
                        response = McsCommunicator.DeleteProgram(item.ProgramNumber);
                        if (response != (int)McReturn.McSucceed)
                        {
                            Logger.WriteLog(
                                "Delete from controller",
                                $"Program {ctrlProgram.ProgNo} is not deleted Error code {response}",
                                Logger.LogTypeWarn);

                            FailedRwItem failItem;
                            failItem.Contents = $"Delete Program {ctrlProgram.ProgNo}";
                            failItem.ErrorCode = response;
                            failItem.ItemNo = CurrentStep;
                            FailedQueue.Enqueue(failItem);
                        }
                    }
                }
                
                CurrentStep++;
            }
            // The status text is set even when the refresh below is skipped, and is cleared
            // afterwards only if every step ran.
            CurrentStatus = "Read program list from controller ..";
            if (AutoRefreshProgramList && RefreshProgramList)
            {
                // A failed reread is only logged and is not added to FailedQueue.
                response = McsCommunicator.ProgramList.ReadProgramListInfo(
                    true, McsProject.SubProduct.PlcFiles.Select(x => (x.No, x.Name)).ToArray(),
                    McsCommunicator.MaxAxisCount);
                if (response != (int)McReturn.McSucceed)
                {
                    Logger.WriteLog(
                        "ReadWrite.DeleteProgram",
                        "Failed to read program list from controller",
                        (uint)LogLevel.ERROR);
                }
                
            }
            if (CurrentStep >= EntireSteps)
            {
                CurrentStatus = string.Empty;
            }
            
            // A stop turns the final state into Abort, so callers can tell an interrupted delete
            // from a finished one.
            if (IsStop)
            {
                RunStatus = OperationStatus.Abort;
            }
            else
            {
                RunStatus = OperationStatus.Complete;
            }
            return FailedQueue;
        }

        /// <summary>
        /// Worker for StartCompile. It compiles each queued PLC program on the controller. Items
        /// taken while disconnected are dequeued without a step or a failure record. The loop does
        /// not check IsStop, and failures use the program number as ItemNo.
        /// </summary>
        public Queue<FailedRwItem> CompileProgram()
        {
            int response = 0;
            McsProgram program;

            while (PlcRwQueue.Count > 0)
            {
                ControllerRwItem item = PlcRwQueue.Dequeue();
                if (McsCommunicator.Connection == McsComStatus.CONNECTED)
                {
                    // The comment comes from the project's list through a null-conditional, so an
                    // unknown number gives text with an empty name.
                    CurrentStatus = $"Compile " + McsProject.ProgramList[item.ProgramNumber]?.Comment + " Plc";
                    response = McsCommunicator.CompilePlcProgram(item.ProgramNumber);
                    if (response != (int)McReturn.McSucceed)
                    {
                        FailedRwItem failedItem = new FailedRwItem()
                        {
                            Contents = $"Failed to compile " + McsProject.ProgramList[item.ProgramNumber]?.Comment + " Plc",
                            ErrorCode = response,
                            ItemNo = item.ProgramNumber
                        };
                        FailedQueue.Enqueue(failedItem);
                    }
                    CurrentStep++;
                }
            }

            // Always ends as Complete, since this loop never checks IsStop.
            RunStatus = OperationStatus.Complete;
            return FailedQueue;
        }

        /// <summary>
        /// Reads each queued PLC program from the controller into the workspace list and, on
        /// success, saves it to the PLC workspace folder. A stop empties the rest of PlcRwQueue, so
        /// those items are dropped rather than left for a later run.
        /// </summary>
        public void ReadPlcProgram()
        {
            int response = 0;
            if (IsStop)
            {
                return;
            }
            while (PlcRwQueue.Count > 0)
            {
                if (IsStop)
                {
                    PlcRwQueue.Clear();
                    return;
                }
                ControllerRwItem item = PlcRwQueue.Dequeue();
                McsProgram program = ProgramList[item.ProgramNumber];
                // A null program leaves an empty name in the status and failure text.
                CurrentStatus = $"Read " + (program?.Comment ?? string.Empty) + $" Plc";
                response = ProgramList[item.ProgramNumber].ReadProgram(McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = "Read " + (program?.Comment ?? string.Empty) + $" Plc";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                else
                {
                    ProgramList[item.ProgramNumber].WriteProgram(ProgramList.PlcWorkspacePath, ProgramList[item.ProgramNumber].FileName);
                }
                // One step per PLC program, as StartRead counts them.
                CurrentStep++;
            }
        }

        /// <summary>
        /// Sends each queued PLC program from the workspace list to the controller and records
        /// failures. As in the read, a stop empties the remaining PLC queue.
        /// </summary>
        public void WritePlcProgram()
        {
            int response = 0;
            if (IsStop)
            {
                return;
            }
            while (PlcRwQueue.Count > 0)
            {
                if (IsStop)
                {
                    PlcRwQueue.Clear();
                    return;
                }
                ControllerRwItem item = PlcRwQueue.Dequeue();
                McsProgram program = ProgramList[item.ProgramNumber];
                CurrentStatus = $"Write " + (program?.Comment ?? string.Empty) + $" Plc";
                response = ProgramList[item.ProgramNumber].WriteProgramToController(McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = "Write " + (program?.Comment ?? string.Empty) + $" Plc";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                // One step per PLC program, as StartWrite counts them.
                CurrentStep++;
            }
        }

        /// <summary>
        /// Reads queued default parameters from the controller into DefaultParameterList. The file
        /// is rewritten only if at least one item was taken: 0 queued means no save. A stop returns
        /// before the save, so values already read stay in memory only.
        /// </summary>
        public void ReadDefaultParameter()
        {
            int response = 0;
            bool anyDequeued = false;
            while (DefaultParameterQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                anyDequeued = true;
                ControllerRwItem item = DefaultParameterQueue.Dequeue();
                CurrentStatus = $"Read Default Parameter {item.ParameterNumber}";
                response = DefaultParameterList.ReadParameter(item.ParameterNumber,McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Read Default Parameter {item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
            if (anyDequeued)
            {
                DefaultParameterList.WriteParameters(McsProject.ParameterWorkspacePath, null, McsProject.ProductInfo.Id);
            }
        }

        /// <summary>
        /// Sends the in-memory values of the queued default parameters to the controller, one step
        /// per item, failures included.
        /// </summary>
        public void WriteDefaultParameter()
        {
            int response = 0;
            while (DefaultParameterQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = DefaultParameterQueue.Dequeue();
                CurrentStatus = $"Write Default Parameter {item.ParameterNumber}";
                response = DefaultParameterList.WriteParameter(item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Write Default Parameter {item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// Same pattern as the default parameters for the extended list: read each item, count a
        /// step, and save the file only if something was dequeued and no stop cut the loop short.
        /// </summary>
        public void ReadExtendedParameter()
        {
            int response = 0;
            bool anyDequeued = false;
            while (ExtendedParamterQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                anyDequeued = true;
                ControllerRwItem item = ExtendedParamterQueue.Dequeue();
                CurrentStatus = $"Read ExtendedParameter {item.ParameterNumber}";
                response = ExtendedParameterList.ReadParameter(item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Read Extended Parameter {item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
            if (anyDequeued)
            {
                ExtendedParameterList.WriteParameters(McsProject.ParameterWorkspacePath, null);
            }
        }

        /// <summary>
        /// Sends queued extended parameter values from memory to the controller, one step per item.
        /// </summary>
        public void WriteExtendedParameter()
        {
            int response = 0;
            while (ExtendedParamterQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = ExtendedParamterQueue.Dequeue();
                CurrentStatus = $"Write ExtendedParameter {item.ParameterNumber}";
                response = ExtendedParameterList.WriteParameter(item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Write Extended Parameter {item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }
       
        /// <summary>
        /// Same read-then-save pattern for string parameters; a stop skips the save.
        /// </summary>
        public void ReadStringParameter()
        {
            int response = 0;
            bool anyDequeued = false;
            while (StringParameterQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                anyDequeued = true;
                ControllerRwItem item = StringParameterQueue.Dequeue();
                CurrentStatus = $"Read ExtendedParameter {item.ParameterNumber}";
                response = StringParameterList.ReadParameter(item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Read String Parameter {item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
            if (anyDequeued)
            {
                StringParameterList.WriteParameters(McsProject.ParameterWorkspacePath, null);
            }
        }

        /// <summary>
        /// Sends queued string parameter values from memory to the controller, one step per item.
        /// </summary>
        public void WriteStringParameter()
        {
            int response = 0;
            while (StringParameterQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = StringParameterQueue.Dequeue();
                CurrentStatus = $"Write String Parameter {item.ParameterNumber}";
                response = StringParameterList.WriteParameter(item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Write String Parameter {item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// Reads each queued PLC serial port setting into PlcParameterList. Saving is left to Read,
        /// which writes PlcParameterList once at the end.
        /// </summary>
        public void ReadPlcSerialCom()
        {
            int response = 0;
            while (PlcSerialComQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = PlcSerialComQueue.Dequeue();
                CurrentStatus = $"Read SerialParameter {item.ParameterNumber}";
                response = PlcParameterList.ReadSerialPort(item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Read Plc Serial Port{item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// Sends each queued PLC serial port setting from PlcParameterList to the controller.
        /// </summary>
        public void WritePlcSerialCom()
        {
            int response = 0;
            while (PlcSerialComQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = PlcSerialComQueue.Dequeue();
                CurrentStatus = $"write SerialParameter {item.ParameterNumber}";
                response = PlcParameterList.WriteSerialPort(item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Write PLC Serial Port{item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// Reads each queued PLC Ethernet port setting into PlcParameterList; Read saves the list
        /// afterwards.
        /// </summary>
        public void ReadPlcEthernetCom()
        {
            int response = 0;
            while (PlcEthernetComQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = PlcEthernetComQueue.Dequeue();
                CurrentStatus = $"Read Plc Ethernet port {item.ParameterNumber}";
                response = PlcParameterList.ReadEthernetPort(item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Read PLC Etherenet Port{item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// Sends each queued PLC Ethernet port setting from PlcParameterList to the controller.
        /// </summary>
        public void WritePlcEthernetCom()
        {
            int response = 0;
            while (PlcEthernetComQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = PlcEthernetComQueue.Dequeue();
                CurrentStatus = $"Write Plc Ethernet port {item.ParameterNumber}";
                response = PlcParameterList.WriteEthernetPort(item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = $"Write PLC Ethernet Port{item.ParameterNumber}";
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// Reads serial master-table entries, with ProgramNumber selecting the Com port and
        /// ParameterNumber the entry. The failure text copies CurrentStatus, so it always matches
        /// the progress message shown for that item.
        /// </summary>
        public void ReadSerialMasterTable()
        {
            int response = 0;
            while (SerialMasterTableQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = SerialMasterTableQueue.Dequeue();
                CurrentStatus = $"Read Com{item.ProgramNumber} Master table {item.ParameterNumber}";
                response = PlcParameterList.ReadSerialMasterTable(item.ProgramNumber, item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = CurrentStatus;
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// Writes serial master-table entries to the controller, with failure text copied from the
        /// status in the same way.
        /// </summary>
        public void WriteSerialMasterTable()
        {
            int response = 0;
            while (SerialMasterTableQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = SerialMasterTableQueue.Dequeue();
                CurrentStatus = $"Write Com{item.ProgramNumber} Master table {item.ParameterNumber}";
                response = PlcParameterList.WriteSerialMasterTable(item.ProgramNumber, item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = CurrentStatus;
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// Reads Ethernet master-table entries, using the same two-number addressing and failure
        /// text as the serial table.
        /// </summary>
        public void ReadEthernetMasterTable()
        {
            int response = 0;
            while (EthernetMasterTableQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = EthernetMasterTableQueue.Dequeue();
                CurrentStatus = $"Read Com{item.ProgramNumber} Master table {item.ParameterNumber}";
                response = PlcParameterList.ReadEthernetMasterTable(item.ProgramNumber, item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = CurrentStatus;
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// Writes Ethernet master-table entries to the controller, one step per item.
        /// </summary>
        public void WriteEthernetMasterTable()
        {
            int response = 0;
            while (EthernetMasterTableQueue.Count > 0)
            {
                if (IsStop)
                {
                    return;
                }
                ControllerRwItem item = EthernetMasterTableQueue.Dequeue();
                CurrentStatus = $"Write Com{item.ProgramNumber} Master table {item.ParameterNumber}";
                response = PlcParameterList.WriteEthernetMasterTable(item.ProgramNumber, item.ParameterNumber, McsCommunicator);
                if (response != (int)McReturn.McSucceed)
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = CurrentStatus;
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = CurrentStep;
                    FailedQueue.Enqueue(failedItem);
                }
                CurrentStep++;
            }
        }

        /// <summary>
        /// With either flag set, a single GetPlcWatchDog call fills the array, and only the
        /// selected values are copied into PlcParameterList. A failure records ItemNo EntireSteps
        /// and is logged. One step is then counted per set flag whether or not the call succeeded,
        /// so both flags give 2 steps, matching StartRead.
        /// </summary>
        public void ReadWatchDog()
        {
            int[] watchDog = new int[2];
            int response = 0;
            if (IsStop)
            {
                return;
            }
            if (isScanWatchDog || isIntWatchDog)
            {
                CurrentStatus = "Read Plc Watch Dog";

                response = McsCommunicator.GetPlcWatchDog(out watchDog[0]);
                if (response == (int)McReturn.McSucceed)
                {
                    if (isIntWatchDog)
                    {
                        PlcParameterList.IntWatchDog = watchDog[0];
                    }
                    if (isScanWatchDog)
                    {
                        PlcParameterList.ScanWatchDog = watchDog[1];
                    }
                }
                else
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = CurrentStatus;
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = EntireSteps;
                    FailedQueue.Enqueue(failedItem);

                    Logger.WriteLog("Read Plc Watch dog", "Failed to read watch dog " + response.ToString(),
                        Logger.LogTypeWarn);
                }
            }
            if (isScanWatchDog)
            {
                CurrentStep++;
            }
            if (isIntWatchDog)
            {
                CurrentStep++;
            }
        }

        /// <summary>
        /// Reads the controller's current watch-dog setting first and overlays the selected values
        /// from PlcParameterList on the array, then passes its first element to SetPlcWatchDog.
        /// Either call failing records ItemNo EntireSteps and logs a warning. As in the read, one
        /// step is counted per set flag regardless of the outcome.
        /// </summary>
        public void WriteWatchDog()
        {
            int[] watchDog = new int[2];
            int response = 0;
            if (IsStop)
            {
                return;
            }
            if (isScanWatchDog || isIntWatchDog)
            {
                CurrentStatus = "Write Watch Dog";
                response = McsCommunicator.GetPlcWatchDog(out watchDog[0]);
                if (response == (int)McReturn.McSucceed)
                {
                    if (isIntWatchDog)
                    {
                        watchDog[0] = PlcParameterList.IntWatchDog;
                    }
                    if (isScanWatchDog)
                    {
                        watchDog[1] = PlcParameterList.ScanWatchDog;
                    }

                    response = McsCommunicator.SetPlcWatchDog(out watchDog[0]);
                    if (response == (int)McReturn.McSucceed)
                    {
                        if (isScanWatchDog)
                        {
                            PlcParameterList.ScanWatchDog = watchDog[1];
                        }
                        if (isIntWatchDog)
                        {
                            PlcParameterList.IntWatchDog = watchDog[0];
                        }
                    }
                    else
                    {
                        FailedRwItem failedItem;
                        failedItem.Contents = CurrentStatus;
                        failedItem.ErrorCode = response;
                        failedItem.ItemNo = EntireSteps;
                        FailedQueue.Enqueue(failedItem);
                        Logger.WriteLog("Write Plc Watch dog", "Failed to write watch dog " + response.ToString(),
                            Logger.LogTypeWarn);
                    }
                }
                else
                {
                    FailedRwItem failedItem;
                    failedItem.Contents = CurrentStatus;
                    failedItem.ErrorCode = response;
                    failedItem.ItemNo = EntireSteps;
                    FailedQueue.Enqueue(failedItem);
                    Logger.WriteLog("Write Plc Watch dog", "Failed to write watch dog " + response.ToString(), Logger.LogTypeWarn);
                }
            }
            if (isScanWatchDog)
            {
                CurrentStep++;
            }
            if (isIntWatchDog)
            {
                CurrentStep++;
            }
        }
        
        /// <summary>
        /// Returns null, after showing an error box, when an operation is still running, so callers
        /// must check for null before awaiting. For example, 2 programs, 1 PLC program, 3 default
        /// parameters, isScanWatchDog and IsOperationNo give EntireSteps 2 + 1 + 3 + 1 + 1 = 8.
        /// CurrentStep is reset inside Read.
        /// </summary>
        public Task<Queue<FailedRwItem>> StartRead()
        {
            IsStop = false;
            if (RunStatus == OperationStatus.Idle 
                || RunStatus == OperationStatus.Complete || RunStatus == OperationStatus.Abort)
            {
                EntireSteps = ProgramRwQueue.Count + DefaultParameterQueue.Count + ExtendedParamterQueue.Count +
                              StringParameterQueue.Count + PlcSerialComQueue.Count + PlcEthernetComQueue.Count
                              + SerialMasterTableQueue.Count + EthernetMasterTableQueue.Count + PlcRwQueue.Count;
                if (isIntWatchDog)
                {
                    EntireSteps += 1;
                }
                if (isScanWatchDog)
                {
                    EntireSteps += 1;
                }
                if (IsOperationNo)
                {
                    EntireSteps += 1;
                }
                RunStatus = OperationStatus.Reading;
                // Runs Read on a thread-pool task; the task's result is FailedQueue.
                return Task<Queue<FailedRwItem>>.Factory.StartNew(() => this.Read());
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Can not start to read.\n Wait or Stop current operation\n",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Same refusal rule and step formula as StartRead; Write resets CurrentStep when it
        /// starts.
        /// </summary>
        public Task<Queue<FailedRwItem>> StartWrite()
        {
            IsStop = false;
            if (RunStatus == OperationStatus.Idle
                || RunStatus == OperationStatus.Complete || RunStatus == OperationStatus.Abort)
            {
                EntireSteps = ProgramRwQueue.Count + DefaultParameterQueue.Count + ExtendedParamterQueue.Count +
                              StringParameterQueue.Count + PlcSerialComQueue.Count + PlcEthernetComQueue.Count +
                              SerialMasterTableQueue.Count + EthernetMasterTableQueue.Count + PlcRwQueue.Count;
                if (isIntWatchDog)
                {
                    EntireSteps += 1;
                }
                if (isScanWatchDog)
                {
                    EntireSteps += 1;
                }
                if (IsOperationNo)
                {
                    EntireSteps += 1;
                }
                RunStatus = OperationStatus.Writing;
                return Task<Queue<FailedRwItem>>.Factory.StartNew(() => this.Write());
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Can not start to write.\n Wait or Stop current operation\n",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Only the program queue is counted. CurrentStep is reset here because DeleteProgram does
        /// not reset it, and the state shown while deleting is Writing.
        /// </summary>
        public Task<Queue<FailedRwItem>> StartDelete()
        {
            IsStop = false;
            if (RunStatus == OperationStatus.Idle
                || RunStatus == OperationStatus.Complete || RunStatus == OperationStatus.Abort)
            {
                CurrentStep = 0;
                EntireSteps = ProgramRwQueue.Count;
                RunStatus = OperationStatus.Writing;

                return Task<Queue<FailedRwItem>>.Factory.StartNew(() => this.DeleteProgram());
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Can not start to delete.\n Wait or Stop current operation\n",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Counts one step per queued PLC program and resets CurrentStep here, since CompileProgram
        /// does not. The state shown while compiling is Writing.
        /// </summary>
        public Task<Queue<FailedRwItem>> StartCompile()
        {
            IsStop = false;
            if (RunStatus == OperationStatus.Idle
                || RunStatus == OperationStatus.Complete || RunStatus == OperationStatus.Abort)
            {
                EntireSteps = PlcRwQueue.Count;
                CurrentStep = 0;
                RunStatus = OperationStatus.Writing;
                return Task<Queue<FailedRwItem>>.Factory.StartNew(() => this.CompileProgram());
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Can not start to compile.\n Wait or Stop current operation\n",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Raising IsStop ends most worker loops at their next check; CompileProgram does not check
        /// it. The call waits up to three seconds only for ThreadRw. The Start methods run on
        /// tasks, so callers wait on the returned task to know when work has ended.
        /// </summary>
        public void StopReadWrite()
        {
            IsStop = true;
            if (ThreadRw != null && ThreadRw.IsAlive)
            {
                ThreadRw.Join(3000);
            }
        }

        /// <summary>
        /// Shows the current FailedQueue in a modal dialog without clearing it; it should be called
        /// after the task has finished, so the queue is not changing.
        /// </summary>
        public void ShowErrorResult()
        {
            FormRwResult f = new FormRwResult(FailedQueue);
            f.ShowDialog();
        }

        /// <summary>
        /// Empties every queue, including FailedQueue, and clears the selection flags. RunStatus,
        /// the step counters, RefreshProgramList and WriteAllSelected are left as they are.
        /// </summary>
        public void ClearQueue()
        {
            ProgramRwQueue.Clear();
            DefaultParameterQueue.Clear();
            ExtendedParamterQueue.Clear();
            FailedQueue.Clear();
            PlcEthernetComQueue.Clear();
            PlcSerialComQueue.Clear();
            SerialMasterTableQueue.Clear();
            EthernetMasterTableQueue.Clear();
            StringParameterQueue.Clear();
            PlcRwQueue.Clear();
            isIntWatchDog = false;
            isScanWatchDog = false;
            IsOperationNo = false;
            RemoveProgramFlag = false;
        }


        /// <summary>
        /// Handlers receive McsRwStopEventArgs through OnProgramLocked.
        /// </summary>
        public event EventHandler<McsRwStopEventArgs> ProgramLocked;

        /// <summary>
        /// The null-conditional call makes raising the event a no-op when no handler is attached.
        /// </summary>
        private void OnProgramLocked(McsRwStopEventArgs e)
        {
            ProgramLocked?.Invoke(this, e);  
        }
    }
}
