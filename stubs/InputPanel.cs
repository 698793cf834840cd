// Stand-in for the Pocket PC's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel).
// A desktop has a real keyboard, so this only keeps the Enabled flag that the forms set.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		private bool _enabled;

		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}
	}
}
