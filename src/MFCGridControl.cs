/*
 * Bridges a native grid engine and a managed GridControl through one fixed 2048-byte block in
 * unmanaged memory. Alloc, ctor and Free manage that block's lifetime, and a GCHandle stored in it
 * lets native-facing methods reach the managed control. Most methods come in pairs. The plain
 * method takes engine (explicit) coordinates, maps them to client coordinates and raises a managed
 * event. The matching Base method maps client coordinates back and calls the engine's default
 * behaviour. When m_bShowHierarchy is set, the layout reserves extra rows and columns for the
 * hierarchy, and the four mapping helpers and the count methods translate between the two
 * numbering schemes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using Microsoft.Win32;
namespace Cyrodor.Grid
{
	/// <summary>
	/// The native grid window: the window part at +0, the engine core at +80, the hierarchy
	/// interface at +1820 (core+1740) and the GCHandle of the managed GridControl at +1872.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 2048)]
	internal unsafe partial struct MFCGridControl
	{
		/// <summary>
		/// The window part sits at offset 0, so a pointer to the whole struct can be handed to the
		/// engine as a CWnd.
		/// </summary>
		[FieldOffset(0)] public CGXGridWnd GridWnd;
		/// <summary>
		/// Lies inside the window part at +28 and is read on its own as the window handle for mouse
		/// capture.
		/// </summary>
		[FieldOffset(28)] public IntPtr m_hWnd;
		/// <summary>
		/// CGXGridCore, Grid and CGridControl are three names for the same engine core at +80;
		/// writing through one changes what the others see.
		/// </summary>
		[FieldOffset(80)] public CGXGridCore CGXGridCore;
		[FieldOffset(80)] public CGXGridCore Grid;
		[FieldOffset(80)] public CGXGridCore CGridControl;
		/// <summary>
		/// Its address is what child-grid code passes around; FromHierarchy subtracts 1820 from
		/// such an address to get back to the struct.
		/// </summary>
		[FieldOffset(1820)] public IGXExHierarchyGrid m_hierarchyGrid;
		[FieldOffset(1844)] public int m_iChildGrid;
		[FieldOffset(1848)] public int m_bIsHeaderTableOfMainTable;
		/// <summary>
		/// GCHandle of the managed GridControl, stored as IntPtr; every managed callback here
		/// resolves the control through it.
		/// </summary>
		[FieldOffset(1872)] public IntPtr GridForm;
		/// <summary>
		/// One bit per grid number, read by GetAbsRow and SwitchChildGridDisplay; zero means the
		/// child grid for that number is not shown. Released in Free.
		/// </summary>
		[FieldOffset(1884)] public CGXBitArray m_abShowChildGrid;
		[FieldOffset(1908)] public int m_bHierarchyMode;
		[FieldOffset(1912)] public int m_bRowSetupPending;
		/// <summary>
		/// A separate unmanaged block, allocated and zeroed in ctor and freed in Free.
		/// </summary>
		[FieldOffset(1956)] public InternalArgs* m_HierGrid;
		/// <summary>
		/// Set by ctor to the same handle as GridForm. The child-grid methods and the parent row
		/// and column counts resolve their control through it.
		/// </summary>
		[FieldOffset(1992)] public IntPtr ParentGridForm;
		[FieldOffset(2000)] public CGXNoToolTipCtrlProxy* m_pCtrlTip;
		[FieldOffset(2008)] public int m_iTooltipHelpInitialized;
		[FieldOffset(2012)] public int m_iShowTooltip;
		/// <summary>
		/// Nonzero routes ScrollCellInView and ComposeStyleRowCol to the CGridControl name rather
		/// than CGXGridCore.
		/// </summary>
		[FieldOffset(2016)] public int m_iCGridCreated;
		/// <summary>
		/// Drives every client/explicit coordinate mapping in this struct, including SetRowCount
		/// and SetColCount.
		/// </summary>
		[FieldOffset(2020)] public int m_bShowHierarchy;
		/// <summary>
		/// Read in this struct only by GetRowCount and GetColCount, which enlarge the managed
		/// counts when it is set.
		/// </summary>
		[FieldOffset(2024)] public int m_bHierarchyView;
		/// <summary>
		/// When nonzero, OnLButtonClickedRowCol takes mouse capture for the duration of the engine
		/// call.
		/// </summary>
		[FieldOffset(2028)] public ushort m_wLastSplitLine;

		/// <summary>
		/// Returns an all-zero block of sizeof(MFCGridControl) bytes. Free relies on the zeros: a
		/// zero GridForm skips the handle release and a zero m_hState skips the core destructor, so
		/// a block that never went through ctor can still be passed to Free.
		/// </summary>
		public static void* Alloc()
		{
		// AllocHGlobal memory is neither zeroed nor moved by the garbage collector, so the next
		// line clears it, and pointers into it stay valid until FreeHGlobal.
		IntPtr p = Marshal.AllocHGlobal(sizeof(MFCGridControl));
		*(MFCGridControl*)p = default(MFCGridControl);
		return (void*)p;
		}
		/// <summary>
		/// Builds the grid in place: the engine core, and the GCHandle to the managed GridControl
		/// that native code reads at +1872.
		/// </summary>
		public static MFCGridControl* ctor(MFCGridControl* p, Cyrodor.Grid.GridControl gridControl)
		{
		// The core is constructed first, with the struct itself passed as its owning window,
		// because the window part occupies offset 0.
		global::CGXGridCore.Construct(&p->CGXGridCore, (CWnd*)p);
		// A Normal GCHandle keeps gridControl reachable while native code holds only a
		// pointer-sized value. Both fields receive the same single handle, so releasing it once
		// through GridForm invalidates ParentGridForm too.
		p->GridForm = p->ParentGridForm = GCHandle.ToIntPtr(GCHandle.Alloc(gridControl));
		// The InternalArgs block is zeroed before use because AllocHGlobal returns uninitialised
		// memory.
		p->m_HierGrid = (InternalArgs*)Marshal.AllocHGlobal(sizeof(InternalArgs));
		*p->m_HierGrid = default(InternalArgs);
		return p;
		}
		public static void Free(MFCGridControl* p)
		{
		// A zero GridForm means ctor never ran, so there is no handle to free.
		if (p->GridForm != IntPtr.Zero)
			GCHandle.FromIntPtr(p->GridForm).Free();
		// m_hState is zero only when the core was never constructed (as Alloc leaves it), so the
		// destructor runs only on a built core.
		if (p->CGXGridCore.m_hState != 0)
			global::CGXGridCore.Destruct(&p->CGXGridCore);
		Module.Destroy(&p->m_abShowChildGrid);
		Marshal.FreeHGlobal((IntPtr)p->m_HierGrid);
		// The struct's own block is freed last because every earlier step reads fields from it.
		Marshal.FreeHGlobal((IntPtr)p);
		}
		private static bool IsFlagSet(int flag)
		{
		return flag != 0;
		}
		// In the hierarchy layout client row n is explicit row 2n+1 and client column n is explicit
		// column n+1; the header row and column 0 stay where they are.
		internal static uint ClientToAbsRow(int bShowHierarchy, uint nRow)
		{
		// Example with the hierarchy shown: client row 3 becomes explicit row 7. Row 0 always maps
		// to itself; without the flag every row maps to itself.
		return IsFlagSet(bShowHierarchy) && nRow > 0 ? nRow * 2 + 1 : nRow;
		}
		internal static uint ClientToAbsCol(int bShowHierarchy, uint nCol)
		{
		// Example: client column 4 becomes explicit column 5, leaving explicit column 1 free
		// between the header column and the data.
		return IsFlagSet(bShowHierarchy) && nCol > 0 ? nCol + 1 : nCol;
		}
		internal static uint AbsToClientRow(int bShowHierarchy, uint nRow)
		{
		// Inverse of ClientToAbsRow: explicit 7 gives (7-1)>>1 = 3. The shift also folds explicit
		// 8 onto client row 3, and explicit 2 onto client row 0.
		return IsFlagSet(bShowHierarchy) && nRow > 0 ? (nRow - 1) >> 1 : nRow;
		}
		internal static uint AbsToClientCol(int bShowHierarchy, uint nCol)
		{
		// Inverse of ClientToAbsCol: explicit 5 gives client 4. Explicit 1 gives client 0, the
		// same as the header column.
		return IsFlagSet(bShowHierarchy) && nCol > 0 ? nCol - 1 : nCol;
		}
		public void EnableTooltips(bool bEnable)
		{
		// The engine takes a BOOL-style int, so true becomes 1 and false becomes 0.
		this.CGXGridCore.EnableToolTips(bEnable ? 1 : 0);
		}
		public void OnShowChildGrid(uint nRecord, int bShow)
		{
		// C# needs fixed to take the address of this in a struct method, even though the struct
		// itself lives in unmanaged memory.
		fixed (MFCGridControl* p = &this)
			Module.ShowChildGrid(&p->m_hierarchyGrid, nRecord, bShow);
		}
		/// <summary>The managed grid whose hierarchy interface (at +1820) h is, or null.</summary>
		internal static Cyrodor.Grid.GridControl FromHierarchy(IGXExHierarchyGrid* h)
		{
		// Valid only for an h that is the m_hierarchyGrid field of an MFCGridControl: stepping
		// back 1820 bytes reaches the struct start, and its GridForm handle yields the managed
		// control.
		return h == null ? null : (Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(((MFCGridControl*)((byte*)h - 1820))->GridForm).Target;
		}
		[DllImport("user32.dll")]
		private static extern IntPtr SetCapture(IntPtr hWnd);
		[DllImport("user32.dll")]
		private static extern bool ReleaseCapture();

		public unsafe uint GetHeaderCols()
		{

		// Returned in explicit columns and converted below when the hierarchy is shown.
		uint c= this . CGXGridCore . GetHeaderCols ( ) ;
		if (IsFlagSet(this.m_bShowHierarchy) && c > 1)
		{
			// Example: 6 explicit header columns give (6-2)>>1 = 2. Counts of 0 or 1 are returned
			// unchanged, so the subtraction cannot underflow.
			c = (c-2)>>1;		// from explicit to "outline" coordinates
		}
		return c;
		}
		public unsafe void FreezeRows(uint nOldFrozenRows, uint nOldHeaderRows, uint flags, int bCreateHint)
		{

		// Like every method here that has no Base suffix, it resolves the managed control from
		// GridForm and hands the call to its event. The matching Base method is the default path
		// into the engine core.
		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		gridControl.InvokeUpdateFrozenRows((int)nOldFrozenRows, (int)nOldHeaderRows, (Cyrodor.Grid.RedrawFlags)flags, bCreateHint != 0);
		}
		public unsafe void FreezeRowsBase(int nOldFrozenRows, int nOldHeaderRows, Cyrodor.Grid.RedrawFlags flags, bool bCreateHint)
		{
		// Counts and flags are cast straight back to the engine's unsigned types, and no
		// coordinate mapping is applied to frozen counts.
		this.CGXGridCore.FreezeRows((uint)nOldFrozenRows, (uint)nOldHeaderRows, (uint)flags, bCreateHint ? 1 : 0);
		}
		public unsafe void FreezeCols(uint nOldFrozenCols, uint nOldHeaderCols, uint flags, int bCreateHint)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		gridControl.InvokeUpdateFrozenCols((int)nOldFrozenCols, (int)nOldHeaderCols, (Cyrodor.Grid.RedrawFlags)flags, bCreateHint != 0);
		}
		public unsafe void FreezeColsBase(int nOldFrozenCols, int nOldHeaderCols, Cyrodor.Grid.RedrawFlags flags, bool bCreateHint)
		{
		this.CGXGridCore.FreezeCols((uint)nOldFrozenCols, (uint)nOldHeaderCols, (uint)flags, bCreateHint ? 1 : 0);
		}
		public unsafe int OnEditCopy()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// Native callers expect a BOOL-style int, so the managed bool is returned as 1 or 0.
		return gridControl.OnCopy() ? 1 : 0;
		}
		public unsafe bool OnEditCopyBase()
		{
		// _cast._bool turns the core's int result into a managed bool for the managed caller.
		return _cast._bool(this.CGXGridCore.OnEditCopy());
		}
		public unsafe int OnEditPaste()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.OnPaste() ? 1 : 0;
		}
		public unsafe bool OnEditPasteBase()
		{
		return _cast._bool(this.CGXGridCore.OnEditPaste());
		}
		public unsafe int OnEditCut()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.OnCut() ? 1 : 0;
		}
		public unsafe bool OnEditCutBase()
		{
		return _cast._bool(this.CGXGridCore.OnEditCut());
		}
		public unsafe int OnEditClear(int bStyleOrValue)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.OnClear(bStyleOrValue != 0)? 1 : 0;
		}
		public unsafe bool OnEditClearBase(bool bStyle)
		{
		return _cast._bool(this.CGXGridCore.OnEditClear(bStyle ? 1 : 0));
		}
		public unsafe int CanEditCopy()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.CanCopy()? 1 : 0;
		}
		public unsafe bool CanEditCopyBase()
		{
		return _cast._bool(this.CGXGridCore.CanEditCopy());
		}
		public unsafe int CanEditCut()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.CanCut()? 1 : 0;
		}
		public unsafe bool CanEditCutBase()
		{
		return _cast._bool(this.CGXGridCore.CanEditCut());
		}
		public unsafe int CanEditPaste()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.CanPaste()? 1 : 0;
		}
		public unsafe bool CanEditPasteBase()
		{
		return _cast._bool(this.CGXGridCore.CanEditPaste());
		}
		public unsafe int CanEditClear()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.CanClear()? 1 : 0;
		}
		public unsafe bool CanEditClearBase()
		{
		return _cast._bool(this.CGXGridCore.CanEditClear());
		}
		public unsafe void BeginTracking()
		{

		// Tracking is switched on with 1 and off again with 0 by EndTracking; callers pair the
		// two.
		this . CGXGridCore . SetTracking ( 1 ) ;
		}
		public unsafe void EndTracking()
		{

		this . CGXGridCore . SetTracking ( 0 ) ;
		}
		public unsafe int OnEditUndo()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.OnUndo()? 1 : 0;
		}
		public unsafe bool OnEditUndoBase()
		{
		return _cast._bool(this.CGXGridCore.OnEditUndo());
		}
		public unsafe int OnEditRedo()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.OnRedo()? 1 : 0;
		}
		public unsafe bool OnEditRedoBase()
		{
		return _cast._bool(this.CGXGridCore.OnEditRedo());
		}
		public unsafe int OnGridStoreDefaultColWidth(int nWidth)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// A whole-grid width has no row or column, so no coordinate mapping is needed.
		return gridControl.InvokeOnStoreDefaultColWidth(new StoreDefaultColWidthEventArgs(nWidth))? 1 : 0;
		}
		public unsafe bool OnGridStoreDefaultColWidthBase(StoreDefaultColWidthEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreDefaultColWidth(e.Width));
		}
		public unsafe int OnGridStoreDefaultRowHeight(int nHeight)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.InvokeOnStoreDefaultRowHeight(new StoreDefaultRowHeightEventArgs(nHeight))? 1 : 0;
		}
		public unsafe bool OnGridStoreDefaultRowHeightBase(StoreDefaultRowHeightEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreDefaultRowHeight(e.Height));
		}
		public unsafe int OnGridStoreFrozenCols(uint nFrozenCols, uint nHeaderCols)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// Frozen and header counts go to the managed side as raw numbers, with no client mapping.
		return gridControl.InvokeOnStoreFrozenCols(new StoreFrozenColsEventArgs((int)nFrozenCols, (int)nHeaderCols))? 1 : 0;
		}
		public unsafe bool OnGridStoreFrozenColsBase(StoreFrozenColsEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreFrozenCols((uint)e.FrozenCols, (uint)e.HeaderCols));
		}
		public unsafe int OnGridStoreFrozenRows(uint nFrozenRows, uint nHeaderRows)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.InvokeOnStoreFrozenRows(new StoreFrozenRowsEventArgs((int)nFrozenRows, (int)nHeaderRows))? 1 : 0;
		}
		public unsafe bool OnGridStoreFrozenRowsBase(StoreFrozenRowsEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreFrozenRows((uint)e.FrozenRows, (uint)e.HeaderRows));
		}
		public unsafe int OnGridStoreReadOnly(int bReadOnly)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.InvokeOnStoreReadOnly(new StoreReadOnlyEventArgs(bReadOnly != 0))? 1 : 0;
		}
		public unsafe bool OnGridStoreReadOnlyBase(StoreReadOnlyEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreReadOnly(e.ReadOnly ? 1 : 0));
		}
		public unsafe int OnGridStoreZoom(int nZoom, int bCreateHint)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		return gridControl.InvokeOnStoreZoom(new StoreZoomEventArgs(nZoom, (bCreateHint != 0)))? 1 : 0;
		}
		public unsafe bool OnGridStoreZoomBase(StoreZoomEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreZoom(e.Zoom, e.CreateHint ? 1 : 0));
		}
		public unsafe int StoreColWidth(uint nCol, int nWidth)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreColWidthEventArgs e = new StoreColWidthEventArgs();
		// With the hierarchy shown, explicit column 5 reaches handlers as client column 4.
		e.Col = (int)AbsToClientCol(this.m_bShowHierarchy, nCol);
		e.Width = nWidth;
		return gridControl.InvokeOnStoreColWidth(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreColWidthBase(StoreColWidthEventArgs e)
		{
		// The managed column is mapped back, so a handler that leaves e.Col at 4 stores the width
		// on explicit column 5.
		return _cast._bool(this.CGXGridCore.StoreColWidth(ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col), e.Width));
		}
		public unsafe int StoreRowHeight(uint nRow, int nHeight)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreRowHeightEventArgs e = new StoreRowHeightEventArgs();
		// Explicit row 7 reaches handlers as client row 3. Explicit row 8 also maps to 3.
		e.Row = (int)AbsToClientRow(this.m_bShowHierarchy, nRow);
		e.Height = nHeight;
		return gridControl.InvokeOnStoreRowHeight(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreRowHeightBase(StoreRowHeightEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreRowHeight(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), e.Height));
		}
		public unsafe int StoreHideRow(uint nRow, int bHide)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreHideRowEventArgs e = new StoreHideRowEventArgs();
		// Row mapping as in StoreRowHeight. The int BOOL bHide becomes a bool.
		e.Row = (int)AbsToClientRow(this.m_bShowHierarchy, nRow);
		e.Hide = bHide != 0;
		return gridControl.InvokeOnStoreHideRow(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreHideRowBase(StoreHideRowEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreHideRow(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), e.Hide ? 1 : 0));
		}
		public unsafe int StoreHideCol(uint nCol, int bHide)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreHideColEventArgs e = new StoreHideColEventArgs();
		e.Col = (int)AbsToClientCol(this.m_bShowHierarchy, nCol);
		e.Hide = bHide != 0;
		return gridControl.InvokeOnStoreHideCol(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreHideColBase(StoreHideColEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreHideCol(ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col), e.Hide ? 1 : 0));
		}
		public unsafe int StoreInsertRows(uint nRow, uint nCount, int bProcessed)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreInsertRowsEventArgs e = new StoreInsertRowsEventArgs();
		e.Row = (int)AbsToClientRow(this.m_bShowHierarchy, nRow);
		// Only the start row is mapped; the count passes through unchanged.
		e.Count = (int)nCount;
		e.Processed = bProcessed != 0;
		return gridControl.InvokeOnStoreInsertRows(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreInsertRowsBase(StoreInsertRowsEventArgs e)
		{
		fixed (MFCGridControl* p = &this)
			return _cast._bool(Module.StoreInsertRows((ColumnHierarchy*)&p->CGXGridCore, ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), (uint)e.Count, e.Processed ? 1 : 0));
		}
		public unsafe int StoreRemoveRows(uint nFromRow, uint nToRow, int bProcessed)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreRemoveRowsEventArgs e = new StoreRemoveRowsEventArgs();
		// Both ends are mapped separately, so explicit rows 3 to 9 become client rows 1 to 4.
		e.FromRow = (int)AbsToClientRow(this.m_bShowHierarchy, nFromRow);
		e.ToRow = (int)AbsToClientRow(this.m_bShowHierarchy, nToRow);
		e.Processed = bProcessed != 0;
		return gridControl.InvokeOnStoreRemoveRows(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreRemoveRowsBase(StoreRemoveRowsEventArgs e)
		{
		fixed (MFCGridControl* p = &this)
			return _cast._bool(Module.StoreRemoveRows((ColumnHierarchy*)&p->CGXGridCore, ClientToAbsRow(this.m_bShowHierarchy, (uint)e.FromRow), ClientToAbsRow(this.m_bShowHierarchy, (uint)e.ToRow), e.Processed ? 1 : 0));
		}
		public unsafe int StoreMoveRows(uint nFromRow, uint nToRow, uint nDestRow, int bProcessed)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreMoveRowsEventArgs e = new StoreMoveRowsEventArgs();
		// From, to and destination rows are each mapped with the same rule.
		e.FromRow = (int)AbsToClientRow(this.m_bShowHierarchy, nFromRow);
		e.ToRow = (int)AbsToClientRow(this.m_bShowHierarchy, nToRow);
		e.DestinationRow = (int)AbsToClientRow(this.m_bShowHierarchy, nDestRow);
		e.Processed = bProcessed != 0;
		return gridControl.InvokeOnStoreMoveRows(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreMoveRowsBase(StoreMoveRowsEventArgs e)
		{
		fixed (MFCGridControl* p = &this)
			return _cast._bool(Module.StoreMoveRows((ColumnHierarchy*)&p->CGXGridCore, ClientToAbsRow(this.m_bShowHierarchy, (uint)e.FromRow), ClientToAbsRow(this.m_bShowHierarchy, (uint)e.ToRow), ClientToAbsRow(this.m_bShowHierarchy, (uint)e.DestinationRow), e.Processed ? 1 : 0));
		}
		public unsafe int StoreInsertCols(uint nCol, uint nCount, int bProcessed)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreInsertColsEventArgs e = new StoreInsertColsEventArgs();
		e.Col = (int)AbsToClientCol(this.m_bShowHierarchy, nCol);
		e.Count = (int)nCount;
		e.Processed = bProcessed != 0;
		return gridControl.InvokeOnStoreInsertCols(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreInsertColsBase(StoreInsertColsEventArgs e)
		{
		// Columns go straight to the core after mapping; only the start column is converted, and
		// the count is not.
		return _cast._bool(this.CGXGridCore.StoreInsertCols(ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col), (uint)e.Count, e.Processed ? 1 : 0));
		}
		public unsafe int StoreRemoveCols(uint nFromCol, uint nToCol, int bProcessed)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreRemoveColsEventArgs e = new StoreRemoveColsEventArgs();
		e.FromCol = (int)AbsToClientCol(this.m_bShowHierarchy, nFromCol);
		e.ToCol = (int)AbsToClientCol(this.m_bShowHierarchy, nToCol);
		e.Processed = bProcessed != 0;
		return gridControl.InvokeOnStoreRemoveCols(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreRemoveColsBase(StoreRemoveColsEventArgs e)
		{
		// Both ends of the column range are mapped back independently.
		return _cast._bool(this.CGXGridCore.StoreRemoveCols(ClientToAbsCol(this.m_bShowHierarchy, (uint)e.FromCol), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.ToCol), e.Processed ? 1 : 0));
		}
		public unsafe int StoreMoveCols(uint nFromCol, uint nToCol, uint nDestCol, int bProcessed)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreMoveColsEventArgs e = new StoreMoveColsEventArgs();
		e.FromCol = (int)AbsToClientCol(this.m_bShowHierarchy, nFromCol);
		e.ToCol = (int)AbsToClientCol(this.m_bShowHierarchy, nToCol);
		e.DestinationCol = (int)AbsToClientCol(this.m_bShowHierarchy, nDestCol);
		e.Processed = bProcessed != 0;
		return gridControl.InvokeOnStoreMoveCols(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreMoveColsBase(StoreMoveColsEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.StoreMoveCols(ClientToAbsCol(this.m_bShowHierarchy, (uint)e.FromCol), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.ToCol), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.DestinationCol), e.Processed ? 1 : 0));
		}
		public unsafe int StoreCopyCells(CGXRange* range, uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreCopyCellsEventArgs e = new StoreCopyCellsEventArgs();
		// The native range is wrapped for the managed side; only the target row and column are
		// mapped to client coordinates.
		e.Range = new Cyrodor.Grid._reversemarshal.Range(range);
		e.Row = (int)AbsToClientRow(this.m_bShowHierarchy, nRow);
		e.Col = (int)AbsToClientCol(this.m_bShowHierarchy, nCol);
		return gridControl.InvokeOnStoreCopyCells(e) ? 1 : 0;
		}
		public unsafe bool OnGridStoreCopyCellsBase(StoreCopyCellsEventArgs e)
		{
		Cyrodor.Grid._marshal.CGXRange rg;
		// Copies the managed range into a stack-allocated native CGXRange, which lives only for
		// this call.
		Module.op_Assign(&rg, e.Range);
		// The range is passed to the core as copied, while the target row and column are mapped
		// back to explicit coordinates.
		return _cast._bool(this.CGXGridCore.StoreCopyCells((CGXRange*)&rg, ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col)));
		}
		public unsafe int OnLeftCell(uint nRow, uint nCol, uint nNewRow, uint nNewCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// Both the old and the new cell are mapped, so handlers see client coordinates for each.
		LeftCellEventArgs e = new LeftCellEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		e.NewRow = (int)AbsToClientRow(this.m_bShowHierarchy, nNewRow);
		e.NewCol = (int)AbsToClientCol(this.m_bShowHierarchy, nNewCol);
		// Allowed unless a handler or the grid says otherwise.
		e.Refresh = true;
		return gridControl.InvokeOnLeftCell(e) ? 1 : 0;
		}
		public unsafe bool OnLeftCellBase(LeftCellEventArgs e)
		{
		// All four coordinates are mapped back before the core decides whether the current cell
		// may leave.
		return _cast._bool(this.CGXGridCore.OnLeftCell(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col), ClientToAbsRow(this.m_bShowHierarchy, (uint)e.NewRow), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.NewCol)));
		}
		public unsafe void OnMovedCurrentCell(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// A notification only: there is no result to return to the engine.
		MovedCurrentCellEventArgs e = new MovedCurrentCellEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		gridControl.InvokeOnMovedCurrentCell(e);
		}
		public unsafe void OnMovedCurrentCellBase(MovedCurrentCellEventArgs e)
		{
		this.CGXGridCore.OnMovedCurrentCell(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col));
		}
		public unsafe void OnInitCurrentCell(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		InitCurrentCellEventArgs e = new InitCurrentCellEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		gridControl.InvokeOnInitCurrentCell(e);
		}
		public unsafe void OnInitCurrentCellBase(InitCurrentCellEventArgs e)
		{
		this.CGXGridCore.OnInitCurrentCell(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col));
		}
		public unsafe int OnStartEditing(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StartEditingEventArgs e = new StartEditingEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		// Allowed unless a handler or the grid says otherwise.
		e.CanStart = true;
		return gridControl.InvokeOnStartEditing(e) ? 1 : 0;
		}
		public unsafe bool OnStartEditingBase(StartEditingEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.OnStartEditing(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col)));
		}
		public unsafe void OnModifyCell(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		ModifyCellEventArgs e = new ModifyCellEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		gridControl.InvokeOnModifyCell(e);
		}
		public unsafe void OnModifyCellBase(ModifyCellEventArgs e)
		{
		this.CGXGridCore.OnModifyCell(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col));
		}
		public unsafe int OnValidateCell(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		ValidateCellEventArgs e = new ValidateCellEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		// Allowed unless a handler or the grid says otherwise.
		e.IsValid = true;
		return gridControl.InvokeOnValidateCell(e) ? 1 : 0;
		}
		public unsafe bool OnValidateCellBase(ValidateCellEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.OnValidateCell(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col)));
		}
		public unsafe int OnEndEditing(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		EndEditingEventArgs e = new EndEditingEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		// Allowed unless a handler or the grid says otherwise.
		e.IsValid = true;
		return gridControl.InvokeOnEndEditing(e) ? 1 : 0;
		}
		public unsafe bool OnEndEditingBase(EndEditingEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.OnEndEditing(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col)));
		}
		public unsafe int OnCancelEditing(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		CancelEditingEventArgs e = new CancelEditingEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		// Allowed unless a handler or the grid says otherwise.
		e.CanCancel = true;
		return gridControl.InvokeOnCancelEditing(e) ? 1 : 0;
		}
		public unsafe bool OnCancelEditingBase(CancelEditingEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.OnCancelEditing(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col)));
		}
		public unsafe void OnCanceledEditing(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		CanceledEditingEventArgs e = new CanceledEditingEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		gridControl.InvokeOnCanceledEditing(e);
		}
		public unsafe void OnCanceledEditingBase(CanceledEditingEventArgs e)
		{
		this.CGXGridCore.OnCanceledEditing(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col));
		}
		public unsafe int OnDeleteCell(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		DeleteCellEventArgs e = new DeleteCellEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol));
		// Allowed unless a handler or the grid says otherwise.
		e.CanDelete = true;
		return gridControl.InvokeOnDeleteCell(e) ? 1 : 0;
		}
		public unsafe bool OnDeleteCellBase(DeleteCellEventArgs e)
		{
		return _cast._bool(this.CGXGridCore.OnDeleteCell(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col)));
		}
		public unsafe int CanSelectCurrentCell(int bSelect, uint nRow, uint nCol, uint nOldRow, uint nOldCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// No Base counterpart exists here: the managed control gives the answer directly, with the
		// new and old cells both in client coordinates.
		return gridControl.CanSelectCurrentCell(bSelect != 0, (int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol), (int)AbsToClientRow(this.m_bShowHierarchy, nOldRow), (int)AbsToClientCol(this.m_bShowHierarchy, nOldCol)) ? 1 : 0;
		}
		/// <summary>A mouse button (0 left, 1 right, 2 middle) pressed on a cell: its Hit event.</summary>
		public unsafe int OnButtonHitRowCol(int button, uint nRow, uint nCol, uint flags, System.Drawing.Point point)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		int row = (int)AbsToClientRow(this.m_bShowHierarchy, nRow), col = (int)AbsToClientCol(this.m_bShowHierarchy, nCol);
		// Button 0 raises the left event and 1 the right; any other value, not just 2, raises the
		// middle event.
		bool go = button == 0 ? gridControl.InvokeOnLButtonHitRowCol(new LButtonHitRowColEventArgs(row, col, (int)flags, point))
			: button == 1 ? gridControl.InvokeOnRButtonHitRowCol(new RButtonHitRowColEventArgs(row, col, (int)flags, point))
			: gridControl.InvokeOnMButtonHitRowCol(new MButtonHitRowColEventArgs(row, col, (int)flags, point));
		return go ? 1 : 0;
		}
		public unsafe int OnButtonClickedRowCol(int button, uint nRow, uint nCol, uint flags, System.Drawing.Point point)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		int row = (int)AbsToClientRow(this.m_bShowHierarchy, nRow), col = (int)AbsToClientCol(this.m_bShowHierarchy, nCol);
		// Same dispatch by button number as OnButtonHitRowCol, for completed clicks.
		bool go = button == 0 ? gridControl.InvokeOnLButtonClickedRowCol(new LButtonClickedRowColEventArgs(row, col, (int)flags, point))
			: button == 1 ? gridControl.InvokeOnRButtonClickedRowCol(new RButtonClickedRowColEventArgs(row, col, (int)flags, point))
			: gridControl.InvokeOnMButtonClickedRowCol(new MButtonClickedRowColEventArgs(row, col, (int)flags, point));
		return go ? 1 : 0;
		}
		public unsafe bool OnLButtonClickedRowColBase(LButtonClickedRowColEventArgs e)
		{
		// The engine's part goes through the hierarchy's dispatcher (a hierarchical grid takes the clicks on its record
		// boxes) with the cell under the point: the client column 0 stands for both the row header and the boxes.
		CPoint point;
		uint row, col;
		point.x = e.Point.X;
		point.y = e.Point.Y;
		// e.Row and e.Col are not used: the cell is found again by hit-testing the point, which
		// yields explicit coordinates. These are passed on unmapped.
		this.CGXGridCore.HitTest(point.x, point.y, out row, out col);
		fixed (MFCGridControl* p = &this)
			return _cast._bool(Module.OnLButtonClickedRowCol((ColumnHierarchy*)&p->CGXGridCore, row, col, (uint)e.Flags, point));
		}
		public unsafe int OnButtonDblClkRowCol(int button, uint nRow, uint nCol, uint flags, System.Drawing.Point point)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		int row = (int)AbsToClientRow(this.m_bShowHierarchy, nRow), col = (int)AbsToClientCol(this.m_bShowHierarchy, nCol);
		// Same dispatch by button number, for double clicks.
		bool go = button == 0 ? gridControl.InvokeOnLButtonDblClkRowCol(new LButtonDblClkRowColEventArgs(row, col, (int)flags, point))
			: button == 1 ? gridControl.InvokeOnRButtonDblClkRowCol(new RButtonDblClkRowColEventArgs(row, col, (int)flags, point))
			: gridControl.InvokeOnMButtonDblClkRowCol(new MButtonDblClkRowColEventArgs(row, col, (int)flags, point));
		return go ? 1 : 0;
		}
		public unsafe void OnClickedButtonRowCol(uint nRow, uint nCol)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// Notification for a button inside a cell; it returns nothing to the engine.
		gridControl.InvokeOnClickedButtonRowCol(new ClickedButtonRowColEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol)));
		}
		public unsafe void OnDrawTopLeftBottomRight(uint nTop, uint nLeft, uint nBottom, uint nRight, CDC* pDC)
		{

		// The cells of the range are drawn through the managed DrawTopLeftBottomRight event;
		// DrawTopLeftBottomRightBase draws them.
		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// The raw device context is wrapped in a CDCPointer so handlers can pass it back to the
		// Base method.
		gridControl.InvokeOnDrawTopLeftBottomRight(new DrawTopLeftBottomRightEventArgs((int)AbsToClientRow(this.m_bShowHierarchy, nTop), (int)AbsToClientCol(this.m_bShowHierarchy, nLeft), (int)AbsToClientRow(this.m_bShowHierarchy, nBottom), (int)AbsToClientCol(this.m_bShowHierarchy, nRight), new CDCPointer((IntPtr)pDC)));
		}
		public unsafe void OnDrawTopLeftBottomRightBase(DrawTopLeftBottomRightEventArgs e)
		{
		// Passes the wrapped raw pointer back to the core with the range mapped to explicit rows
		// and columns.
		this.CGXGridCore.DrawTopLeftBottomRight(ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Top), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Left), ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Bottom), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Right), (CDC*)e.CDC.CDC);
		}
		public unsafe int GetStyleRowCol(uint nRow, uint nCol, CGXStyle* pStyle, int mt, int nType)
		{

		// The engine asks for the style of a cell; the managed side may supply it (Stored) or
		// leave it to GetStyleRowColBase.
		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		GetStyleRowColEventArgs e = new GetStyleRowColEventArgs();
		e.Row = (int)AbsToClientRow(this.m_bShowHierarchy, nRow);
		e.Col = (int)AbsToClientCol(this.m_bShowHierarchy, nCol);
		// The Style wraps the engine's pointer, and the Base method passes e.Style.CGXStyle back
		// to the engine.
		e.Style = new Style(pStyle);
		// The raw ints are cast to the enums without range checks, so unknown values pass through
		// as they are.
		e.ModifyType = (CellModifyType)mt;
		e.RetrievalType = (CellValueType)nType;
		return gridControl.OnGetStyleRowCol(e) ? 1 : 0;
		}
		public unsafe bool GetStyleRowColBase(GetStyleRowColEventArgs e)
		{
		fixed (MFCGridControl* p = &this)
			return _cast._bool(Module.GetStyleRowCol((ColumnHierarchy*)&p->CGXGridCore, ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col), e.Style.CGXStyle, (int)e.ModifyType, (int)e.RetrievalType));
		}
		public unsafe void DrawGridItem(CDC* pDC, uint nRow, uint nCol, CRect* rect, CGXStyle* pStyle)
		{

		// Each cell is drawn through the managed DrawGridItem event; DrawGridItemBase draws it.
		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// The native CRect is given as left, top, right and bottom edges, so FromLTRB keeps them
		// as edges rather than as a width and height.
		System.Drawing.Rectangle rc = System.Drawing.Rectangle.FromLTRB(rect->left, rect->top, rect->right, rect->bottom);
		gridControl.InvokeOnDrawGridItem(new DrawGridItemEventArgs(CDC.Graphics(pDC), (int)AbsToClientRow(this.m_bShowHierarchy, nRow), (int)AbsToClientCol(this.m_bShowHierarchy, nCol), rc, new Style(pStyle)));
		}
		public unsafe void DrawGridItemBase(DrawGridItemEventArgs e)
		{
		// A temporary native DC is made from the managed Graphics and deleted after the core has
		// drawn.
		CDC* dc = CDC.FromGraphics(e.Graphics);
		CRect rc;
		rc.left = e.WindowRect.Left;
		rc.top = e.WindowRect.Top;
		rc.right = e.WindowRect.Right;
		rc.bottom = e.WindowRect.Bottom;
		// The managed rectangle is copied back edge by edge into a stack CRect, and the cell is
		// mapped back to explicit coordinates.
		this.CGXGridCore.DrawGridItem(dc, ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col), &rc, e.Style.CGXStyle);
		CDC.Delete(dc);
		}
		public unsafe int StoreStyleRowCol(uint nRow, uint nCol, CGXStyle* pStyle, int mt, int nType)
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		StoreStyleRowColEventArgs e = new StoreStyleRowColEventArgs();
		e.Row = (int)AbsToClientRow(this.m_bShowHierarchy, nRow);
		e.Col = (int)AbsToClientCol(this.m_bShowHierarchy, nCol);
		e.Style = new Style(pStyle);
		e.ModifyType = (CellModifyType)mt;
		e.RetrievalType = (CellValueType)nType;
		// Same argument building as GetStyleRowCol, but the managed side is asked to store the
		// style rather than supply it.
		return gridControl.InvokeOnStoreStyleRowCol(e) ? 1 : 0;
		}
		public unsafe bool StoreStyleRowColBase(StoreStyleRowColEventArgs e)
		{
		fixed (MFCGridControl* p = &this)
			return _cast._bool(Module.StoreStyleRowCol((ColumnHierarchy*)&p->CGXGridCore, ClientToAbsRow(this.m_bShowHierarchy, (uint)e.Row), ClientToAbsCol(this.m_bShowHierarchy, (uint)e.Col), e.Style.CGXStyle, (int)e.ModifyType, (int)e.RetrievalType));
		}
		public unsafe uint GetRowCount()
		{
		uint nrows;

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// The base count comes from the managed control, not from the core.
		nrows = (uint)gridControl.InvokeGetRowCount();
        if (IsFlagSet(this.m_bHierarchyView) && nrows > 0)  
        {   // each data row appears twice: once before and once after its child grid row
			// Example: 5 data rows give 12. A count of 0 stays 0.
			nrows = nrows * 2 + 2;
		}
		return nrows;
		}
		public unsafe uint GetParentGridRowCount()
		{

		// Uses ParentGridForm, which ctor sets to the same control as GridForm.
		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(ParentGridForm).Target);
		return (uint)gridControl.InvokeGetRowCount();
		}
		public unsafe int GetNumberCols()
		{

		// The core's count is explicit and includes the hierarchy columns.
		uint ncols = this . CGXGridCore . GetNumberCols ( ) ;
        if (IsFlagSet(this.m_bShowHierarchy) && ncols > 1)
        {
			// This subtracts the 2 hierarchy columns that SetColCount adds. For example, 10 gives
			// 8. The guard ncols > 1 keeps 0 and 1 from underflowing to a huge uint.
			ncols = ncols - 2;
		}
		return unchecked((int)ncols);
		}
		public unsafe uint GetColCount()
		{
		uint ncols;

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(GridForm).Target);
		// Managed count, enlarged below when the hierarchy view flag is set.
		ncols = (uint)gridControl.InvokeGetColCount();
        if (IsFlagSet(this.m_bHierarchyView) && ncols > 0)
        { // data columns are separated by the level hierarchy columns
			// Example: 8 data columns give 10. A count of 0 stays 0.
			ncols = ncols+2;
		}
		return ncols;
		}
		public unsafe uint GetParentGridColCount()
		{

		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(ParentGridForm).Target);
		return (uint)gridControl.InvokeGetColCount();
		}
		public unsafe int GetNumberParentGridCols()
		{

		// Same adjustment as GetNumberCols, applied to the parent-grid column count.
		uint ncols = this . CGXGridCore . GetNumberParentGridCols ( ) ;
        if (IsFlagSet(this.m_bShowHierarchy) && ncols > 1)
        { // subtract the 2 hierarchy columns
			ncols = ncols-2;
		}
		return unchecked((int)ncols);
		}
		public unsafe int OnLButtonClickedRowCol(uint flags, CPoint point)
		{
			IntPtr hWndPrevCapture = IntPtr.Zero;
			// Capture is taken when a split line is active or when bit 0 of flags is set.
			bool bCaptured = (this.m_wLastSplitLine != 0)||((1 & flags) != 0);
			if (bCaptured)
			{
				// SetCapture returns the window that held capture before, or zero if none did;
				// that value decides the restore step below.
				hWndPrevCapture = SetCapture(this.m_hWnd);
			}

			// The core sees the flags and point unchanged; capture only surrounds the call.
			int iReturn = this.CGXGridCore.OnLButtonClickedRowCol(flags, point);
			// Capture goes back to the window that held it before, or is released if none did.
			if (hWndPrevCapture != IntPtr.Zero)
			{
				SetCapture(hWndPrevCapture);
			}
			else if (bCaptured)
			{
				ReleaseCapture();
			}
			return iReturn;
		}
		public unsafe CGXNoToolTipCtrlProxy* GetCGXNoToolTipCtrl()
		{

		return this . m_pCtrlTip ;
		}
		public unsafe void ShowTooltipWindow(int bShow)
		{
		// The enable call is made only once tooltip help is initialised, but the requested state
		// is always recorded in m_iShowTooltip.
		if (this.m_iTooltipHelpInitialized != 0)
		{
			this.EnableTooltips(bShow != 0);
		}
		this.m_iShowTooltip = bShow;
		}
		public unsafe void OnGridActivate()
		{
		this.GridWnd.OnGridActivate();
		}
		public unsafe void OnGridDeactivate()
		{
		this.GridWnd.OnGridDeactivate();
		}
		public unsafe CString* GetValueRowCol(uint nRow, uint nCol)
		{
		// Takes client coordinates and returns the core's string pointer as it is.
		return this.CGXGridCore.GetValueRowCol(ClientToAbsRow(this.m_bShowHierarchy, nRow), ClientToAbsCol(this.m_bShowHierarchy, nCol));
		}
		public unsafe CString* GetExpressionRowCol(uint nRow, uint nCol)
		{
		return this.CGXGridCore.GetExpressionRowCol(ClientToAbsRow(this.m_bShowHierarchy, nRow), ClientToAbsCol(this.m_bShowHierarchy, nCol));
		}
		public unsafe int InsertCols(uint nCol, uint nCount, int* anWidthArray, CObArray* pCellsArray, CObArray* pColsArray, uint nRowCount, uint flags, int ctCmd)
		{

		// Only the start column is mapped. nCount, the width array and the cell arrays pass
		// through in core terms.
		return this . CGXGridCore . InsertCols ( ClientToAbsCol ( this . m_bShowHierarchy , nCol) , nCount , anWidthArray , pCellsArray , pColsArray , nRowCount , flags , ctCmd) ;
		}
		public unsafe int SetColWidth(uint nFromCol, uint nToCol, int nWidth, int* anWidthArray, uint flags, int ctCmd)
		{
		return this.CGXGridCore.SetColWidth(ClientToAbsCol(this.m_bShowHierarchy, nFromCol), ClientToAbsCol(this.m_bShowHierarchy, nToCol), nWidth, anWidthArray, flags, ctCmd);
		}
		public unsafe int SetRowHeight(uint nFromRow, uint nToRow, int nHeight, int* anHeightArray, uint flags, int ctCmd)
		{
		return this.CGXGridCore.SetRowHeight(ClientToAbsRow(this.m_bShowHierarchy, nFromRow), ClientToAbsRow(this.m_bShowHierarchy, nToRow), nHeight, anHeightArray, flags, ctCmd);
		}
		public unsafe CRect* CalcRectFromRowColEx(CRect* c, uint nRow, uint nCol)
		{
		// Returns c itself, the same buffer the core was given, after mapping the cell to explicit
		// coordinates.
		this . CGXGridCore . CalcRectFromRowColEx ( c , ClientToAbsRow ( this . m_bShowHierarchy , nRow) , ClientToAbsCol ( this . m_bShowHierarchy , nCol) ) ;
		return c;
		}
		public unsafe CRect* CalcRectFromRowColEx(CRect* c, uint nStartRow, uint nStartCol, uint nEndRow, uint nEndCol)
		{
		// Both corners of the range are mapped independently before the core computes the
		// rectangle.
		this . CGXGridCore . CalcRectFromRowColEx ( c , ClientToAbsRow ( this . m_bShowHierarchy , nStartRow) , ClientToAbsCol ( this . m_bShowHierarchy , nStartCol) , ClientToAbsRow ( this . m_bShowHierarchy , nEndRow) , ClientToAbsCol ( this . m_bShowHierarchy , nEndCol) ) ;
		return c;
		}
		public unsafe int EnlargeCellRangeEx(uint nFromCol, uint nToCol, int nAbortAt)
		{
		return this.CGXGridCore.EnlargeCellRangeEx(ClientToAbsCol(this.m_bShowHierarchy, nFromCol), ClientToAbsCol(this.m_bShowHierarchy, nToCol), nAbortAt);
		}
		public unsafe int EnlargeCellRangeRowsEx(uint nFromRow, uint nToRow, int nAbortAt)
		{
		return this.CGXGridCore.EnlargeCellRangeRowsEx(ClientToAbsRow(this.m_bShowHierarchy, nFromRow), ClientToAbsRow(this.m_bShowHierarchy, nToRow), nAbortAt);
		}
		public unsafe uint GetClientRow(uint nRow)
		{
		// The argument is mapped from client to explicit before the core call, but the core's
		// result is returned without mapping back.
		return this.CGXGridCore.GetClientRow(ClientToAbsRow(this.m_bShowHierarchy, nRow));
		}
		public unsafe uint GetClientCol(uint nCol)
		{
		return this.CGXGridCore.GetClientCol(ClientToAbsCol(this.m_bShowHierarchy, nCol));
		}
		public unsafe uint GetRow(uint nClientRow)
		{
		return this.CGXGridCore.GetRow(ClientToAbsRow(this.m_bShowHierarchy, nClientRow));
		}
		public unsafe uint GetCol(uint nClientCol)
		{
		return this.CGXGridCore.GetCol(ClientToAbsCol(this.m_bShowHierarchy, nClientCol));
		}
		public unsafe int IsCurrentCell(uint nRow, uint nCol, int bIgnorePrint)
		{
		// bIgnorePrint passes through; only the cell is mapped.
		return this.CGXGridCore.IsCurrentCell(ClientToAbsRow(this.m_bShowHierarchy, nRow), ClientToAbsCol(this.m_bShowHierarchy, nCol), bIgnorePrint);
		}
		public unsafe int SetRowCount(uint nRows, uint flags)
		{
		uint nAbsRows = nRows;
		if (IsFlagSet(this.m_bShowHierarchy))
		{
			// Example: 5 client rows become 12 explicit rows, matching GetRowCount. Unlike
			// GetRowCount, 0 here becomes 2.
			nAbsRows = nRows * 2 + 2;
		}
		return this.CGXGridCore.SetRowCount(nAbsRows, flags);
		}
		public unsafe int SetColCount(uint nCols, uint flags)
		{
		uint nAbsCols = nCols;
		if (IsFlagSet(this.m_bShowHierarchy))
		{
			// Example: 8 client columns become 10 explicit columns, which GetNumberCols turns back
			// into 8. A count of 0 becomes 2.
			nAbsCols = nCols + 2;
		}
		return this.CGXGridCore.SetColCount(nAbsCols, flags);
		}
		public unsafe uint GetSelectedCols(CDWordArray* awCols, int bRangeColsOnly, int bCanUseCurrentCell)
		{
		// Columns are returned in the core's explicit coordinates. No client mapping is applied
		// here, and none is applied to rows either.
		return this . CGXGridCore . GetSelectedCols ( awCols , bRangeColsOnly , bCanUseCurrentCell ) ;
		}
		public unsafe uint GetSelectedRows(CDWordArray* awRows, int bRangeRowsOnly, int bCanUseCurrentCell)
		{
		return this . CGXGridCore . GetSelectedRows ( awRows , bRangeRowsOnly , bCanUseCurrentCell ) ;
		}
		public unsafe int ScrollCellInView(uint nRow, uint nCol, uint flags, int bFloatCell)
		{
		uint nAbsRow, nAbsCol;
		nAbsCol = ClientToAbsCol(this.m_bShowHierarchy, nCol);
		nAbsRow = ClientToAbsRow(this.m_bShowHierarchy, nRow);

		// Both branches receive the same mapped coordinates; only the name used to reach the core
		// differs.
		if (this.m_iCGridCreated == 0)
		{
			return this.CGXGridCore.ScrollCellInView(nAbsRow, nAbsCol, flags, bFloatCell);
		}
		else
		{
			return this.CGridControl.ScrollCellInView(nAbsRow, nAbsCol, flags, bFloatCell);
		}
		}
		public unsafe CGXControl* GetControl(uint nRow, uint nCol)
		{

		// The control for a cell is looked up at the explicit position matching the client cell.
		return this.CGXGridCore.GetControl(ClientToAbsRow(this.m_bShowHierarchy, nRow), ClientToAbsCol(this.m_bShowHierarchy, nCol));
		}
		public unsafe void ComposeStyleRowCol(uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard)
		{
			uint nAbsCol = ClientToAbsCol(this.m_bShowHierarchy, nCol);
			uint nAbsRow = ClientToAbsRow(this.m_bShowHierarchy, nRow);

			// This uses the same routing rule as ScrollCellInView. Note that the first branch is a
			// single unbraced statement spread over two lines.
			if (this.m_iCGridCreated == 0)
      
				this.CGXGridCore.ComposeStyleRowCol(nAbsRow, nAbsCol, pStyle,
					bApplyStandard);
			else
			{
				this.CGridControl.ComposeStyleRowCol(nAbsRow, nAbsCol, pStyle, bApplyStandard);
			}
		}
		public unsafe int QuerySplitGrid(uint nRow, uint nCol, uint flags)
		{

		// The split query receives the cell in explicit coordinates, with flags unchanged.
		return this . CGXGridCore . QuerySplitGrid ( ClientToAbsRow ( this . m_bShowHierarchy , nRow) , ClientToAbsCol ( this . m_bShowHierarchy , nCol) , flags)  ;
		}
		public unsafe uint GetFrozenRows()
		{
		uint nFrozenRows;
		// While saved values are in use, they are reported instead of the live frozen counts.
		if (this.CGXGridCore.m_bUseSavedFrozen != 0)
		{
			nFrozenRows = (uint)this.CGXGridCore.m_nSavedFrozenRows;
		}
		else
			nFrozenRows = (uint)this.CGXGridCore.m_nFrozenRows;

		// Example with the hierarchy shown: 5 frozen explicit rows are reported as (5-1)>>1 = 2
		// client rows.
		return AbsToClientRow(this.m_bShowHierarchy, nFrozenRows);
		}
		public unsafe uint GetFrozenCols()
		{
		uint nFrozenCols;
		if (this.CGXGridCore.m_bUseSavedFrozen != 0)
		{
			nFrozenCols = (uint)this.CGXGridCore.m_nSavedFrozenCols;
		}
		else
			nFrozenCols = (uint)this.CGXGridCore.m_nFrozenCols;

		// Example: 3 frozen explicit columns are reported as 2 client columns.
		return AbsToClientCol(this.m_bShowHierarchy, nFrozenCols);
		}
		public unsafe void CreateChildGrid(uint nRow, ushort nControlID, IGXExHierarchyGrid** pHierGrid, int* bPM)
		{
		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(ParentGridForm).Target);
		Cyrodor.Grid.GridControl childControl = null;
		// The row is passed on unmapped, and CreateChildAt fills childControl through the ref
		// argument.
		gridControl.CreateChildAt((int)nRow, ref childControl);
		// The pointer handed back is the child's +1820 field, which FromHierarchy can turn back
		// into the child's managed control.
		MFCGridControl* pChild = childControl.MFCGrid;
		*pHierGrid = pChild != null ? &pChild->m_hierarchyGrid : null;
		}
		public unsafe void AttachChildGrid(uint nRow, IGXExHierarchyGrid* pChild)
		{
		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(ParentGridForm).Target);
		// Attaching is done by the parent, so nothing happens for a grid without one.
		Cyrodor.Grid.GridControl parentControl = gridControl.GetParent();
		if (parentControl != null)
		{
			// The row is mapped with the parent's hierarchy flag, because the row number belongs
			// to the parent's layout.
			parentControl.AddChildGrid((int)AbsToClientRow(parentControl.MFCGrid->m_bShowHierarchy, nRow), gridControl);
		}
		}
		public unsafe int GetChildGridHeight(uint nRow, int nHeight)
		{
		Cyrodor.Grid.GridControl gridControl = ((Cyrodor.Grid.GridControl)GCHandle.FromIntPtr(ParentGridForm).Target);
		// The row is mapped with this grid's own flag before the managed control is asked for the
		// height.
		return gridControl.GetChildGridHeight((int)AbsToClientRow(this.m_bShowHierarchy, nRow), nHeight);
		}
		public unsafe int GetAbsRow(uint nRow)
		{
			// Pairs of explicit rows share a grid number: rows 1 and 2 give 1, and rows 5 and 6
			// give 3.
			uint nGridNo = (nRow + 1) >> 1;
		
			if (nGridNo == 1)
			{ // first grid
				// For grid number 1, the answer depends on whether this grid is a child that is
				// not the main table's header table.
				if (this.m_iChildGrid!=0 && this.m_bIsHeaderTableOfMainTable==0)
				{ // child grid
					return 1;
				}
				else
				{ // main grid
					return 2;
				}
			}
			else // > first grid
			{
				// For later grid numbers, a clear show bit gives 2 and a set bit gives 1.
				return this.m_abShowChildGrid.GetAt(nGridNo) == 0 ? 2 : 1;
			}
		}
		public unsafe int GetAbsCol(uint nRow, uint nCol)
		{
			return 0;
		}
		/// <summary>
		/// For any row but the header, explicit column 1 reports position 1 and every other column
		/// reports 0.
		/// </summary>
		public unsafe int GetChildGridPosition(uint nRow, uint nCol)
		{
			// nRow == 0 means the header row
			if (nRow != 0 && nCol == 1)
				return 1;
			else
				return 0;
		}
		public unsafe int IsChildGrid(uint nRow, uint nCol, uint* nChildId)
		{
			// Only even explicit rows from 2 on, at column 2 or beyond, hold a child grid. For
			// example, row 6 gives child id (6>>1)-1 = 2, and row 2 gives id 0. The header row 0,
			// odd rows and columns 0 and 1 are ordinary cells.
			if (nRow != 0 && (nRow & 1) == 0 && nCol >= 2)
			{
				// child grids are stored at the explicit row coordinate where the grid is displayed
				*nChildId = (nRow >> 1) - 1;
				return 1; // true - it is a child grid
			}
			else
				return 0; // false - it is not a child grid
		}
		public unsafe void SwitchChildGridDisplay(uint nAbsRow, uint nAbsCol)
		{
		// Example: explicit row 7 reads show bit (7+1)>>1 = 4 and toggles record (7-1)>>1 = 3,
		// showing it when the bit is clear and hiding it otherwise.
		if (this.m_abShowChildGrid.GetAt((nAbsRow + 1) >> 1) == 0)
			OnShowChildGrid((nAbsRow - 1) >> 1, 1); // show == true
		else
			OnShowChildGrid((nAbsRow - 1) >> 1, 0); // hide == false
		}
		public unsafe void InvalidateOriginRowCol(CGXGridHint* pHint)
		{
		// Only the origin cell (0, 0) is invalidated, with the hint passed as its CObject.
		this . CGXGridCore . InvalidateRowCol ( 0 , 0 , (CObject*)pHint ) ;
		}
		public unsafe void ShowChildGridCellArea(int bHide, uint flags, int ctCmd)
		{
		// Hides or shows explicit column 1 only, the column that GetChildGridPosition reports for
		// non-header rows.
		this . CGXGridCore . HideCols ( 1 , 1 , bHide , null , flags , ctCmd) ;
		}
		public unsafe void SetChildGridItemIndent(ushort nIndentWidth)
		{
		}
	}
}
