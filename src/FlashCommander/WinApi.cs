using System;
using System.Runtime.InteropServices;

namespace FlashCommander
{
	/// <summary>
	/// kernel32's GetSystemInfo, read by HashGenerator for the CPU part of the computer ID.
	/// </summary>
	static class WinApi
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct SYSTEM_INFO
		{
			public ushort wProcessorArchitecture;
			public ushort wReserved;
			public uint dwPageSize;
			public IntPtr lpMinimumApplicationAddress;
			public IntPtr lpMaximumApplicationAddress;
			public UIntPtr dwActiveProcessorMask;
			public uint dwNumberOfProcessors;
			public uint dwProcessorType;
			public uint dwAllocationGranularity;
			public ushort dwProcessorLevel;
			public ushort dwProcessorRevision;
		}
		
		[DllImport("kernel32.dll")]
		public static extern void GetSystemInfo(ref SYSTEM_INFO lpSystemInfo);
	}
}
