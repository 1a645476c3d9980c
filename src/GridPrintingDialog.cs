using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	/// <summary>
	/// The print dialog of the grid (a CDialog): it lets the user pick the printer and the pages of
	/// the given printer settings. Its dialog here is the Windows Forms PrintDialog.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 56)]
	internal unsafe struct GridPrintingDialog
	{
		[FieldOffset(0)] public CDialog CDialog;

		public static GridPrintingDialog* Create(CWnd* pParentWnd, PrinterSettings settings)
		{
			GridPrintingDialog* dlg = (GridPrintingDialog*)Marshal.AllocHGlobal(sizeof(GridPrintingDialog));
			*dlg = default(GridPrintingDialog);
			dlg->CDialog.m_pParentWnd = pParentWnd;
			dlg->CDialog.m_hDialog = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new System.Windows.Forms.PrintDialog { PrinterSettings = settings }));
			return dlg;
		}

		public static void Free(GridPrintingDialog* dlg)
		{
			GCHandle h = GCHandle.FromIntPtr((IntPtr)dlg->CDialog.m_hDialog);
			((IDisposable)h.Target).Dispose();
			h.Free();
			Marshal.FreeHGlobal((IntPtr)dlg);
		}
	}
}
