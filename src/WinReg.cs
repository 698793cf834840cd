using Microsoft.Win32;

namespace IdenityLock
{
	/// <summary>
	/// Program settings in the registry under HKEY_CURRENT_USER, each read by key and value name.
	/// GetValue answers whether the value exists and leaves the type's default (0, null) when not.
	/// </summary>
	public class WinReg
	{
		public bool GetValue(string keyName, string valueName, ref int value)
		{
			object o = Read(keyName, valueName);
			value = (o == null) ? 0 : (int)o;
			return o != null;
		}

		public bool GetValue(string keyName, string valueName, ref string value)
		{
			object o = Read(keyName, valueName);
			value = (o == null) ? null : o.ToString();
			return o != null;
		}

		public void SetValue(string keyName, string valueName, object value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
			{
				key.SetValue(valueName, value);
			}
		}

		/// <summary>
		/// The device owner's name, which the device keeps under ControlPanel\Owner; empty when
		/// none is set.
		/// </summary>
		public static string GetOwnerName()
		{
			object o = Read("ControlPanel\\Owner", "Owner");
			return (o == null) ? "" : o.ToString();
		}

		public static string PocketUserValue()
		{
			return GetOwnerName();
		}

		private static object Read(string keyName, string valueName)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName))
			{
				return (key == null) ? null : key.GetValue(valueName);
			}
		}
	}
}
