/*
 * Compares data stored in a project with the same data read live from a connected controller and
 * produces one result row per compared item. Callers register IVerifyItem objects under unique
 * keys through the indexer. StartVerify then works through a snapshot of them, publishing progress
 * in CurrentStep and StatusText, and clears the registry when the pass ends. Each item first
 * classifies presence as project only or controller only, and reads from the controller and
 * compares values only when both sides exist. VerifyResult rows order themselves by a fixed
 * category rank and then by project title. IsRunning stops a second pass from starting while one
 * is in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using MelveNor;

namespace LorneRel
{
	public class ControllerVerify
	{
		/// <summary>
		/// True only while StartVerify is looping; the finally block resets it even when an item
		/// throws.
		/// </summary>
		public bool IsRunning { get; protected set; }
		/// <summary>
		/// Counts items finished in the current pass and is reset to 0 when a pass starts. Because
		/// the registry is cleared after a pass, EntireSteps drops to 0 while CurrentStep keeps the
		/// last count.
		/// </summary>
		public int CurrentStep = 0;
		public int EntireSteps
		{
			get
			{
				return this._itemDictionary.Values.Count;
			}
		}

		protected McsProject McsProject;
		protected McsCommunicator McsCommunicator;

		/// <summary>
		/// Keys are chosen by callers and only guard against duplicates; results carry no key.
		/// Entries live for one pass only.
		/// </summary>
		private Dictionary<string, IVerifyItem> _itemDictionary = new Dictionary<string, IVerifyItem>();

		/// <summary>
		/// Reading an unknown key returns null instead of throwing. Writing an existing key throws,
		/// so an item cannot be replaced until StartVerify clears the registry.
		/// </summary>
		public IVerifyItem this[string key]
		{
			get
			{
				if (this._itemDictionary.ContainsKey(key))
					return this._itemDictionary[key];
				return null;
			}
			set
			{
				if (this._itemDictionary.ContainsKey(key))
					throw new Exception($"[{value.ToString()}] is duplicate");
				this._itemDictionary[key] = value;
			}
		}
		/// <summary>
		/// Holds the ToString text of the item currently being verified and keeps the last item's
		/// text after the pass.
		/// </summary>
		public string StatusText { get; protected set; } = string.Empty;

		/// <summary>
		/// One output row. ResultText ends up as Match, Mismatch, ProjectOnly, ControllerOnly, a
		/// communication error text or a row-specific mismatch text.
		/// </summary>
		public class VerifyResult : IComparable<VerifyResult>
		{
			public string ObjectType { get; set; }
			public string ResultText { get; set; }
			public string ControllerDataTitle { get; set; }
			public string ProjectDataTitle { get; set; }

			/// <summary>
			/// Built once for the type and gives each ObjectType a rank, from operation program
			/// number (0) to master table (7).
			/// </summary>
			static Dictionary<string, int> _sortOrder;
			static VerifyResult()
			{
				_sortOrder = new Dictionary<string, int>();
				int i = 0;
				_sortOrder.Add(ExtraString.OperationProgramNo, i++);
				_sortOrder.Add(ExtraString.ProgramText, i++);
				_sortOrder.Add(ExtraString.DefaultParameterText, i++);
				_sortOrder.Add(ExtraString.ExtendedParameterText, i++);
				_sortOrder.Add(ExtraString.StringParameterText, i++);
				_sortOrder.Add(ExtraString.WatchDogText, i++);
				_sortOrder.Add(ExtraString.ComPortSettringText, i++);
				_sortOrder.Add(ExtraString.MasterTableText, i++);
			}
			/// <summary>
			/// An unknown key is logged and ranked 0, so such a row sorts together with operation
			/// program number rows.
			/// </summary>
			public int GetSortOrder(string key)
			{
				if (_sortOrder.ContainsKey(key))
					return _sortOrder[key];
				Logger.WriteLog(nameof(ControllerVerify) + "." + nameof(GetSortOrder), key + " is not defined in order dictionary", (uint)LogLevel.ERROR);
				return 0;
			}
			/// <summary>
			/// Orders by category rank first and then by project title, with a null title treated
			/// as empty. Example: ProgramText (rank 1) against WatchDogText (rank 5) gives 1 - 5 =
			/// -4, so the program row comes first.
			/// </summary>
			public int CompareTo(VerifyResult target)
			{
				int i = this.GetSortOrder(this.ObjectType);
				int j = this.GetSortOrder(target.ObjectType);

				if(i == j )
					return (this.ProjectDataTitle ?? string.Empty).CompareTo(target.ProjectDataTitle ?? string.Empty);
				return i - j;
			}

		}

		public ControllerVerify(McsProject mcsProject, McsCommunicator mcsCommunicator)
		{
			this.McsProject = mcsProject;
			this.McsCommunicator = mcsCommunicator;
		}
		/// <summary>
		/// Runs one pass synchronously on the caller's thread. If an item throws, the exception
		/// propagates, results gathered so far are lost and the registry is not cleared, so the
		/// same items run again on retry.
		/// </summary>
		public List<VerifyResult> StartVerify()
		{
			if (this.IsRunning)
				throw new Exception(ExtraString.ReadWriteNotComplete);
			this.IsRunning = true;
			this.CurrentStep = 0;
			// A snapshot, so the indexer can still add entries during the pass without breaking
			// the enumeration. Entries added that way are not verified and are removed by the
			// Clear below.
			List<IVerifyItem> verifyItemList = this._itemDictionary.Values.ToList();
			List<VerifyResult> verifyResults = new List<VerifyResult>();
			try
			{
				foreach (IVerifyItem item in verifyItemList)
				{
					// Set before Verify so that anyone polling sees the item that is in progress,
					// not the one just finished.
					this.StatusText = item.ToString();
					verifyResults.Add(item.Verify(this.McsProject, this.McsCommunicator));
					this.CurrentStep++;
				}
			}
			finally
			{
				this.IsRunning = false;
			}
			// Each registration is consumed by one successful pass; the next pass needs items
			// registered again.
			this._itemDictionary.Clear();
			this.IsRunning = false;
			return verifyResults;
		}

		/// <summary>
		/// Runs StartVerify as a task. An exception from the pass, including the already-running
		/// check, faults the task instead of being thrown to this caller.
		/// </summary>
		public Task<List<VerifyResult>> CreateVerifyTask()
		{
			return Task<List<VerifyResult>>.Factory.StartNew(this.StartVerify);
		}

		/// <summary>
		/// Pairs the project's and the controller's copy of one program number; either side may be
		/// null.
		/// </summary>
		public class ProgramVerifyItem : IVerifyItem
		{
			public bool ProjectExist
			{
				get
				{
					if (Project == null)
						return false;
					return true;
				}
			}
			public bool ControllerExist
			{
				get
				{
					if (Controller == null)
						return false;
					return true;
				}
			}
			/// <summary>
			/// Uses the project's number first, falls back to the controller's, and returns -1 when
			/// neither is set.
			/// </summary>
			public int ProgramNo
			{
				get
				{
					if (Project != null)
						return this.Project.ProgNo;
					if (Controller != null)
						return this.Controller.ProgNo;
					return -1;
				}
			}
			public McsProgram Project { get; set; }
			public McsProgram Controller { get; set; }

			public McsCommunicator McsCommunicator;

			/// <summary>
			/// Builds titles first. A PLC program shows only its comment; any other program shows
			/// "number : comment", e.g. program 12 with comment "Weld" gives "12 : Weld". When
			/// neither side exists, ResultText ends as ProjectOnly because the controller check
			/// runs second.
			/// </summary>
			public VerifyResult Verify(McsProject mcsProject, McsCommunicator mcsCommunicator)
			{
				VerifyResult verifyResult = new VerifyResult();
				verifyResult.ObjectType = ExtraString.ProgramText;

				if (this.ProjectExist == true)
				{
					// An entry that is not a TextProgram yields null here and falls back to the
					// numbered title.
					TextProgram project = mcsProject.ProgramList[this.Project.ProgNo] as TextProgram;
					if (project != null && project.IsPlc == true)
					{
						verifyResult.ProjectDataTitle = this.Project.Comment ?? "";
					}
					else
					{
						verifyResult.ProjectDataTitle = this.Project.ProgNo.ToString() + " : " + this.Project.Comment;
					}
				}
				else
				{
					verifyResult.ResultText = ExtraString.ControllerOnly;
				}

				if (this.ControllerExist == true)
				{
					// The PLC check for the controller's title also looks in the project's program
					// list, so the project's entry with that number decides the format.
					TextProgram controller = mcsProject.ProgramList[this.Controller.ProgNo] as TextProgram;
					if (controller != null && controller.IsPlc == true)
					{
						verifyResult.ControllerDataTitle = this.Controller.Comment ?? "";
					}
					else
					{
						verifyResult.ControllerDataTitle = this.Controller.ProgNo.ToString() + " : " + this.Controller.Comment;
					}
				}
				else
				{
					verifyResult.ResultText = ExtraString.ProjectOnly;
				}

				if (this.ProjectExist == false || this.ControllerExist == false)
				{
					return verifyResult;
				}

				// The project's type picks the comparer. If the controller's object is of the
				// other type, the as-cast yields null and the comparer reports ProjectOnly.
				if (this.Project is EmdProgram)
					this.VerifyEmdProgram(this.Project as EmdProgram, this.Controller as EmdProgram, verifyResult, mcsProject, mcsCommunicator);
				else
					this.VerifyProgram(this.Project as TextProgram, this.Controller as TextProgram, verifyResult, mcsProject, mcsCommunicator);
				return verifyResult;
			}

			/// <summary>
			/// Starts from Match and downgrades it. Both sides are loaded from disk and from the
			/// controller only here, and then compared first by row count and then row by row with
			/// Equals.
			/// </summary>
			protected void VerifyEmdProgram(EmdProgram project, EmdProgram controller, VerifyResult result, McsProject mcsProject, McsCommunicator mcsCommunicator)
			{
				result.ResultText = ExtraString.Match;
				if (project != null && controller != null)
				{
					if (project.ProgNo != controller.ProgNo)
					{
						Logger.WriteLog("Verify program", $"Program mismatch (Project : {project.ProgNo}, Controller {controller.ProgNo})", (uint)LogLevel.ERROR);
						result.ResultText = ExtraString.Mismatch;
						return;
					}
					// Reloads the project program's rows from the job workspace, which overwrites
					// whatever the object held before.
					project.ReadProgram(mcsProject.JobProgramWorkspacePath, project.FileName, false);
					controller.ReadProgramFromController(mcsCommunicator);
					if (project.Rows.Count != controller.Rows.Count)
					{
						result.ResultText = ExtraString.Mismatch;
						return;
					}
					for (int i = 0; i < project.Rows.Count; i++)
					{
						if (project.Rows[i].Equals(controller.Rows[i]) == false)
						{
							// Reports the first differing row by its zero-based index; e.g. rows 0
							// to 2 equal and row 3 different gives "Row 3 " followed by the
							// mismatch text.
							result.ResultText = $"Row {i} {ExtraString.Mismatch}";
							return;
						}
					}

					if (project.Rows.Count != controller.Rows.Count)
					{
						result.ResultText = $"Row {project.Rows.Count} {ExtraString.Mismatch}";
						return;
					}
				}
				else
				{
					// Reached only when one side fails its cast or is null; the side that is
					// present decides the result.
					if (project == null)
					{
						Logger.WriteLog("Verify program", $"Failed to verify program {controller?.ProgNo.ToString() ?? "null"} is null in project", (uint)LogLevel.ERROR);
						result.ResultText = ExtraString.ControllerOnly;
						return;
					}
					else if (controller == null)
					{
						Logger.WriteLog("Verify program", $"Failed to verify program {project?.ProgNo.ToString() ?? "null"} is null in controller", (uint)LogLevel.ERROR);
						result.ResultText = ExtraString.ProjectOnly;
						return;
					}
				}
			}
			/// <summary>
			/// Text programs load from the MC program workspace (PLC programs from the PLC one), not
			/// the job workspace used for EMD programs.
			/// </summary>
			protected void VerifyProgram(TextProgram project, TextProgram controller, VerifyResult result, McsProject mcsProject, McsCommunicator mcsCommunicator)
			{

				result.ResultText = ExtraString.Match;
				if (project != null && controller != null)
				{
					if (project.ProgNo != controller.ProgNo)
					{
						Logger.WriteLog("Verify program", $"Program mismatch (Project : {project.ProgNo}, Controller {controller.ProgNo})", (uint)LogLevel.ERROR);
						result.ResultText = ExtraString.Mismatch;
						return;
					}
					project.ReadProgram(project.IsPlc ? mcsProject.PlcProgramWorkspacePath : mcsProject.McProgramWorkspacePath, project.FileName, false);
					// CRLF is turned into LF on both sides so that line-ending style alone does
					// not count as a difference; e.g. "A\r\nB" and "A\nB" compare equal. A lone
					// "\r" is left as it is.
					project.Text = project.Text.Replace("\r\n", "\n");
					controller.ReadProgramFromController(mcsCommunicator);
					controller.Text = controller.Text.Replace("\r\n", "\n");
					// string.Equals(string) compares ordinally, so case and every other character
					// must match exactly.
					if (!(project.Text.Equals(controller.Text)))
					{
						result.ResultText = ExtraString.Mismatch;
						return;
					}
				}
				else
				{
					if (project == null)
					{
						Logger.WriteLog("Verify program", $"Failed to verify program {controller?.ProgNo.ToString() ?? "null"} is null in project", (uint)LogLevel.ERROR);
						result.ResultText = ExtraString.ControllerOnly;
						return;
					}
					else if (controller == null)
					{
						Logger.WriteLog("Verify program", $"Failed to verify program {project?.ProgNo.ToString() ?? "null"} is null in controller", (uint)LogLevel.ERROR);
						result.ResultText = ExtraString.ProjectOnly;
						return;
					}
				}
			}
			/// <summary>
			/// Gives an empty status when no program number is known. The two PLC program numbers
			/// get the labels "Int Plc" and "Scan Plc" in place of the number.
			/// </summary>
			public override string ToString()
			{
				string itemText = string.Format(ExtraString.VerifyingProgram, ProgramNo);
				if (ProgramNo < 0)
					return string.Empty;
				if (ProgramNo == (int)PlcProgNo.Int)
					itemText = string.Format(ExtraString.VerifyingProgram, "Int Plc");
				else if (ProgramNo == (int)PlcProgNo.Scan)
					itemText = string.Format(ExtraString.VerifyingProgram, "Scan Plc");

				return itemText;
			}
		}

		/// <summary>
		/// Unlike the other items, the presence flags are set directly by the caller, and the
		/// comparison uses the stored values without contacting the controller. ToString is not
		/// overridden, so StatusText shows the type name while this item runs.
		/// </summary>
		public class OperationNumberVerifyItem : IVerifyItem
		{
			public bool ControllerExist { get; set; }
			public bool ProjectExist { get; set; }

			public string Project;
			public int Controller;

			public VerifyResult Verify(McsProject mcsProject, McsCommunicator mcsCommunicator)
			{
				VerifyResult verifyResult = new VerifyResult();
				verifyResult.ProjectDataTitle = this.Project ?? string.Empty; ;
				verifyResult.ControllerDataTitle = this.Controller.ToString();
				verifyResult.ObjectType = ExtraString.OperationProgramNo;
				// The project flag is checked first, so when both flags are false the result is
				// ControllerOnly, unlike the other items.
				if (this.ProjectExist == false)
				{
					verifyResult.ResultText = ExtraString.ControllerOnly;
				}
				else if (this.ControllerExist == false)
				{
					verifyResult.ResultText = ExtraString.ProjectOnly;
				}
				else
				{
					int no = 0;
					// The project's number is kept as text. For example, "07" parses to 7 and
					// matches a controller value of 7, while "abc" fails to parse, gives Mismatch
					// and is logged.
					if (int.TryParse(Project, out no))
					{
						if (no != this.Controller)
							verifyResult.ResultText = ExtraString.Mismatch;
						else
							verifyResult.ResultText = ExtraString.Match;
					}
					else
					{
						verifyResult.ResultText = ExtraString.Mismatch;
						Logger.WriteLog("Verify operation program number", "Invalid program number " + this.Project, (uint)LogLevel.ERROR);
					}
				}
				return verifyResult;
			}
		}

		/// <summary>
		/// The two data texts only decide presence and titles. The actual comparison is between
		/// DefaultParameterList and a live read through the communicator captured by the
		/// constructor, not the one passed to Verify.
		/// </summary>
		public class DefaultParameterVerifyItem : IVerifyItem
		{
			public bool ProjectExist
			{
				get
				{
					if (ProjectDataText == null)
						return false;
					return true;
				}
			}
			public bool ControllerExist
			{
				get
				{
					if (ControllerDataText == null)
						return false;
					return true;
				}
			}
			public string ProjectDataText { get; set; }
			public string ControllerDataText { get; set; }

			public int ParamNo { get; set; }
			public DefaultParameterList DefaultParameterList { get; set; }

			protected McsCommunicator McsCommunicator;


			public DefaultParameterVerifyItem(DefaultParameterList parameterList, McsCommunicator mcsCommunicator)
			{
				this.DefaultParameterList = parameterList;
				this.McsCommunicator = mcsCommunicator;
			}

			public VerifyResult Verify(McsProject mcsProject, McsCommunicator mcsCommunicator)
			{
				VerifyResult verifyResult = new VerifyResult();
				verifyResult.ObjectType = ExtraString.DefaultParameterText;
				// When neither text is set, ResultText ends as ProjectOnly because the controller
				// check runs second.
				if (this.ProjectExist == true)
				{
					verifyResult.ProjectDataTitle = ProjectDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ControllerOnly;
				}

				if (this.ControllerExist == true)
				{
					verifyResult.ControllerDataTitle = ControllerDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ProjectOnly;
				}

				if (this.ProjectExist == false || this.ControllerExist == false)
					return verifyResult;

				this.VerifyParameter(this.ParamNo, ref verifyResult);
				return verifyResult;
			}

			/// <summary>
			/// The buffer has one slot per axis, and ReadParameters is given values[0] as its
			/// target. A parameter that is not per-axis compares only slot 0; e.g. with Axis 4 and
			/// IsAxis false, cnt is 1. The check stops at the first mismatch. A nonzero return code
			/// is shown through ComError, and a closed connection gives the Disconnected text.
			/// </summary>
			protected void VerifyParameter(int paramNo, ref VerifyResult verifyResult)
			{
				int[] values = new int[this.DefaultParameterList.Axis]; ;
				int ret = 0;
				verifyResult.ResultText = ExtraString.Match;
				if (this.McsCommunicator.Connection == McsComStatus.CONNECTED)
				{
					ret = this.McsCommunicator.ReadParameters((uint)paramNo, out values[0]);
					if (ret == 0)
					{
						int cnt = values.Length;
						if (this.DefaultParameterList[paramNo].IsAxis == false)
							cnt = 1;

						for (int i = 0; i < cnt; i++)
						{
							if (this.DefaultParameterList[paramNo][i] != values[i])
							{
								verifyResult.ResultText = ExtraString.Mismatch;
								return;
							}
						}
					}
					else
					{
						verifyResult.ResultText = string.Format(ExtraString.ComError, ret.ToString());
						return;
					}
				}
				else
				{
					verifyResult.ResultText = string.Format(ExtraString.Disconnected);
				}

			}

			public override string ToString()
			{
				return string.Format(ExtraString.VerifyingParameter, ParamNo);
			}
		}

		/// <summary>
		/// Same flow as the default parameter item, but with no per-axis shortcut: every unit up to
		/// Axis is compared against Values[paramNo, unit].
		/// </summary>
		public class ExtendedParameterVerifyItem : IVerifyItem
		{
			public bool ProjectExist
			{
				get
				{
					if (ProjectDataText == null)
						return false;
					return true;
				}
			}
			public bool ControllerExist
			{
				get
				{
					if (ControllerDataText == null)
						return false;
					return true;
				}
			}
			public string ProjectDataText { get; set; }
			public string ControllerDataText { get; set; }

			public int ParamNo { get; set; }
			public ExtendedParameterList ExtendedParameterList { get; set; }

			public McsCommunicator McsCommunicator;

			public ExtendedParameterVerifyItem(ExtendedParameterList parameterList, McsCommunicator mcsCommunicator)
			{
				this.ExtendedParameterList = parameterList;
				this.McsCommunicator = mcsCommunicator;
			}

			public VerifyResult Verify(McsProject mcsProject, McsCommunicator mcsCommunicator)
			{
				VerifyResult verifyResult = new VerifyResult();
				verifyResult.ObjectType = ExtraString.ExtendedParameterText;
				if (this.ProjectExist == true)
				{
					verifyResult.ProjectDataTitle = ProjectDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ControllerOnly;
				}

				if (this.ControllerExist == true)
				{
					verifyResult.ControllerDataTitle = ControllerDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ProjectOnly;
				}

				if (this.ProjectExist == false || this.ControllerExist == false)
					return verifyResult;

				this.VerifyParameter(this.ParamNo, ref verifyResult);
				return verifyResult;
			}

			/// <summary>
			/// The loop bound comes from the buffer length, which is Axis, so the project table
			/// must have at least Axis units for this parameter.
			/// </summary>
			protected void VerifyParameter(int paramNo, ref VerifyResult verifyResult)
			{
				int[] values = new int[this.ExtendedParameterList.Axis]; ;
				int ret = 0;
				verifyResult.ResultText = ExtraString.Match;

				if (this.McsCommunicator.Connection == McsComStatus.CONNECTED)
				{
					ret = this.McsCommunicator.ReadParameters((uint)paramNo, out values[0]);
					if (ret == 0)
					{
						for (int unit = 0; unit < values.Length; unit++)
						{
							if (this.ExtendedParameterList.Values[paramNo, unit].Value != values[unit])
							{
								verifyResult.ResultText = ExtraString.Mismatch;
								return;
							}
						}
					}
					else
					{
						verifyResult.ResultText = string.Format(ExtraString.ComError, ret.ToString());
						return;
					}
				}
				else
				{
					verifyResult.ResultText = string.Format(ExtraString.Disconnected);
				}

			}

			public override string ToString()
			{
				return string.Format(ExtraString.VerifyingParameter, ParamNo);
			}
		}

		/// <summary>
		/// Same presence and title logic as the other parameter items; the value is compared as one
		/// string.
		/// </summary>
		public class StringParameterVerifyItem : IVerifyItem
		{
			public bool ProjectExist
			{
				get
				{
					if (ProjectDataText == null)
						return false;
					return true;
				}
			}
			public bool ControllerExist
			{
				get
				{
					if (ControllerDataText == null)
						return false;
					return true;
				}
			}
			public string ProjectDataText { get; set; }
			public string ControllerDataText { get; set; }

			public int ParamNo { get; set; }
			public StringParameterList StringParameterList { get; set; }

			public McsCommunicator McsCommunicator;

			public StringParameterVerifyItem(StringParameterList parameterList, McsCommunicator mcsCommunicator)
			{
				this.StringParameterList = parameterList;
				this.McsCommunicator = mcsCommunicator;
			}

			public VerifyResult Verify(McsProject mcsProject, McsCommunicator mcsCommunicator)
			{
				VerifyResult verifyResult = new VerifyResult();
				verifyResult.ObjectType = ExtraString.StringParameterText;

				if (this.ProjectExist == true)
				{
					verifyResult.ProjectDataTitle = ProjectDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ControllerOnly;
				}

				if (this.ControllerExist == true)
				{
					verifyResult.ControllerDataTitle = ControllerDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ProjectOnly;
				}

				if (this.ProjectExist == false || this.ControllerExist == false)
					return verifyResult;

				this.VerifyParameter(this.ParamNo, ref verifyResult);
				return verifyResult;
			}

			protected void VerifyParameter(int paramNo, ref VerifyResult verifyResult)
			{
				int ret = 0;
				verifyResult.ResultText = ExtraString.Match;
				// Setting Length to 128 fills the builder with '\0' characters. The capacity of
				// 256 is passed as the buffer size, and the builder's whole content after the read
				// is compared ordinally with the project string.
				StringBuilder readString = new StringBuilder(256);
				readString.Length = 128;
				if (this.McsCommunicator.Connection == McsComStatus.CONNECTED)
				{
					ret = this.McsCommunicator.ReadStringParametersA((uint)paramNo, readString, readString.Capacity);
					if (ret == 0)
					{
						if (readString.ToString().Equals(this.StringParameterList.Values[paramNo]) == false)
						{
							verifyResult.ResultText = ExtraString.Mismatch;
							return;
						}
					}
					else
					{
						verifyResult.ResultText = string.Format(ExtraString.ComError, ret.ToString());
						return;
					}
				}
				else
				{
					verifyResult.ResultText = string.Format(ExtraString.Disconnected);
				}

			}
			public override string ToString()
			{
				return string.Format(ExtraString.VerifyingParameter, ParamNo);
			}
		}

		/// <summary>
		/// Compares one port's channel settings. Ports are numbered with all serial ports first and
		/// Ethernet ports after them.
		/// </summary>
		public class ComPortVerifyItem : IVerifyItem
		{
			public bool ProjectExist
			{
				get
				{
					if (ProjectDataText == null)
						return false;
					return true;
				}
			}
			public bool ControllerExist
			{
				get
				{
					if (ControllerDataText == null)
						return false;
					return true;
				}
			}
			public string ProjectDataText { get; set; }
			public string ControllerDataText { get; set; }
			public int PortNo { get; set; }
			public PlcParameterList PlcParameterList { get; set; }

			public McsCommunicator McsCommunicator;

			public ComPortVerifyItem(PlcParameterList parameterList, McsCommunicator mcsCommunicator)
			{
				this.PlcParameterList = parameterList;
				this.McsCommunicator = mcsCommunicator;
			}

			public VerifyResult Verify(McsProject mcsProject, McsCommunicator mcsCommunicator)
			{
				VerifyResult verifyResult = new VerifyResult();
				verifyResult.ObjectType = ExtraString.ComPortSettringText;
				if (this.ProjectExist == true)
				{
					verifyResult.ProjectDataTitle = ProjectDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ControllerOnly;
				}

				if (this.ControllerExist == true)
				{
					verifyResult.ControllerDataTitle = ControllerDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ProjectOnly;
				}

				if (this.ProjectExist == false || this.ControllerExist == false)
					return verifyResult;

				this.VerifyParameter(this.PortNo, ref verifyResult);
				return verifyResult;
			}

			protected void VerifyParameter(int portNo, ref VerifyResult verifyResult)
			{
				int[] values = null;
				int ret = 0;
				verifyResult.ResultText = ExtraString.Match;
				// isMulti is true when there is more than one serial port or any Ethernet port at
				// all.
				bool isMulti = false;
				values = new int[32];
				int portIndex = 0;
				if (this.PlcParameterList.SerialComPorts.Length > 1 || this.PlcParameterList.EthernetComPorts.Length > 0)
					isMulti = true;
				McsComPort[] comPort;
				(int, string)[] attribute = null;
				// Turns the global port number into an index within its group; e.g. with 2 serial
				// ports, portNo 3 selects Ethernet port index 1. The controller read below still
				// gets the global number.
				if (this.PlcParameterList.SerialComPorts.Length > portNo)
				{
					comPort = this.PlcParameterList.SerialComPorts;
					attribute = this.PlcParameterList.SerialPortAttribute;
					portIndex = portNo;
				}
				else
				{
					comPort = this.PlcParameterList.EthernetComPorts;
					attribute = this.PlcParameterList.EthernetPortAttribute;
					portIndex = portNo - this.PlcParameterList.SerialComPorts.Length;
				}
				if (this.McsCommunicator.Connection == McsComStatus.CONNECTED)
				{
					ret = this.McsCommunicator.GetPlcComChannel(out values[0], isMulti, portNo);
					if (ret == 0)
					{
						// Each attribute pairs a slot in the 32-value read buffer with a setting
						// name on the project port. Unlike the other items, the loop keeps going
						// after a mismatch; the result is the same Mismatch.
						foreach ((int, string) item in attribute)
						{
							if (comPort[portIndex][item.Item2].GetValue() != values[item.Item1])
							{
								verifyResult.ResultText = ExtraString.Mismatch;
							}
						}
					}
					else
					{
						verifyResult.ResultText = string.Format(ExtraString.ComError, ret.ToString());
						return;
					}
				}
				else
				{
					verifyResult.ResultText = string.Format(ExtraString.Disconnected);
				}

			}
			public override string ToString()
			{
				return string.Format(ExtraString.Verifying, ProjectDataText ?? ControllerDataText);
			}
		}
		/// <summary>
		/// Compares one master table entry for one port, using the same serial-then-Ethernet
		/// numbering as the port item.
		/// </summary>
		public class MasterTableVerifyItem : IVerifyItem
		{
			public bool ProjectExist
			{
				get
				{
					if (ProjectDataText == null)
						return false;
					return true;
				}
			}
			public bool ControllerExist
			{
				get
				{
					if (ControllerDataText == null)
						return false;
					return true;
				}
			}
			public string ProjectDataText { get; set; }
			public string ControllerDataText { get; set; }
			public int PortNo { get; set; }
			public int TableNo { get; set; }
			public PlcParameterList PlcParameterList { get; set; }

			public McsCommunicator McsCommunicator;

			public MasterTableVerifyItem(PlcParameterList parameterList, McsCommunicator mcsCommunicator)
			{
				this.PlcParameterList = parameterList;
				this.McsCommunicator = mcsCommunicator;
			}

			public VerifyResult Verify(McsProject mcsProject, McsCommunicator mcsCommunicator)
			{
				VerifyResult verifyResult = new VerifyResult();
				verifyResult.ObjectType = ExtraString.MasterTableText;
				if (this.ProjectExist == true)
				{
					verifyResult.ProjectDataTitle = ProjectDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ControllerOnly;
				}

				if (this.ControllerExist == true)
				{
					verifyResult.ControllerDataTitle = ControllerDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ProjectOnly;
				}

				if (this.ProjectExist == false || this.ControllerExist == false)
					return verifyResult;

				this.VerifyParameter(this.PortNo, this.TableNo, ref verifyResult);
				return verifyResult;
			}

			protected void VerifyParameter(int portNo, int tableNo, ref VerifyResult verifyResult)
			{
				int ret = 0;
				verifyResult.ResultText = ExtraString.Match;
				bool isMulti = false;
				bool apply = false;
				bool isRead = false;
				int nodeAddr = 0;
				int length = 0;
				string remotePoint = string.Empty;
				string localPoint = string.Empty;
				if (this.PlcParameterList.SerialComPorts.Length > 1 || this.PlcParameterList.EthernetComPorts.Length > 0)
					isMulti = true;
				bool isEthernet = false;
				if (this.PlcParameterList.SerialComPorts.Length > portNo)
				{
					isEthernet = false;
				}
				else
				{
					isEthernet = true;
				}
				if (this.McsCommunicator.Connection == McsComStatus.CONNECTED)
				{
					int protocol = 0;
					int ethernetType = 0;
					int ip = 0;
					int port = 0;
					ret = this.McsCommunicator.GetPlcMasterTable2(tableNo, out isRead, out apply, out nodeAddr, out length, ref remotePoint, ref localPoint, portNo, isMulti, isEthernet, out protocol, out ip, out port, out ethernetType);
					if (ret == 0)
					{
						// Ethernet tables also compare IP address, port, type and protocol. Serial
						// tables compare only the common fields. The project's table list is found
						// by its port number, as PlcParameterList finds it: only ports with master
						// tables have a list.
						if (isEthernet == true)
						{
							// First throws InvalidOperationException when no Ethernet table list
							// has this port number, and that exception ends the whole pass.
							EthernetMasterTable table = this.PlcParameterList.EthernetMasterTables.First(x => x.PortNo == portNo)[tableNo] as EthernetMasterTable;
							if (table.Apply != apply || table.IsRead != isRead
								|| table.NodeAddr != nodeAddr || table.Length != length
								|| table.RemotePoint.Equals(remotePoint) == false || table.LocalPoint.Equals(localPoint) == false
								|| table.Ip != ip || table.Port != port || table.Type != ethernetType || table.Protocol != protocol)
							{
								verifyResult.ResultText = string.Format(ExtraString.Mismatch);
								return;
							}
						}
						else
						{
							// The serial list is found by the global portNo, the same number used
							// for the controller read.
							MasterTable table = this.PlcParameterList.SerialMasterTables.First(x => x.PortNo == portNo)[tableNo];
							if (table.Apply != apply || table.IsRead != isRead
								|| table.NodeAddr != nodeAddr || table.Length != length
								|| table.RemotePoint.Equals(remotePoint) == false || table.LocalPoint.Equals(localPoint) == false)
							{
								verifyResult.ResultText = string.Format(ExtraString.Mismatch);
								return;
							}
						}

					}
					else
					{
						verifyResult.ResultText = string.Format(ExtraString.ComError, ret.ToString());
						return;
					}
				}
				else
				{
					verifyResult.ResultText = string.Format(ExtraString.Disconnected);
				}

			}
			public override string ToString()
			{
				return string.Format(ExtraString.Verifying, ProjectDataText ?? ControllerDataText);
			}
		}

		/// <summary>
		/// Compares one of two PLC watchdog values, chosen by IsInt.
		/// </summary>
		public class WatchDogVerifyItem : IVerifyItem
		{
			public bool ProjectExist
			{
				get
				{
					if (ProjectDataText == null)
						return false;
					return true;
				}
			}
			public bool ControllerExist
			{
				get
				{
					if (ControllerDataText == null)
						return false;
					return true;
				}
			}
			public string ProjectDataText { get; set; }
			public string ControllerDataText { get; set; }
			public bool IsInt { get; set; }
			public PlcParameterList PlcParameterList { get; set; }

			public McsCommunicator McsCommunicator;

			public WatchDogVerifyItem(PlcParameterList parameterList, McsCommunicator mcsCommunicator)
			{
				this.PlcParameterList = parameterList;
				this.McsCommunicator = mcsCommunicator;
			}

			public VerifyResult Verify(McsProject mcsProject, McsCommunicator mcsCommunicator)
			{
				VerifyResult verifyResult = new VerifyResult();
				verifyResult.ObjectType = ExtraString.WatchDogText;
				if (this.ProjectExist == true)
				{
					verifyResult.ProjectDataTitle = ProjectDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ControllerOnly;
				}

				if (this.ControllerExist == true)
				{
					verifyResult.ControllerDataTitle = ControllerDataText;
				}
				else
				{
					verifyResult.ResultText = ExtraString.ProjectOnly;
				}

				if (this.ProjectExist == false || this.ControllerExist == false)
					return verifyResult;

				this.VerifyWatchDog(this.IsInt, verifyResult);
				return verifyResult;
			}

			protected void VerifyWatchDog(bool isInt, VerifyResult verifyResult)
			{
				int ret = 0;
				int[] values = new int[8];
				verifyResult.ResultText = ExtraString.Match;
				if (this.McsCommunicator.Connection == McsComStatus.CONNECTED)
				{
					// One read returns both watchdogs: slot 0 holds the Int value and slot 1 the
					// Scan value.
					ret = this.McsCommunicator.GetPlcWatchDog(out values[0]);
					if (ret == 0)
					{
						if (this.IsInt == true)
						{
							if (this.PlcParameterList.IntWatchDog != values[0])
							{
								verifyResult.ResultText = ExtraString.Mismatch;
								return;
							}
						}
						else
						{
							if (this.PlcParameterList.ScanWatchDog != values[1])
							{
								verifyResult.ResultText = ExtraString.Mismatch;
								return;
							}
						}
					}
					else
					{
						verifyResult.ResultText = string.Format(ExtraString.ComError, ret.ToString());
						return;
					}
				}
				else
				{
					verifyResult.ResultText = string.Format(ExtraString.Disconnected);
				}

			}
			public override string ToString()
			{
				return string.Format(ExtraString.Verifying, ProjectDataText ?? ControllerDataText);
			}
		}

		/// <summary>
		/// Contract that StartVerify relies on. Verify must return a result row, and it may throw,
		/// which aborts the pass.
		/// </summary>
		public interface IVerifyItem
		{
			bool ProjectExist { get; }
			bool ControllerExist { get; }
			/// <summary>
			/// Each implementation in this file returns a new row whose ObjectType is one of the
			/// keys ranked by VerifyResult.
			/// </summary>
			VerifyResult Verify(McsProject mcsProject, McsCommunicator mcsCommunicator);

		}
	}
}
