using System;
using System.Runtime.InteropServices;

/// <summary>
/// The application object of the grid library (a CWinApp); Module's InitAppInstance and
/// TermAppInstance set the process up and down through it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct COGCtrlApp
{
	private static COGCtrlApp* theApp;

	/// <summary>Sets the library up once for the process; it is set down when the process ends.</summary>
	public static void InitInstance()
	{
		if (theApp != null)
			return;
		theApp = (COGCtrlApp*)Marshal.AllocHGlobal(sizeof(COGCtrlApp));
		*theApp = default(COGCtrlApp);
		Module.__clrcall_old_InitExtensionDllInstance(theApp);
		Module.__clrcall_old_InitAppInstance(theApp);
		AppDomain.CurrentDomain.ProcessExit += delegate { Module.__clrcall_old_TermAppInstance(theApp); };
	}
}
