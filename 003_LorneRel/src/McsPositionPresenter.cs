using MelveNor;

namespace LorneRel
{
    /// <summary>
    /// Polls the command positions and keeps one display text per axis for a position view.
    /// </summary>
    public class McsPositionPresenter
    {
        protected McsCommunicator McsCommunicator;
        protected McsDataModel McsDataModel;
        protected IMcsPositionView PositionView;
        protected McsPositionViewModel[] Positions = new McsPositionViewModel[0];

        public McsPositionPresenter(McsCommunicator communicator, IMcsPositionView positionView)
        {
            McsCommunicator = communicator;
            McsDataModel = new McsDataModel(communicator);
            PositionView = positionView;
            PositionView.SetDataBinding();
        }

        /// <summary>
        /// Null when the axis has no value yet.
        /// </summary>
        public McsPositionViewModel this[int axis]
        {
            get
            {
                McsPositionViewModel[] positions = Positions;
                return axis >= 0 && axis < positions.Length ? positions[axis] : null;
            }
        }

        /// <summary>
        /// Builds the texts from the last positions read, then asks for new ones. The raw count is
        /// divided by 10^DispUnitPos and shown with that many decimals, e.g. 12345 gives "12.345".
        /// </summary>
        public void UpdateData()
        {
            if (McsCommunicator.Connection != McsComStatus.Connected)
                return;

            int[] positions = McsCommunicator.Positions;
            double divider = 1000;
            string format = "F3";
            if (McsCommunicator.DispUnitPos == 5)
            {
                divider = 100000;
                format = "F5";
            }
            else if (McsCommunicator.DispUnitPos == 4)
            {
                divider = 10000;
                format = "F4";
            }

            McsPositionViewModel[] texts = new McsPositionViewModel[positions.Length];
            for (int i = 0; i < positions.Length; i++)
            {
                texts[i] = new McsPositionViewModel { Position = (positions[i] / divider).ToString(format) };
            }
            Positions = texts;

            McsDataModel.UpdatePosition();
        }
    }
}
