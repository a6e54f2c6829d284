using MelveNor;

namespace LorneRel
{
    /// <summary>
    /// What the control panel keeps while it is closed and reopened: the step, MPG and MDI inputs
    /// and the last operation mode. The per-axis arrays are indexed by axis row.
    /// </summary>
    public class McsControlPanelStatus
    {
        public McsOperationMode OperationMode { get; set; } = McsOperationMode.NULL;
        public string StepDistance { get; set; } = string.Empty;
        public bool[] StepPositive { get; } = new bool[MotionParameter.nMotorNum];
        public bool[] StepNegative { get; } = new bool[MotionParameter.nMotorNum];
        public bool[] Mpg { get; } = new bool[MotionParameter.nMotorNum];
        public int MpgRatio { get; set; } = 1;
        public string MdiProgram { get; set; } = string.Empty;

        public void ClearMpg()
        {
            for (int i = 0; i < Mpg.Length; i++)
            {
                Mpg[i] = false;
            }
        }
    }
}
