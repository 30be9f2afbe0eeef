using System.Runtime.InteropServices;
using Xunit;

namespace Mivanix.Sysctl.Tests
{
	/// <summary>
	/// The device's identity, read from the SYSCTL_* variables by the stand-in
	/// </summary>
	public class SystemInfoTests
	{
		/// <summary>
		/// Sets a variable that native getenv sees
		/// </summary>
		[DllImport("libc")]
		private static extern int setenv(string name, string value, int overwrite);

		/// <summary>
		/// Removes a variable that native getenv sees
		/// </summary>
		[DllImport("libc")]
		private static extern int unsetenv(string name);

		/// <summary>
		/// Job 11: the four strings come back as the device gives them
		/// </summary>
		[Fact]
		public void IdentityReadsAsTheDeviceGivesIt()
		{
			setenv("SYSCTL_MODEL_NAME", "HT-1 Ω", 1);
			setenv("SYSCTL_SERIAL_NUMBER", "SN0042", 1);
			setenv("SYSCTL_CONFIG_NUMBER", "CFG-7", 1);
			setenv("SYSCTL_LIBRARY_VERSION", "2.10", 1);
			SystemInfo info = new SystemInfo();
			Assert.Equal("HT-1 Ω", info.ModelName);
			Assert.Equal("SN0042", info.SerialNumber);
			Assert.Equal("CFG-7", info.ConfigNumber);
			Assert.Equal("2.10", info.LibraryVersion);
		}

		/// <summary>
		/// A model name the device does not give reads ""
		/// </summary>
		[Fact]
		public void MissingModelNameReadsEmpty()
		{
			unsetenv("SYSCTL_MODEL_NAME");
			Assert.Equal("", new SystemInfo().ModelName);
		}
	}
}
