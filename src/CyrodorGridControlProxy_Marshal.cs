/*
 * Connects native grid callbacks to managed code and reimplements small native helpers by reading
 * and writing fields at fixed byte offsets. Cell-control callbacks recover the managed CellControl
 * and forward to its Invoke methods, turning bool results into 1 or 0 for the native caller. The
 * InternalArgs methods share one block: an enable byte at offset 0, a mode byte at offset 1, and
 * stacks of rows, columns and ranges at fixed offsets. Push and Pop calls on those stacks must
 * stay balanced, because the getters read the top of each stack. The _reversemarshal classes copy
 * native brush, font and range fields into managed objects.
 */
#pragma warning disable 108
using System;
using System.Runtime.InteropServices;

internal partial class Module {
/// <summary>
/// Row and column arrive as uint and are cast to int for the managed side. The native style pointer
/// is wrapped in a Style rather than read here. A true answer returns 1 and false returns 0.
/// </summary>
public static unsafe int CanMergeCell(Cyrodor.Grid.MFCCellControl* b, uint nRow, uint nCol, CGXStyle* style, int mtType){
IntPtr handlePtr;
handlePtr = default(IntPtr);
// hCellControl holds a GCHandle to its managed CellControl;
// every callback below reads it the same way to reach the managed object.
handlePtr = new IntPtr(b->hCellControl);
GCHandle handle = (GCHandle)handlePtr;
return (handle.Target as Cyrodor.Grid.CellControl).InvokeCanMergeCell((int)nRow, (int)nCol, new Cyrodor.Grid.Style(style), mtType) ? 1 : 0;
}

/// <summary>
/// Gets the same GCHandle as CanMergeCell and turns the managed bool into 1 or 0.
/// </summary>
public static unsafe int IsReadOnly(Cyrodor.Grid.MFCCellControl* b){
IntPtr handlePtr;
handlePtr = default(IntPtr);
handlePtr = new IntPtr(b->hCellControl);
GCHandle handle = (GCHandle)handlePtr;
return (handle.Target as Cyrodor.Grid.CellControl).InvokeIsReadOnly() ? 1 : 0;
}

/// <summary>
/// Gets the managed control through the GCHandle and returns 1 when InvokeIsWindowlessControl is
/// true, otherwise 0.
/// </summary>
public static unsafe int IsWindowlessControl(Cyrodor.Grid.MFCCellControl* b){
IntPtr handlePtr;
handlePtr = default(IntPtr);
handlePtr = new IntPtr(b->hCellControl);
GCHandle handle = (GCHandle)handlePtr;
return (handle.Target as Cyrodor.Grid.CellControl).InvokeIsWindowlessControl() ? 1 : 0;
}

// CellControl.InvokeGetCurrentText
public static unsafe string GetCurrentText(Cyrodor.Grid.MFCCellControl* b){
// Reaches the managed control through the Managed member instead of decoding the GCHandle by hand.
return b->Managed.InvokeGetCurrentText();
}

public static unsafe void SetCurrentText(Cyrodor.Grid.MFCCellControl* b, ATL.CStringW* str){
IntPtr handlePtr;
handlePtr = default(IntPtr);
handlePtr = new IntPtr(b->hCellControl);
GCHandle handle = (GCHandle)handlePtr;
Cyrodor.Grid.CellControl control = handle.Target as Cyrodor.Grid.CellControl;

// The first pointer-sized field of the CStringW is read as a char pointer, and the managed string
// copies characters up to the terminating null.
control.InvokeSetCurrentText(new string(*(char**)str));
}

// CellControl.InvokeGetValue
public static unsafe string GetValue(Cyrodor.Grid.MFCCellControl* b){
return b->Managed.InvokeGetValue();
}

/// <summary>
/// pszRawValue must point to null-terminated UTF-16 text, since it is read as char* up to the first
/// zero.
/// </summary>
public static unsafe void SetValue(Cyrodor.Grid.MFCCellControl* b, ushort* pszRawValue){
IntPtr handlePtr;
handlePtr = default(IntPtr);
handlePtr = new IntPtr(b->hCellControl);
GCHandle handle = (GCHandle)handlePtr;
(handle.Target as Cyrodor.Grid.CellControl).InvokeSetValue(new string((char*)pszRawValue));
}

// CellControl.InvokeGetControlText
public static unsafe string GetControlText(Cyrodor.Grid.MFCCellControl* b, uint nRow, uint nCol, string sValue, CGXStyle* style){
// nRow and nCol are cast to int, and sValue is passed through unchanged.
return b->Managed.InvokeGetControlText((int)nRow, (int)nCol, sValue, new Cyrodor.Grid.Style(style));
}

public static unsafe int StrVal(Cyrodor.Grid.MFCCellControl* b, uint nRow, uint nCol, ATL.CStringW* str, uint nFlags, CGXStyle* pOldStyle){
IntPtr handlePtr;
handlePtr = default(IntPtr);
handlePtr = new IntPtr(b->hCellControl);
GCHandle handle = (GCHandle)handlePtr;
Cyrodor.Grid.CellControl control = handle.Target as Cyrodor.Grid.CellControl;

// The result comes entirely from the shared native CGXControl implementation, with b reinterpreted
// as a CGXControl.
return CMN_CGXControlStrVal((CGXControl*)b, nRow, nCol, str, nFlags, pOldStyle);
}

public static unsafe void Hide(Cyrodor.Grid.MFCCellControl* b){
IntPtr handlePtr;
Cyrodor.Grid.CellControl control;
handlePtr = default(IntPtr);
handlePtr = new IntPtr(b->hCellControl);
GCHandle handle = (GCHandle)handlePtr;
control = handle.Target as Cyrodor.Grid.CellControl;

// The event arguments take the row and column from the managed control's own Row and Col, because
// this callback gets no cell coordinates.
control.InvokeOnHide(new Cyrodor.Grid.HideCurrentCellEventArgs(control.Row, control.Col));
}

public static unsafe void Refresh(Cyrodor.Grid.MFCCellControl* b){
IntPtr handlePtr;
Cyrodor.Grid.CellControl control;
handlePtr = default(IntPtr);
handlePtr = new IntPtr(b->hCellControl);
GCHandle handle = (GCHandle)handlePtr;
control = handle.Target as Cyrodor.Grid.CellControl;

// Like Hide, this uses the control's stored Row and Col to build the refresh event arguments.
control.InvokeOnRefresh(new Cyrodor.Grid.RefreshCurrentCellEventArgs(control.Row, control.Col));
}

// CellControl.InvokeOnDraw
public static unsafe void Draw(Cyrodor.Grid.MFCCellControl* b, CDC* pDC, CRect* rect, uint nRow, uint nCol, CGXStyle* style){
CRect rc;
// The control is drawn in the rectangle it takes in the cell, and told whether the cell is current.
GetCellRect(b, &rc, nRow, nCol, (tagRECT*)rect, style);
// FromLTRB keeps the native corners, so a rectangle from left 10 to right 110 becomes a managed
// width of 100.
b->Managed.InvokeOnDraw(new Cyrodor.Grid.DrawCellControlEventArgs(CDC.Graphics(pDC), (int)nRow, (int)nCol, System.Drawing.Rectangle.FromLTRB(rc.left, rc.top, rc.right, rc.bottom), new Cyrodor.Grid.Style(style), b->CGXControl.m_pGrid->IsCurrentCell(nRow, nCol, 0) != 0));
}

// CellControl.HandleKeyDownEvent
public static unsafe bool OnControlKey(Cyrodor.Grid.MFCCellControl* b, System.Windows.Forms.Keys key){
// The key code goes to the owning grid's OnControlKey, and any nonzero result means the key was
// handled.
return b->CGXControl.m_pGrid->OnControlKey(b, (uint)key) != 0;
}

public static unsafe int PasteChar(Cyrodor.Grid.MFCCellControl* b, ATL.CStringW* sChar, uint nRepCnt, uint nFlags){
// Pasting is handled by the common native CGXControl routine, with b cast to that type.
return CMN_CGXControlPasteChar((CGXControl*)b, sChar, nRepCnt, nFlags);
}

/// <summary>
/// The help ID read from the module state is set on the dialog, and the modal state begins, before
/// CDialog_DoModal blocks. The dialog's return code is passed back.
/// </summary>
public static unsafe int DoModal(Cyrodor.Grid.GridPrintingDialog* b){
int nHelpID = *(int*)((long)(byte*)AfxGetModuleState()+16);
CDialog_SetHelpID((CWnd*)b, nHelpID);
CWnd_BeginModalState((CWnd*)b, 0);
return CDialog_DoModal((CDialog*)b);
}

public static unsafe ATL.CStringW* GetReplaceString(CFindReplaceDialog* b, ATL.CStringW* c){
// The caller supplies the storage in c. It is built from the dialog's replace-with text and then
// returned.
XString_XString(c, (nint)b->m_lpszReplaceWith);
return c;
}

public static unsafe ATL.CStringW* GetFindString(CFindReplaceDialog* b, ATL.CStringW* c){
// This mirrors GetReplaceString but copies the find-what text into c.
XString_XString(c, (nint)b->m_lpszFindWhat);
return c;
}

public static unsafe void AddChildGrid(IGXExHierarchyGrid* b, IGXExHierarchyGrid* pChildGrid){
}

public static unsafe void RemoveChildGrid(IGXExHierarchyGrid* b, IGXExHierarchyGrid* pChildHierGrid){
}

public static unsafe IGXExHierarchyGrid* GetChildAt(IGXExHierarchyGrid* b, uint nRow, int bForceCreation){
// First the logical row is resolved to a hierarchy row, which may be created when bForceCreation
// is nonzero. That row is then looked up to find its child grid.
return IGXExHierarchyGrid_iLookupChildHierGrid(b, IGXExHierarchyGrid_iLookupHierRow(b, nRow, bForceCreation));
}

public static unsafe IGXExHierarchyGrid* GetParent(IGXExHierarchyGrid* b){
// The parent grid pointer is read from offset 12 of the interface.
return *(IGXExHierarchyGrid**)((byte*)b+12);
}

/// <summary>
/// Both ends are inclusive. When nFromLogRow is greater than nToLogRow, nothing is deleted.
/// </summary>
public static unsafe void DeleteChildren(IGXExHierarchyGrid* b, uint nFromLogRow, uint nToLogRow){
uint i = nFromLogRow;
if (nFromLogRow <= nToLogRow) {
// Each index from nFromLogRow through nToLogRow is passed to DeleteChildAt one at a time, in
// ascending order.
do {
DeleteChildAt(b, i);
i++;
}
while (i <= nToLogRow);
}
}

/// <summary>
/// The hierarchy interface sits 1820 bytes into the MFCGridControl object, so subtracting that
/// offset recovers the grid control that owns the call.
/// </summary>
public static unsafe void CreateChildGrid(IGXExHierarchyGrid* b, uint nRow, ushort nControlID, IGXExHierarchyGrid** pHierGrid, int* bPM){
((Cyrodor.Grid.MFCGridControl*)((long)(byte*)b-1820))->CreateChildGrid(nRow, nControlID, pHierGrid, bPM);
}

public static unsafe void Destruct(CGXGridHint* b){
}

public static unsafe int GetHierarchyState(IGXExHierarchyGrid* b){
// The hierarchy state is stored as an int at offset 4 of the interface.
return *(int*)((long)(byte*)b+4);
}

/// <summary>
/// Like CreateChildGrid, this steps back 1820 bytes to reach the owning MFCGridControl.
/// </summary>
public static unsafe void AttachChildGrid(IGXExHierarchyGrid* b, uint nRow, IGXExHierarchyGrid* pChild){
((Cyrodor.Grid.MFCGridControl*)((long)(byte*)b-1820))->AttachChildGrid(nRow, pChild);
}

public static unsafe void OnPostCalcRedrawFromScroll(CGXExHierGridWrapper* b){
// Forwards to the base window-wrapper behavior with no extra work.
CGXWndWrapper_OnPostCalcRedrawFromScroll((CGXWndWrapper*)b);
}

public static unsafe int IsActiveAlways(CGXExHierGridWrapper* b){
// Always reports 1, whatever the state of the wrapper.
return 1;
}

public static unsafe void SetFont(CWnd* b, CFont* pFont, int bRedraw){
int fontHandle;
// A null font is sent as handle 0. Otherwise the handle is read from offset 4 of the CFont.
if (pFont == null) {
fontHandle = 0;
} else {
fontHandle = *(int*)((long)(byte*)pFont+4);
}
// The window handle at offset 28 of the CWnd receives the message, with the font handle as the
// first parameter and bRedraw as the second.
SendMessageW(*(int*)((long)(byte*)b+28), 48U, (uint)fontHandle, bRedraw);
}

public static unsafe void MoveWindow(CWnd* b, tagRECT* lpRect, int bRepaint){
int left;
int top = lpRect->top;
left = lpRect->left;
// The rectangle's corners become a position and a size. For example, left 5, top 8, right 105,
// bottom 58 gives width 100 and height 50.
CWnd_MoveWindow(b, left, top, lpRect->right-left, lpRect->bottom-top, bRepaint);
}

public static unsafe int CreateFontIndirect(CFont* b, tagLOGFONTW* lpLogFont){
// A GDI font is created from the LOGFONT and attached to the CFont. The result of the attach call
// is returned.
return CGdiObject_Attach((CGdiObject*)(b), CreateFontIndirectW(lpLogFont));
}

public static unsafe ushort* ElementAt(CWordArray* b, int nIndex){
// Indices outside 0 up to, but not including, the count at offset 12 throw. Valid indices return
// the address of the 2-byte element.
if (nIndex >= 0 && nIndex < *(int*)((long)(byte*)b+12)) {
return *(ushort**)((byte*)b+4) + nIndex;
}
AfxThrowInvalidArgException();
return (ushort*)0;
}

/// <summary>
/// Creates nothing and always reports success with 1.
/// </summary>
public static unsafe int CreateControl(CGXExPMControl* b, int nID){
return 1;
}

/// <summary>
/// The raw text is parsed as an integer by _wtoi and stored at offset 52. Text that is not a number
/// parses as 0.
/// </summary>
public static unsafe void SetValue(CGXExPMControl* b, ushort* pszRawValue){
*(int*)((long)(byte*)b+52) = _wtoi(pszRawValue);
}

public static unsafe int DrawRectangle(CDC* b, tagRECT* lpRect){
// The device context's corners are passed directly to GDI Rectangle, which returns nonzero on
// success.
return Rectangle(b->m_hDC, lpRect->left, lpRect->top, lpRect->right, lpRect->bottom);
}

public static unsafe void FillRect(CDC* b, tagRECT* lpRect, CBrush* pBrush){
int brushHandle;
// A null brush is passed as handle 0. Otherwise the handle is read from offset 4 of the CBrush.
if (pBrush == null) {
brushHandle = 0;
} else {
brushHandle = *(int*)((long)(byte*)pBrush+4);
}
FillRect(b->m_hDC, lpRect, brushHandle);
}

/// <summary>
/// Writes the enable byte at offset 0. Every mapping and stack method below checks this byte before
/// doing anything.
/// </summary>
public static unsafe void Enable(Cyrodor.Grid.InternalArgs* b, [MarshalAs(UnmanagedType.U1)] bool bEnable){
*(bool*)b = bEnable;
}

/// <summary>
/// The mapping counts as active only when byte 0 is exactly 1 and byte 2 is 0. The Map methods
/// below use the same test.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool IsMappingActive(Cyrodor.Grid.InternalArgs* b){
int flag;
if (*(sbyte*)b == 1 && *(sbyte*)((long)(byte*)b+2) == 0) {
flag = 1;
} else {
flag = 0;
}
return (byte)flag != 0;
}

public static unsafe uint LogToPhyRow(Cyrodor.Grid.InternalArgs* b, uint row){
uint num;
if (*(sbyte*)b == 1 && *(sbyte*)((long)(byte*)b+2) == 0) {
// Logical rows above 0 land on odd physical rows, so row 3 maps to 7. Row 0 maps to 1.
if (row > 0U) {
num = row * 2U + 1U;
}
else {
num = 1U;
}
}
else {
num = row;
}
return num;
}

public static unsafe uint LogToPhyCol(Cyrodor.Grid.InternalArgs* b, uint col){
uint num;
if (*(sbyte*)b == 1 && *(sbyte*)((long)(byte*)b+2) == 0) {
// Logical columns above 0 shift right by one, so column 4 maps to 5. Column 0 stays 0.
if (col > 0U) {
num = col + 1U;
}
else {
num = 0U;
}
}
else {
num = col;
}
return num;
}

public static unsafe uint PhyToLogRow(Cyrodor.Grid.InternalArgs* b, uint row){
uint num;
if (*(sbyte*)b == 1 && *(sbyte*)((long)(byte*)b+2) == 0) {
if (row > 0U) {
// This reverses LogToPhyRow, and the shift rounds down: physical 7 and physical 8 both give
// logical 3.
num = row - 1U >> 1;
}
else {
num = 0U;
}
}
else {
num = row;
}
return num;
}

/// <summary>
/// Reverses LogToPhyCol by subtracting one, so physical 5 gives logical 4. Physical 0 stays 0.
/// </summary>
public static unsafe uint PhyToLogCol(Cyrodor.Grid.InternalArgs* b, uint col){
uint num;
if (*(sbyte*)b == 1 && *(sbyte*)((long)(byte*)b+2) == 0) {
if (col > 0U) {
num = col - 1U;
}
else {
num = 0U;
}
}
else {
num = col;
}
return num;
}

/// <summary>
/// When enabled and byte 1 is 0, this returns the top of the row stack at offset 4 and ignores r.
/// When byte 1 is set, r is mapped. When disabled, r is returned unchanged.
/// </summary>
public static unsafe uint Row(Cyrodor.Grid.InternalArgs* b, uint r){
uint num;
if (*(sbyte*)b != 0) {
if (*(sbyte*)((long)(byte*)b+1) == 0) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+4)));
}
else {
num = LogToPhyRow(b, r);
}
}
else {
num = r;
}
return num;
}

public static unsafe uint Row(Cyrodor.Grid.InternalArgs* b){
uint num;
// The count is read at offset 20, which is 16 bytes into the deque at offset 4. An empty or
// disabled stack returns uint.MaxValue rather than reading the top.
if ((*(sbyte*)b != 0) && (uint)(*(int*)((long)(byte*)b+20)) > 0U) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+4)));
}
else {
num = 4294967295U;
}
return num;
}

/// <summary>
/// Popping only lowers the element count. It does nothing when disabled or when the stack is
/// already empty.
/// </summary>
public static unsafe void PopRow(Cyrodor.Grid.InternalArgs* b){
if (*(sbyte*)b != 0) {
uint num3;
uint num2 = (uint)(*(int*)((long)(byte*)b+4+0X10));
if (num2 != 0U) {
num3 = num2 - 1U;
*(int*)((long)(byte*)b+4+0X10) = (int)num3;
// When the count reaches zero, the field 12 bytes into the deque is also zeroed.
if (num3 == 0U) {
*(int*)((long)(byte*)b+4+12) = 0;
}
}
}
}

/// <summary>
/// Col works the same way as Row. Row2, Col2, Row3 and Col3 repeat the pattern on the deques at
/// offsets 44, 64, 84 and 104.
/// </summary>
public static unsafe uint Col(Cyrodor.Grid.InternalArgs* b, uint c){
uint num;
if (*(sbyte*)b != 0) {
// This works like Row, but for the column deque at offset 24, and it falls back to the column
// mapping.
if (*(sbyte*)((long)(byte*)b+1) == 0) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+24)));
}
else {
num = LogToPhyCol(b, c);
}
}
else {
num = c;
}
return num;
}

/// <summary>
/// The column count is read at offset 40, 16 bytes into the deque at 24. An empty or disabled stack
/// returns uint.MaxValue.
/// </summary>
public static unsafe uint Col(Cyrodor.Grid.InternalArgs* b){
uint num;
if ((*(sbyte*)b != 0) && (uint)(*(int*)((long)(byte*)b+40)) > 0U) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+24)));
}
else {
num = 4294967295U;
}
return num;
}

/// <summary>
/// Same as PopRow, applied to the column deque at offset 24.
/// </summary>
public static unsafe void PopCol(Cyrodor.Grid.InternalArgs* b){
if (*(sbyte*)b != 0) {
uint num3;
uint num2 = (uint)(*(int*)((long)(byte*)b+24+0X10));
if (num2 != 0U) {
num3 = num2 - 1U;
*(int*)((long)(byte*)b+24+0X10) = (int)num3;
if (num3 == 0U) {
*(int*)((long)(byte*)b+24+12) = 0;
}
}
}
}

/// <summary>
/// Works like Row, but uses the deque at offset 44 and falls back to the row mapping.
/// </summary>
public static unsafe uint Row2(Cyrodor.Grid.InternalArgs* b, uint r){
uint num;
if (*(sbyte*)b != 0) {
if (*(sbyte*)((long)(byte*)b+1) == 0) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+44)));
}
else {
num = LogToPhyRow(b, r);
}
}
else {
num = r;
}
return num;
}

/// <summary>
/// The count at offset 60 guards the read of the top of the deque at 44.
/// </summary>
public static unsafe uint Row2(Cyrodor.Grid.InternalArgs* b){
uint num;
if ((*(sbyte*)b != 0) && (uint)(*(int*)((long)(byte*)b+60)) > 0U) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+44)));
}
else {
num = 4294967295U;
}
return num;
}

/// <summary>
/// Pops the deque at offset 44 under the same rules as PopRow.
/// </summary>
public static unsafe void PopRow2(Cyrodor.Grid.InternalArgs* b){
if (*(sbyte*)b != 0) {
uint num3;
uint num2 = (uint)(*(int*)((long)(byte*)b+44+0X10));
if (num2 != 0U) {
num3 = num2 - 1U;
*(int*)((long)(byte*)b+44+0X10) = (int)num3;
if (num3 == 0U) {
*(int*)((long)(byte*)b+44+12) = 0;
}
}
}
}

/// <summary>
/// Works like Col, but uses the deque at offset 64.
/// </summary>
public static unsafe uint Col2(Cyrodor.Grid.InternalArgs* b, uint c){
uint num;
if (*(sbyte*)b != 0) {
if (*(sbyte*)((long)(byte*)b+1) == 0) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+64)));
}
else {
num = LogToPhyCol(b, c);
}
}
else {
num = c;
}
return num;
}

/// <summary>
/// The count at offset 80 guards the read of the top of the deque at 64.
/// </summary>
public static unsafe uint Col2(Cyrodor.Grid.InternalArgs* b){
uint num;
if ((*(sbyte*)b != 0) && (uint)(*(int*)((long)(byte*)b+80)) > 0U) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+64)));
}
else {
num = 4294967295U;
}
return num;
}

/// <summary>
/// Pops the deque at offset 64 under the same rules as PopRow.
/// </summary>
public static unsafe void PopCol2(Cyrodor.Grid.InternalArgs* b){
if (*(sbyte*)b != 0) {
uint num3;
uint num2 = (uint)(*(int*)((long)(byte*)b+64+0X10));
if (num2 != 0U) {
num3 = num2 - 1U;
*(int*)((long)(byte*)b+64+0X10) = (int)num3;
if (num3 == 0U) {
*(int*)((long)(byte*)b+64+12) = 0;
}
}
}
}

/// <summary>
/// Works like Row, but uses the deque at offset 84.
/// </summary>
public static unsafe uint Row3(Cyrodor.Grid.InternalArgs* b, uint r){
uint num;
if (*(sbyte*)b != 0) {
if (*(sbyte*)((long)(byte*)b+1) == 0) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+84)));
}
else {
num = LogToPhyRow(b, r);
}
}
else {
num = r;
}
return num;
}

/// <summary>
/// The count at offset 100 guards the read of the top of the deque at 84.
/// </summary>
public static unsafe uint Row3(Cyrodor.Grid.InternalArgs* b){
uint num;
if ((*(sbyte*)b != 0) && (uint)(*(int*)((long)(byte*)b+100)) > 0U) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+84)));
}
else {
num = 4294967295U;
}
return num;
}

/// <summary>
/// Pops the deque at offset 84 under the same rules as PopRow.
/// </summary>
public static unsafe void PopRow3(Cyrodor.Grid.InternalArgs* b){
if (*(sbyte*)b != 0) {
uint num3;
uint num2 = (uint)(*(int*)((long)(byte*)b+84+0X10));
if (num2 != 0U) {
num3 = num2 - 1U;
*(int*)((long)(byte*)b+84+0X10) = (int)num3;
if (num3 == 0U) {
*(int*)((long)(byte*)b+84+12) = 0;
}
}
}
}

/// <summary>
/// Works like Col, but uses the deque at offset 104.
/// </summary>
public static unsafe uint Col3(Cyrodor.Grid.InternalArgs* b, uint c){
uint num;
if (*(sbyte*)b != 0) {
if (*(sbyte*)((long)(byte*)b+1) == 0) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+104)));
}
else {
num = LogToPhyCol(b, c);
}
}
else {
num = c;
}
return num;
}

/// <summary>
/// The count at offset 120 guards the read of the top of the deque at 104.
/// </summary>
public static unsafe uint Col3(Cyrodor.Grid.InternalArgs* b){
uint num;
if ((*(sbyte*)b != 0) && (uint)(*(int*)((long)(byte*)b+120)) > 0U) {
num = (uint)(*(int*)std_deque_back_uint_((std_deque_unsigned_int*)((long)(byte*)b+104)));
}
else {
num = 4294967295U;
}
return num;
}

/// <summary>
/// Pops the deque at offset 104 under the same rules as PopRow.
/// </summary>
public static unsafe void PopCol3(Cyrodor.Grid.InternalArgs* b){
if (*(sbyte*)b != 0) {
uint num3;
uint num2 = (uint)(*(int*)((long)(byte*)b+104+0X10));
if (num2 != 0U) {
num3 = num2 - 1U;
*(int*)((long)(byte*)b+104+0X10) = (int)num3;
if (num3 == 0U) {
*(int*)((long)(byte*)b+104+12) = 0;
}
}
}
}

public static unsafe CGXRange* PushRange(Cyrodor.Grid.InternalArgs* b, CGXRange* c, CGXRange* rg){
// When disabled, the range is only copied into c. Otherwise rg is also pushed onto the range deque
// at offset 124 before LogToPhyRange fills c.
if (*(sbyte*)b == 0) {
CGXRange_CGXRange(c, rg);
return c;
}
std_deque_push_back_CGXRange_std_allocator_CGXRange__((std_deque_CGXRange__std_allocator_CGXRange__*)((long)(byte*)b+124), rg);
LogToPhyRange(b, c, rg);
return c;
}

/// <summary>
/// Balances PushRange. It is skipped when disabled, as PushRange then pushes nothing.
/// </summary>
public static unsafe void PopRange(Cyrodor.Grid.InternalArgs* b){
if (*(sbyte*)b != 0) {
uint num3;
uint num2 = (uint)(*(int*)((long)(byte*)b+124+0X10));
if (num2 != 0U) {
num3 = num2 - 1U;
*(int*)((long)(byte*)b+124+0X10) = (int)num3;
if (num3 == 0U) {
*(int*)((long)(byte*)b+124+12) = 0;
}
}
}
}

/// <summary>
/// Unlike the other pops, this one does not check the enable byte. It lowers the count of the deque
/// at offset 144 when that count is nonzero.
/// </summary>
public static unsafe void PopBack(Cyrodor.Grid.InternalArgs* b){
uint num3;
uint num2 = (uint)(*(int*)((long)(byte*)b+144+0X10));
if (num2 != 0U) {
num3 = num2 - 1U;
*(int*)((long)(byte*)b+144+0X10) = (int)num3;
if (num3 == 0U) {
*(int*)((long)(byte*)b+144+12) = 0;
}
}
}

public static unsafe uint Back(Cyrodor.Grid.InternalArgs* b){
int num;
// An empty stack, with a count of 0 at offset 160, yields 0 instead of reading the top.
if (*(int*)((long)(byte*)b+160) == 0) {
num = 0;
}
else {
num = (int)(*(int*)std_deque_back_unsigned_int_((std_deque_unsigned_int*)((long)(byte*)b+144)));
}
return (uint)num;
}

/// <summary>
/// The string is first put into its empty short form: capacity field 15, length 0, and a zero first
/// character. Then the C string is assigned into it.
/// </summary>
public static unsafe std_basic_string_char_std_char_traits_char_std_allocator_char__* Construct(std_basic_string_char_std_char_traits_char_std_allocator_char__* b, sbyte* _Ptr){
*(int*)((long)(byte*)b+0X18) = 15;
*(int*)((long)(byte*)b+20) = 0;
*(sbyte*)((long)(byte*)b+4) = 0;
// The length excludes the terminating zero, so "abc" assigns 3 characters.
uint length = strlen(_Ptr);
std_basic_string_char_std_char_traits_char_std_allocator_char__assign_char_unsigned_int_(b, _Ptr, length);
return b;
}

public static unsafe void Construct(CGXRange* _Ptr, CGXRange* _Val){
CGXRange* item = _Ptr;
bool flag = false;
// The flag is set on both paths, so the finally block runs delete only if the copy constructor
// throws.
try {
if (_Ptr != null) {
CGXRange_CGXRange(_Ptr, _Val);
flag = true;
}
else {
flag = true;
return;
}
}
finally {
if (!(flag)) {
delete((void*)(item), (void*)(_Ptr));
}
}

}

public static unsafe uint** Copy(uint** _First, uint** _Last, uint** _Dest, std_unsigned_int___Scalar_ptr_iterator_tag param3, std_random_access_iterator_tag param4){
// The byte span is cut to a multiple of 4, so First and Last 12 bytes apart move 12 bytes.
uint count = (uint)unchecked((int)(((long)(byte*)_Last-(long)(byte*)_First>>2)*4));
// memmove copes with overlapping source and destination. The return value points just past the
// last byte written, so Dest plus 12 in that example.
return (uint**)((long)(byte*)memmove((void*)(_Dest), (void*)(_First), count)+(int)count);
}

/// <summary>
/// The value held in _Val is written into _Count consecutive pointer-sized slots. A count of 0
/// writes nothing.
/// </summary>
public static unsafe void FillN(uint** _First, uint _Count, uint** _Val, std_unsigned_int___Scalar_ptr_iterator_tag param3, std_random_access_iterator_tag param4){
uint count;
nint* numPtr = (nint*)_First;
if (0U<_Count) {
count = _Count;
do {
*numPtr = *(nint*)(_Val);
numPtr = numPtr+1;
count = count-1U;
}
while (count>0U);
}
}

/// <summary>
/// Uses the same byte arithmetic and memmove as the uint** Copy, here for CGXRange pointer slots.
/// </summary>
public static unsafe CGXRange** Copy(CGXRange** _First, CGXRange** _Last, CGXRange** _Dest, std_CGXRange___Scalar_ptr_iterator_tag param3, std_random_access_iterator_tag param4){
uint count = (uint)unchecked((int)(((long)(byte*)_Last-(long)(byte*)_First>>2)*4));
return (CGXRange**)((long)(byte*)memmove((void*)(_Dest), (void*)(_First), count)+(int)count);
}

/// <summary>
/// Works like the uint** FillN, repeating one CGXRange pointer value _Count times.
/// </summary>
public static unsafe void FillN(CGXRange** _First, uint _Count, CGXRange** _Val, std_CGXRange___Scalar_ptr_iterator_tag param3, std_random_access_iterator_tag param4){
uint count;
nint* item = (nint*)_First;
if (0U<_Count) {
count = _Count;
do {
*item = *(nint*)(_Val);
item = item+1;
count = count-1U;
}
while (count>0U);
}
}

/// <summary>
/// Does the same as Copy: the destination slots are filled with memmove and the end pointer is
/// returned.
/// </summary>
public static unsafe uint** UninitializedCopy(uint** _First, uint** _Last, uint** _Dest, std_unsigned_int___Scalar_ptr_iterator_tag param3, std_random_access_iterator_tag param4){
uint count = (uint)unchecked((int)(((long)(byte*)_Last-(long)(byte*)_First>>2)*4));
return (uint**)((long)(byte*)memmove((void*)(_Dest), (void*)(_First), count)+(int)count);
}

/// <summary>
/// Does the same as FillN, storing *_Val into _Count slots.
/// </summary>
public static unsafe void UninitializedFillN(uint** _First, uint _Count, uint** _Val, std_unsigned_int___Scalar_ptr_iterator_tag param3, std_random_access_iterator_tag param4){
uint count;
nint* numPtr = (nint*)_First;
if (0U<_Count) {
count = _Count;
do {
*numPtr = *(nint*)(_Val);
numPtr = numPtr+1;
count = count-1U;
}
while (count>0U);
}
}

public static unsafe void delete(void* __unnamed000, void* __unnamed001){
}

public static unsafe sbyte* What(std_logic_error* b)
{
// The message is the string stored at offset 12 of the exception, and its C-string pointer is
// returned.
return std_basic_string_char_std_char_traits_char_std_allocator_char__c_str((std_basic_string_char_std_char_traits_char_std_allocator_char__*)((long)(byte*)b+12));
}

public static unsafe void Tidy(std_basic_string_char_std_char_traits_char_std_allocator_char__* b){
// A capacity of 16 or more means the text is held in a separate buffer whose pointer is at offset
// 4, so that buffer is freed. Then the string is reset to the empty short form.
if (16U<=(uint)(*(int*)((long)(byte*)b+0X18))) {
delete(*(int**)((long)(byte*)b+4));
}
*(int*)((long)(byte*)b+0X18) = 15;
*(int*)((long)(byte*)b+20) = 0;
*(sbyte*)((long)(byte*)b+4) = 0;
}
}

namespace Cyrodor.Grid {
internal class _cast {
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool _bool(int i)
    {
        // Only exactly 1 counts as true, so a native value of 2 gives false.
        return i == 1;
    }
}
}

namespace Cyrodor.Grid._reversemarshal {
internal class OGBrush : global::Cyrodor.Grid.OGBrush {
public unsafe OGBrush(CGXBrush* pBrush)
{
// Only the low two bits of the style choose the case: 0 is solid, 1 is transparent, and 2 or 3 is
// a pattern.
switch (pBrush->m_nStyle & 3)
{
case 0:
    this.style = global::Cyrodor.Grid.OGBrush.BrushStyle.CGXBrushSolid;
    // A solid brush sets only the fore color. A transparent brush sets only the back color.
    this.foreColor = global::System.Drawing.ColorTranslator.FromWin32((int)global::Module.GetColor(pBrush));
    break;
case 1:
    this.style = global::Cyrodor.Grid.OGBrush.BrushStyle.CGXBrushTransparent;
    this.backColor = global::System.Drawing.ColorTranslator.FromWin32((int)global::Module.GetBkColor(pBrush));
    break;
case 2:
case 3:
		{
    this.style = global::Cyrodor.Grid.OGBrush.BrushStyle.CGXBrushPattern;
    this.backColor = global::System.Drawing.ColorTranslator.FromWin32((int)global::Module.GetBkColor(pBrush));
    this.foreColor = global::System.Drawing.ColorTranslator.FromWin32((int)global::Module.GetColor(pBrush));
    // The hatch comes from the low 7 bits of the byte at offset 7, minus 41. For example, a byte
    // of 0xAD masks to 45 and gives hatch value 4.
    this.hatch = (global::Cyrodor.Grid.OGBrush.HatchStyle)((int)(*(byte*)((long)(byte*)pBrush + 7) & 127) - 41);
}
	break;

default:
    this.style = global::Cyrodor.Grid.OGBrush.BrushStyle.CGXBrushSolid;
    this.backColor = global::System.Drawing.ColorTranslator.FromWin32((int)global::Module.GetBkColor(pBrush));
    break;
}
}
}

internal class OGFont : global::Cyrodor.Grid.OGFont {
public unsafe OGFont(CGXFont* pFont)
{
// Weight sits in bits 4 to 7, and 15 means it is unset. For example, flags 0x70 give weight field
// 7, which is converted, and bold applies when the Windows weight is at least 700.
uint logWeight = pFont->m_nFlags >> 4 & 15;
        if ((logWeight != 15))
{
int bold;
if ((global::Module.ConvWeightLog2Win(logWeight) < 700))
{
bold = 0;
}
else
{
bold = 1;
}
base.SetBold(bold != 0);
}
uint tempUInt = pFont->m_nFlags;
        // Bit 1 says whether italic is set at all, and bit 18 holds its value. Underline and
        // strike-out below follow the same pattern with bits 2 and 19, and bits 3 and 20.
        if ((tempUInt & 2) != 0U) 
{
base.SetItalic((byte)(tempUInt >> 18 & 1) != 0);
}
uint tempUInt2 = pFont->m_nFlags;
        if ((tempUInt2 & 4) != 0U) 
{
base.SetUnderLine((byte)(tempUInt2 >> 19 & 1) != 0);
}
uint tempUInt3 = pFont->m_nFlags;
        if ((tempUInt3 & 8) != 0U) 
{
base.SetStrikeOut((byte)(tempUInt3 >> 20 & 1) != 0);
}
// Orientation occupies bits 21 to 29, and 511 means unset. The converted value is divided by 10
// with integer division, so 900 gives 90.
uint logOrientation = pFont->m_nFlags >> 21 & 511;
        if ((logOrientation != 511)) 
{
base.SetOrientation(global::Module.ConvOrientationLog2Win(logOrientation) / 10);
}
// Height occupies bits 8 to 17, and 0 means unset. The converted height is rounded to an int by
// Convert.ToInt32.
uint logHeight = pFont->m_nFlags >> 8 & 1023;
		if ((logHeight != 0U)) 
{
base.SetSize(global::System.Convert.ToInt32(global::Module.ConvHeightLog2Win(logHeight)));
}
// The face index is the low 10 bits of the int at offset 12.
int nFaceName = (*(int*)((long)(byte*)pFont + 12) & 1023);
        // A face index of 1023 means no face name. Any other index is converted to a string
        // through GetFaceName.
        if ((nFaceName != 1023))
{
base.SetFaceName(new string((global::System.Char*)global::Module.GetFaceName((uint)nFaceName)));
}
}
}

internal class Range : global::Cyrodor.Grid.Range {
public unsafe Range(CGXRange* range)
{
createFrom(range);
}

/// <summary>
/// Reads six consecutive ints: the type at offset 0, then top, left, bottom and right, then the
/// valid flag at offset 20.
/// </summary>
private unsafe void createFrom(CGXRange* range)
{
int srcType = (*(int*)range);
// The native codes 0 to 3 are the values of RangeType, as Module.op_Assign writes them.
this.rangeType = (global::Cyrodor.Grid.RangeType)srcType;
top = *(int*) ((byte*) range + 4);
left = *(int*) ((byte*) range + 8);
bottom = *(int*) ((byte*) range + 12);
right = *(int*) ((byte*) range + 16);
// The valid flag is true only when the stored int is exactly 1, since the conversion goes through
// _cast._bool.
bValid = global::Cyrodor.Grid._cast._bool(*(int*) ((byte*) range + 20));
}
}
}
#pragma warning restore 108
