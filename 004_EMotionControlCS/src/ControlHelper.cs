using System;
using System.Reflection;
using System.Windows.Forms;

namespace EMotionControlCS
{
    /// <summary>
    /// Control Method
    /// </summary>
    public static class ControlHelper
    {
        /// <summary>
        /// Set the double buffer
        /// </summary>
        /// <param name="contorl">Target control</param>
        /// <param name="setting">Double buffer setting</param>
        public static void SetDoubleBuffered(this Control contorl, bool setting)
        {
            // DoubleBuffered is protected on Control, so it can only be set from outside through
            // non-public instance reflection.
            PropertyInfo dbProperty = contorl.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            dbProperty.SetValue(contorl, setting, null);
        }
    }
}
