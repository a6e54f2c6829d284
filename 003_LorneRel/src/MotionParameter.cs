namespace LorneRel
{
    /// <summary>
    /// Motion sizes shared by the windows.
    /// </summary>
    public static class MotionParameter
    {
        /// <summary>
        /// The largest axis (motor) count of a controller.
        /// </summary>
        public const int nMotorNum = 32;
    }
}
