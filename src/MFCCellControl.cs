using System;
using System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	/// <summary>
	/// The native peer of a CellControl: a CGXStatic/CGXControl at +0, the GCHandle of the managed
	/// CellControl at +48 (an int, like the grid's handle at MFCGridControl+1872) and a flag at +52.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 56)]
	internal unsafe struct MFCCellControl
	{
		[FieldOffset(0)] public CGXControl CGXControl;
		[FieldOffset(48)] public int hCellControl;
		[FieldOffset(52)] public sbyte bFlag;

		public static void* Alloc()
		{
			IntPtr p = Marshal.AllocHGlobal(sizeof(MFCCellControl));
			*(MFCCellControl*) p = default(MFCCellControl);
			return (void*) p;
		}

		/// <summary>Builds the peer in place: its control base serves the grid of the CellControl.</summary>
		public static MFCCellControl* ctor(MFCCellControl* p, CellControl control)
		{
			p->CGXControl.m_pGrid = &control.Grid.MFCGrid->CGXGridCore;
			p->hCellControl = checked((int) GCHandle.ToIntPtr(GCHandle.Alloc(control)));
			return p;
		}

		public CellControl Managed
		{
			get { return (CellControl) GCHandle.FromIntPtr(new IntPtr(hCellControl)).Target; }
		}

		public static void Free(MFCCellControl* p)
		{
			if (p->hCellControl != 0)
				GCHandle.FromIntPtr(new IntPtr(p->hCellControl)).Free();
			Marshal.FreeHGlobal((IntPtr) p);
		}
	}
}
