namespace IdenityLock
{
	/// <summary>
	/// The forms' idle timer. Every handler restarts the idle countdown by setting Interval, so
	/// setting it starts the countdown over, even when the value is the same (a plain Timer
	/// here keeps counting).
	/// </summary>
	public class IdleTimer : System.Windows.Forms.Timer
	{
		public new int Interval
		{
			get { return base.Interval; }
			set
			{
				base.Interval = value;
				if (Enabled)
				{
					Stop();
					Start();
				}
			}
		}
	}
}
