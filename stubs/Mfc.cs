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
		dc->m_hDC = Mfc.Handle(g);
		return dc;
	}

	public static System.Drawing.Graphics Graphics(CDC* dc)
	{
		return (System.Drawing.Graphics)Mfc.Object(dc->m_hDC);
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

/// <summary>A size: cx, cy.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CSize
{
	[FieldOffset(0)] public int cx;
	[FieldOffset(4)] public int cy;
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

/// <summary>An array of strings: +0 the GCHandle of the list that holds them, made on first use.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CStringArray
{
	[FieldOffset(0)] public int m_hList;

	public static System.Collections.Generic.List<string> List(CStringArray* a)
	{
		if (a->m_hList == 0)
			a->m_hList = Mfc.Handle(new System.Collections.Generic.List<string>());
		return (System.Collections.Generic.List<string>)Mfc.Object(a->m_hList);
	}

	public static void Free(CStringArray* a)
	{
		if (a->m_hList != 0)
			GCHandle.FromIntPtr((IntPtr)a->m_hList).Free();
		a->m_hList = 0;
	}
}

/// <summary>An array of 32-bit values: +4 the data, +12 the count, +16 the room allocated.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe partial struct CDWordArray
{
	[FieldOffset(4)] public uint* m_pData;
	[FieldOffset(12)] public int m_nSize;
	[FieldOffset(16)] public int m_nMaxSize;

	public static CDWordArray* Create()
	{
		return Engine.Alloc<CDWordArray>();
	}

	public static void Add(CDWordArray* a, uint value)
	{
		if (a->m_nSize == a->m_nMaxSize)
		{
			a->m_nMaxSize = Math.Max(8, a->m_nMaxSize * 2);
			a->m_pData = (uint*)(a->m_pData == null ? Marshal.AllocHGlobal(a->m_nMaxSize * 4) : Marshal.ReAllocHGlobal((IntPtr)a->m_pData, (IntPtr)(a->m_nMaxSize * 4)));
		}
		a->m_pData[a->m_nSize++] = value;
	}

	public static void Destroy(CDWordArray* a)
	{
		if (a->m_pData != null)
			Marshal.FreeHGlobal((IntPtr)a->m_pData);
		Engine.Free(a);
	}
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

/// <summary>A GDI object: +4 its handle.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CGdiObject
{
	[FieldOffset(4)] public int m_hObject;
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

/// <summary>The data of the find and replace dialog: +124 the button pressed, +128 the text to find, +136 the text to put instead.</summary>
[StructLayout(LayoutKind.Explicit, Size = 144)]
internal unsafe partial struct CFindReplaceDialog
{
	public const uint FR_FINDNEXT = 0x8, FR_REPLACE = 0x10, FR_REPLACEALL = 0x20;
	[FieldOffset(124)] public uint Flags;
	[FieldOffset(128)] public char* m_lpszFindWhat;
	[FieldOffset(136)] public char* m_lpszReplaceWith;
}

/// <summary>
/// The find and replace dialog (CFindReplaceDialog) as a plain modeless Windows Forms dialog: the
/// text to find and, for replacing, the text to put instead, with Find Next, Replace and Replace All.
/// A button writes its flag and both texts into the dialog's data and hands that to the grid.
/// </summary>
internal sealed unsafe class FindReplaceForm : System.Windows.Forms.Form
{
	private readonly CGXGridCore* core;
	private CFindReplaceDialog* data = Engine.Alloc<CFindReplaceDialog>();
	private readonly System.Windows.Forms.TextBox find = new System.Windows.Forms.TextBox { Left = 90, Top = 8, Width = 160 }, replace = new System.Windows.Forms.TextBox { Left = 90, Top = 36, Width = 160 };
	private readonly System.Windows.Forms.Label replaceLabel = new System.Windows.Forms.Label { Text = "Replace with:", Left = 8, Top = 39, AutoSize = true };
	private readonly System.Windows.Forms.Button replaceButton, replaceAll;

	public FindReplaceForm(CGXGridCore* core)
	{
		this.core = core;
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		MinimizeBox = MaximizeBox = ShowInTaskbar = false;
		ClientSize = new System.Drawing.Size(350, 96);
		Controls.Add(new System.Windows.Forms.Label { Text = "Find what:", Left = 8, Top = 11, AutoSize = true });
		Controls.AddRange(new System.Windows.Forms.Control[] { find, replaceLabel, replace });
		Button("Find Next", 8, CFindReplaceDialog.FR_FINDNEXT);
		replaceButton = Button("Replace", 36, CFindReplaceDialog.FR_REPLACE);
		replaceAll = Button("Replace All", 64, CFindReplaceDialog.FR_REPLACEALL);
	}

	private System.Windows.Forms.Button Button(string text, int top, uint flag)
	{
		System.Windows.Forms.Button b = new System.Windows.Forms.Button { Text = text, Left = 262, Top = top, Width = 80 };
		b.Click += (s, e) =>
		{
			Marshal.FreeHGlobal((IntPtr)data->m_lpszFindWhat);
			Marshal.FreeHGlobal((IntPtr)data->m_lpszReplaceWith);
			data->m_lpszFindWhat = (char*)Marshal.StringToHGlobalUni(find.Text);
			data->m_lpszReplaceWith = (char*)Marshal.StringToHGlobalUni(replace.Text);
			data->Flags = flag;
			core->OnFindReplace(data);
		};
		Controls.Add(b);
		return b;
	}

	/// <summary>Shows the dialog over the form that holds the grid, for finding or (bReplace) replacing.</summary>
	public void Open(bool bReplace, System.Windows.Forms.Control grid)
	{
		Text = bReplace ? "Replace" : "Find";
		replaceLabel.Visible = replace.Visible = replaceButton.Visible = replaceAll.Visible = bReplace;
		if (!Visible)
			Show(grid != null ? grid.FindForm() : null);
		Activate();
	}

	protected override void Dispose(bool disposing)
	{
		if (data != null)
		{
			Marshal.FreeHGlobal((IntPtr)data->m_lpszFindWhat);
			Marshal.FreeHGlobal((IntPtr)data->m_lpszReplaceWith);
			Engine.Free(data);
			data = null;
		}
		base.Dispose(disposing);
	}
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

/// <summary>A logical font: height, weight, italic, underline, strike-out and face name.</summary>
[StructLayout(LayoutKind.Explicit, Size = 92)]
internal unsafe partial struct tagLOGFONTW
{
	[FieldOffset(0)] public int lfHeight;
	[FieldOffset(16)] public int lfWeight;
	[FieldOffset(20)] public byte lfItalic;
	[FieldOffset(21)] public byte lfUnderline;
	[FieldOffset(22)] public byte lfStrikeOut;
	[FieldOffset(28)] public fixed ushort lfFaceName[32];
}

/// <summary>The process-wide state of the MFC stand-in.</summary>
internal static unsafe class Mfc
{
	/// <summary>The module handle of the library, and its string table (none of the grid's strings are loaded into it here).</summary>
	public static readonly int Module = 1;
	public static readonly System.Collections.Generic.Dictionary<uint, string> Strings = new System.Collections.Generic.Dictionary<uint, string>();

	/// <summary>A handle for a managed object (a GDI object, a device context's Graphics, a list, a dialog): its GCHandle.</summary>
	public static int Handle(object o)
	{
		return (int)GCHandle.ToIntPtr(GCHandle.Alloc(o));
	}

	public static object Object(int handle)
	{
		return GCHandle.FromIntPtr((IntPtr)handle).Target;
	}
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
        System.Windows.Forms.CommonDialog form = (System.Windows.Forms.CommonDialog)Mfc.Object(dlg->m_hDialog);
        return form.ShowDialog(CWnd.Control(dlg->m_pParentWnd)) == System.Windows.Forms.DialogResult.OK ? 1 : 2;
    }

    public static unsafe void SendMessageW(int hWnd, uint msg, uint wParam, int lParam)
    {
        // The grid sends WM_SETFONT (48): the window takes the font whose handle wParam is.
        System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle((IntPtr)hWnd);
        if (control != null && msg == 48 && wParam != 0)
            control.Font = (System.Drawing.Font)Mfc.Object((int)wParam);
    }

    public static unsafe void CWnd_MoveWindow(CWnd* wnd, int x, int y, int cx, int cy, int bRepaint)
    {
        System.Windows.Forms.Control control = CWnd.Control(wnd);
        if (control != null)
            control.Bounds = new System.Drawing.Rectangle(x, y, cx, cy);
    }

    public static unsafe int CGdiObject_Attach(CGdiObject* obj, void* h)
    {
        obj->m_hObject = (int)h;
        return h != null ? 1 : 0;
    }

    public static unsafe void* CreateFontIndirectW(tagLOGFONTW* lf)
    {
        System.Drawing.FontStyle style = (lf->lfWeight >= 700 ? System.Drawing.FontStyle.Bold : 0) | (lf->lfItalic != 0 ? System.Drawing.FontStyle.Italic : 0)
            | (lf->lfUnderline != 0 ? System.Drawing.FontStyle.Underline : 0) | (lf->lfStrikeOut != 0 ? System.Drawing.FontStyle.Strikeout : 0);
        string face = new string((char*)lf->lfFaceName);
        return (void*)Mfc.Handle(new System.Drawing.Font(face.Length > 0 ? face : System.Drawing.FontFamily.GenericSansSerif.Name, Math.Max(1, Math.Abs(lf->lfHeight)), style, System.Drawing.GraphicsUnit.Pixel));
    }

    public static unsafe void AfxThrowInvalidArgException()
    {
        throw new ArgumentException();
    }

    public static unsafe int Rectangle(int hdc, int left, int top, int right, int bottom)
    {
        System.Drawing.Graphics g = (System.Drawing.Graphics)Mfc.Object(hdc);
        g.DrawRectangle(System.Drawing.Pens.Black, left, top, right - left - 1, bottom - top - 1);
        return 1;
    }

    public static unsafe void FillRect(int hdc, tagRECT* rect, int hbrush)
    {
        System.Drawing.Graphics g = (System.Drawing.Graphics)Mfc.Object(hdc);
        g.FillRectangle((System.Drawing.Brush)Mfc.Object(hbrush), rect->left, rect->top, rect->right - rect->left, rect->bottom - rect->top);
    }

    public static unsafe void AfxInitExtensionModule(CWinApp* app)
    {
        // The library's module needs no setting up: its state is the stand-in's own (Mfc).
    }

    public static unsafe void InitCommonControls()
    {
        // The common controls are those of Windows Forms here, which need no registering.
    }

    public static unsafe int AfxWinInit(CWinApp* app)
    {
        // Windows Forms runs the application; there is nothing to set up or tear down.
        return 1;
    }

    public static unsafe int AfxWinTerm(CWinApp* app)
    {
        return 1;
    }

    public static unsafe void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    public static unsafe void AfxThrowOleException(int hr)
    {
        throw new COMException(null, hr);
    }

    public static unsafe void* CreateBitmap(int w, int h, uint planes, uint bitcount, void* bits)
    {
        // A monochrome bitmap (1 bit a pixel, rows padded to 16 bits), as the grid makes for its patterns.
        System.Drawing.Bitmap bm = new System.Drawing.Bitmap(w, h);
        byte* p = (byte*)bits;
        int stride = (w + 15) / 16 * 2;
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
                bm.SetPixel(x, y, p != null && (p[y * stride + x / 8] >> (7 - x % 8) & 1) != 0 ? System.Drawing.Color.White : System.Drawing.Color.Black);
        return (void*)Mfc.Handle(bm);
    }

    public static unsafe void EnableWindow(int hWnd, int bEnable)
    {
        System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle((IntPtr)hWnd);
        if (control != null)
            control.Enabled = bEnable != 0;
    }

    public static unsafe HINSTANCE__* AfxFindStringResourceHandle(uint nID)
    {
        // The module whose string table holds the id; the stand-in's single module has a table.
        return Mfc.Strings.ContainsKey(nID) ? (HINSTANCE__*)Mfc.Module : null;
    }

    public static unsafe HRSRC__* FindResourceW(HINSTANCE__* hInst, ushort name, int type)
    {
        // RT_STRING (6) resources come in blocks of 16 strings; name is the block number plus 1.
        if (type != 6 || hInst != (HINSTANCE__*)Mfc.Module)
            return null;
        foreach (uint id in Mfc.Strings.Keys)
            if (id / 16 + 1 == name)
                return (HRSRC__*)(name);
        return null;
    }

    public static unsafe void AfxTryCleanup()
    {
        // Ends the innermost MFC exception frame; the stand-in keeps none beyond the CLR's own.
    }

    public static unsafe void MessageBeep(uint type)
    {
        System.Media.SystemSounds.Beep.Play();
    }

    public static unsafe void ShowScrollBar(int hWnd, int nBar, int bShow)
    {
        // The scroll bars of a grid window are its own controls (stubs/EngineInput.cs): SB_HORZ 0, SB_VERT 1, SB_BOTH 3.
        GridControl grid = System.Windows.Forms.Control.FromHandle((IntPtr)hWnd) as GridControl;
        GridState st = grid != null ? CGXGridCore.State(&grid.MFCGrid->CGXGridCore) : null;
        if (st != null && st.HScroll != null && nBar != 1)
            st.HScroll.Visible = bShow != 0;
        if (st != null && st.VScroll != null && nBar != 0)
            st.VScroll.Visible = bShow != 0;
    }

    public static unsafe int __clrcall_AttachHandle(CGdiObject* obj, void* h)
    {
        return Module.CGdiObject_Attach(obj, h);
    }
}
