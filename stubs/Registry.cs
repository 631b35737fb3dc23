// Stand-in for the device's registry library, reading through Mono's registry.
using Microsoft.Win32;

namespace Registry
{
	public class Registry
	{
		RegistryKey root = Microsoft.Win32.Registry.LocalMachine;

		/// <summary>0x80000000 and up name the root keys, as in the Windows API.</summary>
		public void RootKey(uint key)
		{
			switch (key)
			{
				case 0x80000000u: root = Microsoft.Win32.Registry.ClassesRoot; break;
				case 0x80000001u: root = Microsoft.Win32.Registry.CurrentUser; break;
				case 0x80000003u: root = Microsoft.Win32.Registry.Users; break;
				default: root = Microsoft.Win32.Registry.LocalMachine; break;
			}
		}

		public object GetValue(string path, string name)
		{
			using (RegistryKey key = root.OpenSubKey(path))
				return key == null ? null : key.GetValue(name);
		}
	}
}
