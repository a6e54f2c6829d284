/*
 * Raises the Windows multimedia timer resolution with timeBeginPeriod when constructed and
 * restores it with timeEndPeriod on Dispose or finalization. IsChanged records whether the begin
 * call succeeded.
 */
using MelveNor;
using System;
using System.Windows.Forms;

namespace LorneRel
{
	public class TimerResolution : IDisposable
	{
		public bool isDisposed { get; private set; }
		private uint _resolution = 1;
		protected bool IsChanged;
		public enum TimerError
		{
			NoError = 0,
			NoCanDo = 97
		}
		public TimerResolution(uint resolution)
		{
			uint result = WinApi.timeBeginPeriod(resolution);
			if (result != (uint)TimerError.NoError)
			{
				Logger.WriteLog(nameof(TimerResolution), "Failed to set timer resolution", (uint)LogLevel.WARNING);
				return;
			}

			this.IsChanged = true;
			_resolution = resolution;
		}
		~TimerResolution()
		{
			if (!isDisposed)
			{
				uint result = WinApi.timeEndPeriod(_resolution);
				if (result != (uint)TimerError.NoError)
				{
					return;
				}
				IsChanged = false;
			}
		}
		/// <summary>
		/// The end call runs only if the begin call succeeded. isDisposed is set either way, and
		/// the finalizer checks it so it does not end the period a second time.
		/// </summary>
		public void Dispose()
		{
			if (IsChanged)
            {
				uint result = WinApi.timeEndPeriod(_resolution);
				if (result == (uint)TimerError.NoError)
                {
					this.IsChanged = false;
                }
			}

			isDisposed = true;
		}
	}
}
