// Stand-in for MFC and the Win32 API under the native grid: the types and functions the grid calls,

// each doing the small part of their work the grid relies on. It is not MFC.

using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;


[StructLayout(LayoutKind.Explicit, Size = 40)]
internal unsafe partial struct CWnd
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CDC
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CPoint
{
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe partial struct CRect
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CSize
{
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe partial struct tagRECT
{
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

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CPrintInfo
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CDialog
{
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

internal partial class Module
{

    public static unsafe void ayd(CWnd* wnd) { throw new NotImplementedException(); }

    public static unsafe void* AfxGetModuleState() { throw new NotImplementedException(); }

    public static unsafe void CDialog_SetHelpID(CWnd* wnd, int id) { throw new NotImplementedException(); }

    public static unsafe void CWnd_BeginModalState(CWnd* wnd, int arg) { throw new NotImplementedException(); }

    public static unsafe int CDialog_DoModal(CDialog* dlg) { throw new NotImplementedException(); }

    public static unsafe void SendMessageW(int hWnd, uint msg, uint wParam, int lParam) { throw new NotImplementedException(); }

    public static unsafe void CWnd_MoveWindow(CWnd* wnd, int x, int y, int cx, int cy, int bRepaint) { throw new NotImplementedException(); }

    public static unsafe int CGdiObject_Attach(CGdiObject* obj, void* h) { throw new NotImplementedException(); }

    public static unsafe void* CreateFontIndirectW(tagLOGFONTW* lf) { throw new NotImplementedException(); }

    public static unsafe void AfxThrowInvalidArgException() { throw new NotImplementedException(); }

    public static unsafe int Rectangle(int hdc, int left, int top, int right, int bottom) { throw new NotImplementedException(); }

    public static unsafe void FillRect(int hdc, tagRECT* rect, int hbrush) { throw new NotImplementedException(); }

    public static unsafe int auq(uint logWeight) { throw new NotImplementedException(); }

    public static unsafe int aus(uint logOrientation) { throw new NotImplementedException(); }

    public static unsafe double aur(uint logHeight) { throw new NotImplementedException(); }

    public static unsafe ushort* awm(uint nFaceName) { throw new NotImplementedException(); }

    public static unsafe void AfxInitExtensionModule(CWinApp* app) { throw new NotImplementedException(); }

    public static unsafe void InitCommonControls() { throw new NotImplementedException(); }

    public static unsafe int AfxWinInit(CWinApp* app) { throw new NotImplementedException(); }

    public static unsafe int AfxWinTerm(CWinApp* app) { throw new NotImplementedException(); }

    public static unsafe void AfxThrowMemoryException() { throw new NotImplementedException(); }

    public static unsafe void AfxThrowOleException(int hr) { throw new NotImplementedException(); }

    public static unsafe void* CreateBitmap(int w, int h, uint planes, uint bitcount, void* bits) { throw new NotImplementedException(); }

    public static unsafe void EnableWindow(int hWnd, int bEnable) { throw new NotImplementedException(); }

    public static unsafe HINSTANCE__* AfxFindStringResourceHandle(uint nID) { throw new NotImplementedException(); }

    public static unsafe HRSRC__* FindResourceW(HINSTANCE__* hInst, ushort name, int type) { throw new NotImplementedException(); }

    public static unsafe void AfxTryCleanup() { throw new NotImplementedException(); }

    public static unsafe void MessageBeep(uint type) { throw new NotImplementedException(); }

    public static unsafe void ShowScrollBar(int hWnd, int nBar, int bShow) { throw new NotImplementedException(); }

    public static unsafe void bbo(CByteArray* bytes) { throw new NotImplementedException(); }

}
