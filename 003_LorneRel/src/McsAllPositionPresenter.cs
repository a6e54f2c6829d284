/*
 * Turns the controller's raw per-axis integer arrays into scaled grid rows. A caller calls
 * Communiate to request every position, error and velocity through McsDataModel, then Update to
 * copy what McsCommunicator now holds into the BindingList that the view is bound to. The two
 * combo selections, set through SetVelocityUnit and SetErrorPositionType, are passed to those
 * requests and also choose the arrays and dividers that Update uses. Both steps do nothing while
 * the controller is not connected.
 */
using System;
using System.ComponentModel;
using MelveNor;

namespace LorneRel
{
    /// <summary>
    /// Polls every position kind, the following error in the chosen type and the velocities in the
    /// chosen unit, and keeps one grid row per enabled axis.
    /// </summary>
    public class McsAllPositionPresenter
    {
        /// <summary>
        /// One grid row. The property names are the designer's DataPropertyNames; the values are
        /// already scaled to display units.
        /// </summary>
        public class McsAllPositionItem
        {
            /// <summary>
            /// Set only when Update rebuilds the rows; the numeric properties are overwritten on
            /// every Update.
            /// </summary>
            public string Axis { get; set; }
            public double CmdPosition { get; set; }
            public double MacPosition { get; set; }
            public double AuxPosition { get; set; }
            public double RemPosition { get; set; }
            public double ErrorPosition { get; set; }
            public double MaxErrPosition { get; set; }
            public double AvgErrPosition { get; set; }
            public double CmdVelocity { get; set; }
            public double EncVelocity { get; set; }
        }

        /// <summary>
        /// Combo texts in ApiVelocityUnit order (MmPerMin, Rpm, MmPerSec, Pps).
        /// </summary>
        protected readonly string[] VelocityUnitTexts = { "mm/min", "rpm", "mm/sec", "kpps" };

        /// <summary>
        /// Combo texts in McsErrorPositionType order (ErrorDistance, ErrorPulse, EncoderPosition,
        /// EncoderPulse).
        /// </summary>
        protected readonly string[] ErrorPositionTypeTexts =
            { ExtraString.ErrPosition, ExtraString.ErrorPulse, ExtraString.EncoderPosition, ExtraString.EncoderPulse };

        protected IMcsAllPositionView AllPositionView;
        protected McsDataModel McsDataModel;
        /// <summary>
        /// The same list stays bound to the view; Update clears and refills it only when the
        /// enabled axis count changes.
        /// </summary>
        protected BindingList<McsAllPositionItem> Items = new BindingList<McsAllPositionItem>();
        /// <summary>
        /// Cast to int, these defaults index the text arrays, so the enum order must match
        /// VelocityUnitTexts and ErrorPositionTypeTexts.
        /// </summary>
        protected ApiVelocityUnit VelocityUnit = ApiVelocityUnit.MmPerMin;
        protected McsErrorPositionType ErrorPositionType = McsErrorPositionType.ErrorDistance;

        public McsCommunicator McsCommunicator { get; protected set; }

        public McsAllPositionPresenter(McsCommunicator communicator, IMcsAllPositionView allPositionView)
        {
            McsCommunicator = communicator;
            McsDataModel = new McsDataModel(communicator);
            AllPositionView = allPositionView;

            // Each combo gets its item list before its selected text, and the grid is bound to the
            // still-empty list that the first connected Update fills.
            AllPositionView.SetVelocityUnitComboboxItem(VelocityUnitTexts);
            AllPositionView.SetVelocityUnitComboboxText(VelocityUnitTexts[(int)VelocityUnit]);
            AllPositionView.SetErrorPositionTypeComboboxItem(ErrorPositionTypeTexts);
            AllPositionView.SetErrorPositionTypeComboboxText(ErrorPositionTypeTexts[(int)ErrorPositionType]);
            AllPositionView.SetDataBinding(Items);
        }

        /// <summary>
        /// Maps a combo text back to the enum by its array index, e.g. "rpm" is index 1, giving
        /// Rpm. Unknown text throws and leaves the unit unchanged.
        /// </summary>
        public void SetVelocityUnit(string unitText)
        {
            int index = Array.IndexOf(VelocityUnitTexts, unitText);
            if (index < 0)
                throw new Exception(ExtraString.InvalidVelocityUnit);

            VelocityUnit = (ApiVelocityUnit)index;
        }

        /// <summary>
        /// Same index mapping as SetVelocityUnit; for example, the third text (index 2) gives
        /// EncoderPosition.
        /// </summary>
        public void SetErrorPositionType(string typeText)
        {
            int index = Array.IndexOf(ErrorPositionTypeTexts, typeText);
            if (index < 0)
                throw new Exception(ExtraString.InvalidErrorPositionType);

            ErrorPositionType = (McsErrorPositionType)index;
        }

        /// <summary>
        /// Asks the controller for every value the grid shows.
        /// </summary>
        public void Communiate()
        {
            // Without a connection nothing is requested, and Update also returns early, so the
            // rows keep their last values.
            if (McsCommunicator.Connection != McsComStatus.Connected)
                return;

            McsDataModel.UpdatePosition();
            McsDataModel.UpdateMacPosition();
            McsDataModel.UpdateAuxPosition();
            McsDataModel.UpdateDistancePosition();
            // The model receives the current selections, so a changed type or unit takes effect at
            // the next Communiate.
            McsDataModel.UpdateEncoderPosition(ErrorPositionType);
            McsDataModel.UpdateMaxMoveError();
            McsDataModel.UpdateAvgMoveError();
            McsDataModel.UpdateCommandVelocity(VelocityUnit);
            McsDataModel.UpdateEncoderVelocity(VelocityUnit);
        }

        /// <summary>
        /// Refreshes the rows from the last values read. Positions (and the error as distance or
        /// encoder position) are divided by 10^DispUnitPos, velocities by 10^DispUnitVel except in
        /// kpps; pulses are shown as they are.
        /// </summary>
        public void Update()
        {
            if (McsCommunicator.Connection != McsComStatus.Connected)
                return;

            // Rows are rebuilt only when the count differs; for example, going from 4 to 6 axes
            // clears the list and adds 6 rows named AxisName[0] to AxisName[5].
            int axisCount = McsCommunicator.EnabledAxisCount;
            if (Items.Count != axisCount)
            {
                Items.Clear();
                for (int i = 0; i < axisCount; i++)
                {
                    Items.Add(new McsAllPositionItem { Axis = McsCommunicator.AxisName[i] });
                }
            }

            // For example, with DispUnitPos 3 the divider is 1000, so a raw 12345 shows as 12.345.
            // In Pps the velocity is not divided.
            double posDivider = Math.Pow(10, McsCommunicator.DispUnitPos);
            double velDivider = VelocityUnit == ApiVelocityUnit.Pps ? 1 : Math.Pow(10, McsCommunicator.DispUnitVel);
            // Pulse error types use a divider of 1, so 250 pulses show as 250.
            double errDivider = ErrorPositionType == McsErrorPositionType.ErrorDistance
                || ErrorPositionType == McsErrorPositionType.EncoderPosition ? posDivider : 1;

            int[] positions = McsCommunicator.Positions;
            int[] macPositions = McsCommunicator.MachinePositions;
            int[] auxPositions = McsCommunicator.AuxPositions;
            int[] remPositions = McsCommunicator.DistancePositions;
            int[] errors = GetErrorPositions();
            int[] maxErrors = McsCommunicator.MaxMoveErrorValue;
            int[] avgErrors = McsCommunicator.AvgMoveErrorValue;
            int[] cmdVelocities = GetCommandVelocities();
            int[] encVelocities = GetEncoderVelocities();

            // The bound is the smaller of the row count and the Positions length. The other arrays
            // use the same index without their own check, so each must be at least that long.
            for (int i = 0; i < Items.Count && i < positions.Length; i++)
            {
                McsAllPositionItem item = Items[i];
                item.CmdPosition = positions[i] / posDivider;
                item.MacPosition = macPositions[i] / posDivider;
                item.AuxPosition = auxPositions[i] / posDivider;
                item.RemPosition = remPositions[i] / posDivider;
                item.ErrorPosition = errors[i] / errDivider;
                item.MaxErrPosition = maxErrors[i] / posDivider;
                item.AvgErrPosition = avgErrors[i] / posDivider;
                item.CmdVelocity = cmdVelocities[i] / velDivider;
                item.EncVelocity = encVelocities[i] / velDivider;
                // The item raises no change events of its own; ResetItem tells the bound grid to
                // redraw row i.
                Items.ResetItem(i);
            }
        }

        /// <summary>
        /// ErrorDistance, and any value not listed, falls to the default branch.
        /// </summary>
        protected int[] GetErrorPositions()
        {
            switch (ErrorPositionType)
            {
                case McsErrorPositionType.ErrorPulse: return McsCommunicator.ErrorPulse;
                case McsErrorPositionType.EncoderPosition: return McsCommunicator.EncoderPositions;
                case McsErrorPositionType.EncoderPulse: return McsCommunicator.EncoderPulse;
                default: return McsCommunicator.ErrorDistance;
            }
        }

        /// <summary>
        /// Pps maps to the kpps array, matching the "kpps" combo text; MmPerMin goes to the default
        /// branch.
        /// </summary>
        protected int[] GetCommandVelocities()
        {
            switch (VelocityUnit)
            {
                case ApiVelocityUnit.Rpm: return McsCommunicator.CommandVelocityRpm;
                case ApiVelocityUnit.MmPerSec: return McsCommunicator.CommandVelocityMmPersec;
                case ApiVelocityUnit.Pps: return McsCommunicator.CommandVelocityKpps;
                default: return McsCommunicator.CommandVelocityMmPermin;
            }
        }

        /// <summary>
        /// Uses the same unit-to-array mapping as GetCommandVelocities, with the encoder arrays in
        /// place of the command ones.
        /// </summary>
        protected int[] GetEncoderVelocities()
        {
            switch (VelocityUnit)
            {
                case ApiVelocityUnit.Rpm: return McsCommunicator.EncoderVelocityRpm;
                case ApiVelocityUnit.MmPerSec: return McsCommunicator.EncoderVelocityMmPersec;
                case ApiVelocityUnit.Pps: return McsCommunicator.EncoderVelocityKpps;
                default: return McsCommunicator.EncoderVelocityMmPermin;
            }
        }
    }
}
