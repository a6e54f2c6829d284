/*
 * Plots one kind of axis position read from McsCommunicator as an X/Y trace of two chosen axes on
 * an IMcsTrackGraphView. Construction fills the position-type map and the view's combo boxes.
 * InitGraph parses the user's text, checks the ranges and resets the view, and StartGraph and
 * StopGraph switch IsRunning. EnqueueComItem asks McsDataModel to request the selected kind of
 * position. UpdateGui adds a point only when the pair has changed, and keeps a bounded history in
 * PositionList that RefreshGraph redraws. UpdatePositionText shows the two current values scaled
 * to the display unit.
 */
using MelveNor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorneRel
{
    /// <summary>
    /// Presenter between each View and MCS library.
    /// </summary>
    public class McsPositionTrackGraphPresenter
    {
        #region Constant fields

        /// <summary>
        /// Only Abs, Mac, Aux and Err are registered in PositionTypes, so InitGraph can select only
        /// those, and GetPositionData returns null for the other values.
        /// </summary>
        public enum McsPositionType
        {
            Abs, Mac, Aux, Rem, Err, MaxErr, AvgErr, CmdVel, EncVel
        }

        #endregion

        #region Private member variables

        /// <summary>
        /// Set by InitGraph and left at Abs, the first enum value, until then. It selects the array
        /// GetPositionData reads and the request EnqueueComItem sends.
        /// </summary>
        private McsPositionType GraphPositionType;

        #endregion

        #region Private properties

        #endregion

        #region Protected member variables

        protected McsCommunicator McsCommunicator;

		protected McsDataModel McsDataModel;

		public IMcsTrackGraphView TrackGraphView;

		#endregion

		#region Protected Properties

		#endregion

		#region Public fields

		/// <summary>
		/// Read from the communicator on every access rather than cached.
		/// </summary>
		public int AxisCount
		{
			get
			{
				return this.McsCommunicator.MaxAxisCount;
			}
		}

        #endregion

        #region Public properties

        /// <summary>
        /// Axis1 and Axis2 are indexes into the position array. They default to 0 and 1, so the
        /// first two axes are used until InitGraph parses the user's choice.
        /// </summary>
        public int Axis1;

		public int Axis2 = 1;

		public int Axis1Max;

		public int Axis2Max;

		public int Axis1Min;

		public int Axis2Min;

		#endregion

		#region Protected fields

		protected Dictionary<string, McsPositionType> PositionTypes = new Dictionary<string, McsPositionType>();

        protected int MaxListPositionCount = 1000;

		/// <summary>
		/// Each axis range must span at least this many units; with Min 0, Max must be 50 or more.
		/// </summary>
		protected readonly int MinimumInterval = 50;

		/// <summary>
		/// Points as (axis1, axis2) pairs in arrival order, oldest first.
		/// </summary>
		protected LinkedList<(int, int)> PositionList = new LinkedList<(int, int)>();
		
		protected int PrevX;

		protected int PrevY;

		/// <summary>
		/// Gates UpdateGui and is changed only by StartGraph and StopGraph.
		/// </summary>
		protected bool IsRunning;

		#endregion

		#region Constructors

		/// <summary>
		/// The data model wraps the same communicator. InitPositionTypes must run before InitView,
		/// because InitView lists the map's keys in the position combo.
		/// </summary>
		public McsPositionTrackGraphPresenter(McsCommunicator communicator, IMcsTrackGraphView trackGraphView)
        {
            this.McsCommunicator = communicator;
			this.McsDataModel = new McsDataModel(this.McsCommunicator);

			this.TrackGraphView = trackGraphView;

            this.InitPositionTypes();
			this.InitView();
		}

		#endregion

		#region Public methods

		/// <summary>
		/// The keys are the texts shown in the combo and passed back to InitGraph. Assigning
		/// through the indexer means a repeated call overwrites the entries instead of throwing.
		/// </summary>
		public void InitPositionTypes()
        {
            this.PositionTypes[ExtraString.AbsPosition] = McsPositionType.Abs;
            this.PositionTypes[ExtraString.MacPosition] = McsPositionType.Mac;
            this.PositionTypes[ExtraString.AuxPosition] = McsPositionType.Aux;
            this.PositionTypes[ExtraString.ErrorPosition] = McsPositionType.Err;
        }
		public void InitView()
		{
			// Axis items are "0" up to AxisCount-1; four axes give "0","1","2","3". The selected
			// text therefore parses straight into an array index.
			string[] axisItem = new string[this.AxisCount];
			
			for (int i = 0; i < this.AxisCount; ++i)
			{
				axisItem[i] = i.ToString();
			}

			this.TrackGraphView.InitComboAxisItems(axisItem);
			this.TrackGraphView.InitComboPositionItems(this.PositionTypes.Keys.ToArray());
		}

		/// <summary>
		/// Steps run in order: type lookup, then each field is parsed, where the first bad text
		/// throws with that field's name. Fields already parsed keep their new values if a later
		/// one fails. The range checks run last; with Axis1Min 100 and Axis1Max 120, the check 120
		/// &lt; 150 throws.
		/// </summary>
		public void InitGraph(string positionType, string axis1, string axis2, string axis1Max, string axis2Max, string axis1Min, string axis2Min)
		{
			if (this.PositionTypes.ContainsKey(positionType) == false)
			{
				throw new Exception(string.Format(ExtraString.InvalidInputItem, "Positon Type", positionType));
			}
			this.GraphPositionType = this.PositionTypes[positionType];
			this.SetGraphProperty(axis1, out this.Axis1, "Axis1 Axis");
			this.SetGraphProperty(axis2, out this.Axis2, "Axis2 Axis");
			this.SetGraphProperty(axis1Max, out this.Axis1Max, "Axis1 Max");
			this.SetGraphProperty(axis2Max, out this.Axis2Max, "Axis2 Max");
			this.SetGraphProperty(axis1Min, out this.Axis1Min, "Axis1 Min");
			this.SetGraphProperty(axis2Min, out this.Axis2Min, "Axis2 Min");

			// Read before the range checks; the values at Axis1 and Axis2 become the trace's
			// starting point in the view.
			int[] positions = this.GetPositionData();
			if (this.Axis1Max < this.Axis1Min + this.MinimumInterval)
			{
                throw new Exception(ExtraString.MaxValueLargerThanX);
            }
			
			if (this.Axis2Max < this.Axis2Min + this.MinimumInterval)
            {
                throw new Exception(ExtraString.MaxValueLargerThanX);
            }

			// Cleared so that a later RefreshGraph does not redraw the trace from before this
			// reset.
			this.PositionList.Clear();
			this.TrackGraphView.InitGraph(this.Axis1Max, this.Axis2Max, this.Axis1Min, this.Axis2Min, positions[this.Axis1], positions[this.Axis2]);
		}

		/// <summary>
		/// Returns the communicator's array for the selected kind as is, or null for a type without
		/// a case.
		/// </summary>
		public int[] GetPositionData()
        {
			int[] positions = null;
			switch (this.GraphPositionType)
            {
				case McsPositionType.Abs:
					positions = this.McsCommunicator.Positions;
					break;
				case McsPositionType.Mac:
					positions = this.McsCommunicator.MachinePositions;
					break;
				case McsPositionType.Aux:
					positions = this.McsCommunicator.AuxPositions;
					break;
				case McsPositionType.Err:
					positions = this.McsCommunicator.ErrorDistance;
					break;
			}

			return positions;
        }

        /// <summary>
        /// Copies the history into two parallel arrays, oldest first; [(1,2),(3,4)] gives x [1,3]
        /// and y [2,4].
        /// </summary>
        public void RefreshGraph()
        {
			int[] xPosArray = new int[this.PositionList.Count];
			int[] yPosArray = new int[this.PositionList.Count];
			int i = 0;

			foreach ((int x, int y) item in this.PositionList)
			{
				int x = item.x;
				int y = item.y;
				xPosArray[i] = x;
				yPosArray[i] = y;
				++i;
			}
			
			this.TrackGraphView.SetGraph(this.PositionList.Count, xPosArray, yPosArray);
		}

		private int changedPointCount;

		public void StartGraph()
		{
			// When not connected this throws and IsRunning keeps its previous value.
			if (this.McsCommunicator.Connection != McsComStatus.CONNECTED)
            {
                throw new Exception(ExtraString.NotConnected);
            }

			this.IsRunning = true;
		}

		public void StopGraph()
		{
			if (this.McsCommunicator.Connection != McsComStatus.CONNECTED)
			{
				throw new Exception(ExtraString.NotConnected);
			}

			this.IsRunning = false;
		}

		/// <summary>
		/// Suggests a square view without storing anything: the inputs are parsed only to validate
		/// them, X is widened to the minimum interval, and Y gets the same span from yMin. With
		/// xMin 0, xMax 30 and yMin 10, xMax becomes 50 and yMax 60. The typed yMax is discarded
		/// and only the view's text fields change.
		/// </summary>
		public void OptimizeValue(string axis1Max, string axis2Max, string axis1Min, string axis2Min)
		{
			int xMax = 0;
			int yMax = 0;
			int xMin = 0;
			int yMin = 0;
			int yRange = 0;

			this.SetGraphProperty(axis1Max, out xMax, "Axis1 Max");
			this.SetGraphProperty(axis2Max, out yMax, "Axis2 Max");
			this.SetGraphProperty(axis1Min, out xMin, "Axis1 Min");
			this.SetGraphProperty(axis2Min, out yMin, "Axis2 Min");

			if (xMax < xMin + this.MinimumInterval)
			{
				xMax = xMin + this.MinimumInterval;
			}

			yRange = xMax - xMin;
			yMax = yMin + yRange;
			this.TrackGraphView.SetRangeText(xMax, yMax, xMin, yMin);
		}

		/// <summary>
		/// Restarts the trace at the current position using the axes and ranges from the last
		/// InitGraph.
		/// </summary>
		public void ClearGraph()
		{
			int[] positions = this.GetPositionData();
			this.PositionList.Clear();
			this.TrackGraphView.InitGraph(this.Axis1Max, this.Axis2Max, this.Axis1Min, this.Axis2Min, positions[this.Axis1], positions[this.Axis2]);
		}

		/// <summary>
		/// Returns silently when disconnected or stopped. The bounds check keeps Axis1 and Axis2
		/// inside the array.
		/// </summary>
		public void UpdateGui()
		{
			if (this.McsCommunicator.Connection != McsComStatus.CONNECTED)
			{
				return;
			}

			int[] positions = this.GetPositionData();
			if (this.IsRunning == false)
			{
				return;
			}
			
			if (positions != null && positions.Length > this.Axis1 && positions.Length > this.Axis2)
			{
				if (this.PositionList.Count > 0)
				{
					// 큐의 항목과 새로 읽은 항목이 다를 경우 그래프를 출력
					var lastPosition = this.PositionList.Last();
					(int x, int y) newPosition = (positions[this.Axis1], positions[this.Axis2]);
					// A stationary pair adds nothing, so the history holds only changes. The view
					// is given the point before the list records it.
					if (lastPosition.Item1 != newPosition.x || lastPosition.Item2 != newPosition.y)
					{
						this.TrackGraphView.AddPoint(newPosition.x, newPosition.y);
						this.InsertGraphPosition(newPosition.x, newPosition.y);

						++this.changedPointCount;
					}
				}
				else
				{
					// With an empty history the first reading is always plotted.
					this.TrackGraphView.AddPoint(positions[this.Axis1], positions[this.Axis2]);
					this.InsertGraphPosition(positions[this.Axis1], positions[this.Axis2]);
				}
			}
        }

        /// <summary>
        /// DispUnitPos 5 divides by 100000 and shows 5 decimals, 4 divides by 10000 and shows 4,
        /// and any other value divides by 1000 and shows 3. A raw value of 123456 with DispUnitPos
        /// 4 shows as 12.3456.
        /// </summary>
        public void UpdatePositionText()
        {
			if (this.McsCommunicator.Connection != McsComStatus.CONNECTED)
            {
                return;
            }

            int[] positions;
            positions = this.GetPositionData();

            double x, y, divisor = 1000;

            // change decimal point position to display
            if (this.McsCommunicator.DispUnitPos == 5)
            {
                divisor = 100000;
            }
            else if (this.McsCommunicator.DispUnitPos == 4)
            {
                divisor = 10000;
            }

            x = positions[this.Axis1] / divisor;
            y = positions[this.Axis2] / divisor;

			// update gui
			if (this.McsCommunicator.DispUnitPos == 5)
			{
				TrackGraphView.UpdatePositionText(x.ToString("F5"), y.ToString("F5"));
			}
			else if (this.McsCommunicator.DispUnitPos == 4)
			{
				TrackGraphView.UpdatePositionText(x.ToString("F4"), y.ToString("F4"));
			}
			else
			{
				TrackGraphView.UpdatePositionText(x.ToString("F3"), y.ToString("F3"));
			}

        }
		#endregion

		#region Protected methods

		/// <summary>
		/// Parses with int.TryParse. Text such as "12.5", an empty string or null fails and throws
		/// an exception that names the item and quotes the text.
		/// </summary>
		protected void SetGraphProperty(string text, out int data, string itemName)
        {
            int maxPosition = 0;
            string errorMessage = string.Empty;
            if (int.TryParse(text, out maxPosition))
            {
                data = maxPosition;
                return;
            }

            throw new Exception(string.Format(ExtraString.InvalidInputItem, itemName, text));
        }

        /// <summary>
        /// The oldest pair is dropped only while Count exceeds 1000, and the removal comes before
        /// the add, so the list settles at 1001 entries: 1001 drops to 1000, then grows back to
        /// 1001.
        /// </summary>
        protected void InsertGraphPosition(int axis1, int axis2)
        {
			if (this.PositionList.Count > 1000)
			{
				this.PositionList.RemoveFirst();
			}

			this.PositionList.AddLast((axis1, axis2));
        }

        /// <summary>
        /// Requests only the selected kind of data. Err asks for the ErrorDistance encoder data,
        /// which matches the ErrorDistance array GetPositionData reads. Rem and the unlisted types
        /// send no request.
        /// </summary>
        public void EnqueueComItem()
        {
            switch (this.GraphPositionType)
            {
                case McsPositionType.Abs:
                    this.McsDataModel.UpdatePosition();
                    break;
                case McsPositionType.Mac:
                    this.McsDataModel.UpdateMacPosition();
                    break;
                case McsPositionType.Aux:
                    this.McsDataModel.UpdateAuxPosition();
                    break;
                case McsPositionType.Err:
                    this.McsDataModel.UpdateEncoderPosition(McsErrorPositionType.ErrorDistance);
                    break;
                case McsPositionType.Rem:
                default:
                    break;
            }
        }
		#endregion
	}
}
