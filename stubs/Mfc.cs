// Stand-in for MFC and the Win32 API under the native grid: the types and functions the grid calls,
// each doing the small part of their work the grid relies on. It is not MFC.

using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

/// <summary>A window: +28 its handle (the Windows Forms handle of the control it stands for).</summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
internal unsafe partial struct CWnd
{
	[FieldOffset(28)] public IntPtr m_hWnd;

	/// <summary>The Windows Forms control behind the window, or null while none is attached.</summary>
	public static System.Windows.Forms.Control Control(CWnd* wnd)
	{
		return wnd == null || wnd->m_hWnd == IntPtr.Zero ? null : System.Windows.Forms.Control.FromHandle(wnd->m_hWnd);
	}
}

/// <summary>A device context: +4 its handle, here the GCHandle of the Graphics it draws on.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CDC
{
	[FieldOffset(4)] public int m_hDC;

	public static CDC* FromGraphics(System.Drawing.Graphics g)
	{
		CDC* dc = Engine.Alloc<CDC>();
		dc->m_hDC = (int)GCHandle.ToIntPtr(GCHandle.Alloc(g));
		return dc;
	}

	public static System.Drawing.Graphics Graphics(CDC* dc)
	{
		return (System.Drawing.Graphics)GCHandle.FromIntPtr((IntPtr)dc->m_hDC).Target;
	}

	/// <summary>Points the device context at another Graphics, as CDC::Attach does with another handle.</summary>
	public static void Attach(CDC* dc, System.Drawing.Graphics g)
	{
		GCHandle h = GCHandle.FromIntPtr((IntPtr)dc->m_hDC);
		h.Target = g;
	}

	public static void Delete(CDC* dc)
	{
		GCHandle.FromIntPtr((IntPtr)dc->m_hDC).Free();
		Engine.Free(dc);
	}
}

/// <summary>A point: x, y.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CPoint
{
	[FieldOffset(0)] public int x;
	[FieldOffset(4)] public int y;
}

/// <summary>A rectangle: left, top, right, bottom.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe partial struct CRect
{
	[FieldOffset(0)] public int left;
	[FieldOffset(4)] public int top;
	[FieldOffset(8)] public int right;
	[FieldOffset(12)] public int bottom;
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CSize
{
}

/// <summary>A rectangle: left, top, right, bottom.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe partial struct tagRECT
{
	[FieldOffset(0)] public int left;
	[FieldOffset(4)] public int top;
	[FieldOffset(8)] public int right;
	[FieldOffset(12)] public int bottom;
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CString
{
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CStringArray
{
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CDWordArray
{
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CWordArray
{
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CByteArray
{
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CObArray
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CObject
{
}

/// <summary>A print job's state: the page being printed (from 1), the number of pages and the page's drawing rectangle.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CPrintInfo
{
	[FieldOffset(0)] public uint m_nCurPage;
	[FieldOffset(4)] public uint m_nMaxPage;
	[FieldOffset(8)] public CRect m_rectDraw;
}

/// <summary>A dialog: the window at +0, +40 its parent, +48 its help ID, +52 the GCHandle of the Windows Forms dialog that stands for it.</summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
internal unsafe partial struct CDialog
{
	[FieldOffset(0)] public CWnd CWnd;
	[FieldOffset(40)] public CWnd* m_pParentWnd;
	[FieldOffset(48)] public int m_nIDHelp;
	[FieldOffset(52)] public int m_hDialog;
}

/// <summary>The state of a module: +16 the help ID its dialogs take (none here).</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct AFX_MODULE_STATE
{
	[FieldOffset(16)] public int m_nHelpID;
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CWinApp
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CGdiObject
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CFont
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CBrush
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CBitmap
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CArchive
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CDataExchange
{
}

[StructLayout(LayoutKind.Explicit, Size = 144)]
internal unsafe partial struct CFindReplaceDialog
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct HINSTANCE__
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct HRSRC__
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct __POSITION
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct AFX_EXCEPTION_LINK
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct _AFX_WIN_STATE
{
}

[StructLayout(LayoutKind.Explicit, Size = 92)]
internal unsafe partial struct tagLOGFONTW
{
}

/// <summary>The process-wide state of the MFC stand-in.</summary>
internal static unsafe class Mfc
{
	public static CWinApp* App;
	public static CWinApp* ExtensionModule;
	public static bool CommonControls;
	public static readonly AFX_MODULE_STATE* ModuleState = Engine.Alloc<AFX_MODULE_STATE>();
}

internal partial class Module
{
    public static unsafe void* AfxGetModuleState()
    {
        return Mfc.ModuleState;
    }

    public static unsafe void CDialog_SetHelpID(CWnd* wnd, int id)
    {
        ((CDialog*)wnd)->m_nIDHelp = id;
    }

    public static unsafe void CWnd_BeginModalState(CWnd* wnd, int arg)
    {
        // Only a frame window disables its windows for a modal state; for any other window, as for
        // the dialog here, the call does nothing.
    }

    /// <summary>Shows the dialog's Windows Forms stand-in modally over its parent: IDOK (1) or IDCANCEL (2).</summary>
    public static unsafe int CDialog_DoModal(CDialog* dlg)
    {
        System.Windows.Forms.CommonDialog form = (System.Windows.Forms.CommonDialog)GCHandle.FromIntPtr((IntPtr)dlg->m_hDialog).Target;
        return form.ShowDialog(CWnd.Control(dlg->m_pParentWnd)) == System.Windows.Forms.DialogResult.OK ? 1 : 2;
    }

    public static unsafe void SendMessageW(int hWnd, uint msg, uint wParam, int lParam) { throw new NotImplementedException(); }

    public static unsafe void CWnd_MoveWindow(CWnd* wnd, int x, int y, int cx, int cy, int bRepaint) { throw new NotImplementedException(); }

    public static unsafe int CGdiObject_Attach(CGdiObject* obj, void* h) { throw new NotImplementedException(); }

    public static unsafe void* CreateFontIndirectW(tagLOGFONTW* lf) { throw new NotImplementedException(); }

    public static unsafe void AfxThrowInvalidArgException() { throw new NotImplementedException(); }

    public static unsafe int Rectangle(int hdc, int left, int top, int right, int bottom) { throw new NotImplementedException(); }

    public static unsafe void FillRect(int hdc, tagRECT* rect, int hbrush) { throw new NotImplementedException(); }

    public static unsafe void AfxInitExtensionModule(CWinApp* app)
    {
        Mfc.ExtensionModule = app;
    }

    public static unsafe void InitCommonControls()
    {
        // The common controls are those of Windows Forms here, which need no registering; the call only
        // marks that the program asked for them.
        Mfc.CommonControls = true;
    }

    public static unsafe int AfxWinInit(CWinApp* app)
    {
        Mfc.App = app;
        return 1;
    }

    public static unsafe int AfxWinTerm(CWinApp* app)
    {
        Mfc.App = null;
        return 1;
    }

    public static unsafe void AfxThrowMemoryException() { throw new NotImplementedException(); }

    public static unsafe void AfxThrowOleException(int hr) { throw new NotImplementedException(); }

    public static unsafe void* CreateBitmap(int w, int h, uint planes, uint bitcount, void* bits) { throw new NotImplementedException(); }

    public static unsafe void EnableWindow(int hWnd, int bEnable) { throw new NotImplementedException(); }

    public static unsafe HINSTANCE__* AfxFindStringResourceHandle(uint nID) { throw new NotImplementedException(); }

    public static unsafe HRSRC__* FindResourceW(HINSTANCE__* hInst, ushort name, int type) { throw new NotImplementedException(); }

    public static unsafe void AfxTryCleanup() { throw new NotImplementedException(); }

    public static unsafe void MessageBeep(uint type) { throw new NotImplementedException(); }

    public static unsafe void ShowScrollBar(int hWnd, int nBar, int bShow) { throw new NotImplementedException(); }

    public static unsafe int __clrcall_AttachHandle(CGdiObject* obj, void* h) { throw new NotImplementedException(); }
}
