// Stand-in for the native grid engine, its core: CGXGridCore with its parameter block, properties,
// styles map and data, and the core functions of Module. It keeps the grid's counts, sizes, frozen
// and header rows and columns, zoom, read-only state and cell styles, and calls the project's
// overrides where the engine calls a virtual (the core sits at MFCGridControl+80). It is not the
// engine's core.

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cyrodor.Grid;

/// <summary>What the stand-in keeps of one grid beside the fields of its core.</summary>
internal sealed unsafe partial class GridState
{
	public int RowCount, ColCount;
	public int DefaultColWidth = 70, DefaultRowHeight = 15;
	public readonly Dictionary<int, int> ColWidths = new Dictionary<int, int>();
	public readonly Dictionary<int, int> RowHeights = new Dictionary<int, int>();
	public readonly HashSet<int> HiddenRows = new HashSet<int>();
	public readonly HashSet<int> HiddenCols = new HashSet<int>();
	public readonly Dictionary<long, IntPtr> Cells = new Dictionary<long, IntPtr>();
	public int Zoom = 100;
	public bool ReadOnly;
	public bool LockUpdate;
	public bool Initialized;
	public bool FormulaEngine;
	public int TopRow = 1, LeftCol = 1;
	public int FloatCellsMode, MergeCellsMode;
	/// <summary>The covered blocks: top, left, bottom and right.</summary>
	public readonly List<uint[]> Covered = new List<uint[]>();
	public readonly uint[] ScrollBarMode = new uint[2];
	public readonly List<GridSnapshot> UndoStack = new List<GridSnapshot>();
	public readonly List<GridSnapshot> RedoStack = new List<GridSnapshot>();
	public bool PrintGridLines, Printing;
	public List<uint> PrintRows, PrintCols;

	public static long Key(uint nRow, uint nCol)
	{
		return (long)nRow << 32 | nCol;
	}

	public CGXStyle* CellStyle(uint nRow, uint nCol)
	{
		IntPtr p;
		return Cells.TryGetValue(Key(nRow, nCol), out p) ? (CGXStyle*)p : null;
	}
}

internal unsafe partial struct CGXGridCore
{
	[FieldOffset(0)] public int m_hState;
	[FieldOffset(8)] public CGXGridParam* m_pParam;
	[FieldOffset(16)] public CGXData* m_pData;
	[FieldOffset(24)] public ATL.CSimpleStringW m_sValue;
	[FieldOffset(32)] public CWnd* m_pGridWnd;
	[FieldOffset(1144)] public int m_nFrozenCols;
	[FieldOffset(1148)] public int m_nFrozenRows;
	[FieldOffset(1152)] public int m_nHeaderCols;
	[FieldOffset(1156)] public int m_nHeaderRows;
	[FieldOffset(1280)] public int m_bUseSavedFrozen;
	[FieldOffset(1304)] public int m_nSavedFrozenCols;
	[FieldOffset(1308)] public int m_nSavedFrozenRows;

	/// <summary>Builds the core in place for the window part wnd. Its parameter object comes from InitParamObject.</summary>
	public static void Construct(CGXGridCore* core, CWnd* wnd)
	{
		core->m_hState = Mfc.Handle(new GridState());
		core->m_pGridWnd = wnd;
		core->m_pData = Engine.Alloc<CGXData>();
		core->m_pData->m_pGrid = core;
		ATL.CSimpleStringW.Init(&core->m_sValue);
	}

	/// <summary>Frees what Construct and InitParamObject allocated.</summary>
	public static void Destruct(CGXGridCore* core)
	{
		GridState st = State(core);
		if (st.FindDialog != null)
			st.FindDialog.Dispose();
		foreach (IntPtr p in st.Cells.Values)
			CGXStyle.Destroy((CGXStyle*)p);
		GridSnapshot.Free(st.UndoStack);
		GridSnapshot.Free(st.RedoStack);
		if (core->m_pParam != null)
			CGXGridParam.Destroy(core->m_pParam);
		if (st.Tips != null)
			st.Tips.Dispose();
		Engine.Free(core->m_pData);
		ATL.CSimpleStringW.Destroy(&core->m_sValue);
		GCHandle.FromIntPtr((IntPtr)core->m_hState).Free();
	}

	public static GridState State(CGXGridCore* core)
	{
		return (GridState)Mfc.Object(core->m_hState);
	}

	/// <summary>The grid window whose core this is; the engine calls its overrides.</summary>
	public static MFCGridControl* Ctrl(CGXGridCore* core)
	{
		return (MFCGridControl*)((byte*)core - 80);
	}

	private CGXGridCore* Self { get { fixed (CGXGridCore* p = &this) return p; } }

	/// <summary>Gives the core a parameter object with its properties and base styles, unless it has one.</summary>
	public void InitParamObject()
	{
		if (m_pParam == null)
			m_pParam = CGXGridParam.Create(Self);
	}

	public uint GetRowCount()
	{
		return (uint)State(Self).RowCount;
	}

	public uint GetColCount()
	{
		return (uint)State(Self).ColCount;
	}

	/// <summary>The engine's own column count; MFCGridControl.GetNumberCols takes the 2 hierarchy columns off it.</summary>
	public uint GetNumberCols()
	{
		return GetColCount();
	}

	/// <summary>The engine's own column count; MFCGridControl.GetNumberParentGridCols takes the 2 hierarchy columns off it.</summary>
	public uint GetNumberParentGridCols()
	{
		return GetColCount();
	}

	public int SetRowCount(uint nRows, uint flags)
	{
		int old = State(Self).RowCount;
		State(Self).RowCount = (int)nRows;
		// Rows added are announced as inserted rows (OnInsertedRows, through the hierarchy's override).
		if (nRows > old)
			Module.OnInsertedRows((ColumnHierarchy*)Self, (uint)old + 1, nRows - (uint)old, flags, 1);
		else
			Redraw(flags);
		return 1;
	}

	public int SetColCount(uint nCols, uint flags)
	{
		State(Self).ColCount = (int)nCols;
		Redraw(flags);
		return 1;
	}

	/// <summary>The width of a column as set, without zoom; 0 while it is hidden.</summary>
	public int GetColWidth(uint nCol)
	{
		GridState st = State(Self);
		int w;
		if (st.HiddenCols.Contains((int)nCol))
			return 0;
		return st.ColWidths.TryGetValue((int)nCol, out w) ? w : st.DefaultColWidth;
	}

	public int GetRowHeight(uint nRow)
	{
		GridState st = State(Self);
		int h;
		if (st.HiddenRows.Contains((int)nRow))
			return 0;
		// In the hierarchy layout a child row has room only while its record is expanded.
		if (*(int*)((byte*)Self + 1828) != 0 && nRow > 0 && (nRow & 1) == 0 && Module.GetAt((CGXBitArray*)((byte*)Self + 1804), nRow + 1 >> 1) == 0)
			return 0;
		return st.RowHeights.TryGetValue((int)nRow, out h) ? h : st.DefaultRowHeight;
	}

	/// <summary>Sets column widths, each through the grid's StoreColWidth override.</summary>
	public int SetColWidth(uint nFromCol, uint nToCol, int nWidth, int* anWidthArray, uint flags, int ctCmd)
	{
		Record(ctCmd);
		int ok = 0;
		for (uint c = nFromCol; c <= nToCol; c++)
			ok |= Ctrl(Self)->StoreColWidth(c, anWidthArray != null ? anWidthArray[c - nFromCol] : nWidth);
		Redraw(flags);
		return ok != 0 ? ok : Refused();
	}

	public int SetRowHeight(uint nFromRow, uint nToRow, int nHeight, int* anHeightArray, uint flags, int ctCmd)
	{
		Record(ctCmd);
		int ok = 0;
		for (uint r = nFromRow; r <= nToRow; r++)
			ok |= Ctrl(Self)->StoreRowHeight(r, anHeightArray != null ? anHeightArray[r - nFromRow] : nHeight);
		Redraw(flags);
		return ok != 0 ? ok : Refused();
	}

	public int StoreColWidth(uint nCol, int nWidth)
	{
		State(Self).ColWidths[(int)nCol] = nWidth;
		return 1;
	}

	public int StoreRowHeight(uint nRow, int nHeight)
	{
		State(Self).RowHeights[(int)nRow] = nHeight;
		return 1;
	}

	public int StoreHideRow(uint nRow, int bHide)
	{
		GridState st = State(Self);
		if (bHide != 0)
			st.HiddenRows.Add((int)nRow);
		else
			st.HiddenRows.Remove((int)nRow);
		return 1;
	}

	public int StoreHideCol(uint nCol, int bHide)
	{
		GridState st = State(Self);
		if (bHide != 0)
			st.HiddenCols.Add((int)nCol);
		else
			st.HiddenCols.Remove((int)nCol);
		return 1;
	}

	public int IsRowHidden(uint nRow)
	{
		return State(Self).HiddenRows.Contains((int)nRow) ? 1 : 0;
	}

	public int IsColHidden(uint nCol)
	{
		return State(Self).HiddenCols.Contains((int)nCol) ? 1 : 0;
	}

	/// <summary>Hides or shows rows, each through the grid's StoreHideRow override; hidden rows keep their heights.</summary>
	public int HideRows(uint nFromRow, uint nToRow, int bHide, int* abHideArray, uint flags, int ctCmd)
	{
		Record(ctCmd);
		int ok = 0;
		for (uint r = nFromRow; r <= nToRow; r++)
			ok |= Ctrl(Self)->StoreHideRow(r, abHideArray != null ? abHideArray[r - nFromRow] : bHide);
		Redraw(flags);
		return ok != 0 ? ok : Refused();
	}

	public int HideCols(uint nFromCol, uint nToCol, int bHide, int* abHideArray, uint flags, int ctCmd)
	{
		Record(ctCmd);
		int ok = 0;
		for (uint c = nFromCol; c <= nToCol; c++)
			ok |= Ctrl(Self)->StoreHideCol(c, abHideArray != null ? abHideArray[c - nFromCol] : bHide);
		Redraw(flags);
		return ok != 0 ? ok : Refused();
	}

	/// <summary>Makes each row of range as high as the text of its tallest cell.</summary>
	public int ResizeRowHeightsToFit(CGXRange* range, int bResizeCoveredCells, uint flags)
	{
		uint top, left, bottom, right;
		CGXRange.Cells(range, Ctrl(Self)->GetRowCount(), Ctrl(Self)->GetColCount(), out top, out left, out bottom, out right);
		if (((int*)range)[0] == (int)RangeType.RowRange)
			left = 0;
		int ok = 0;
		for (uint r = top; r <= bottom; r++)
		{
			int h = 0;
			for (uint c = left; c <= right; c++)
				h = Math.Max(h, TextSize(r, c).Height + 4);
			ok |= SetRowHeight(r, r, h, null, flags, 0);
		}
		return ok;
	}

	/// <summary>Makes each column of range as wide as the text of its widest cell.</summary>
	public int ResizeColWidthsToFit(CGXRange* range, int bResizeCoveredCells, uint flags)
	{
		uint top, left, bottom, right;
		CGXRange.Cells(range, Ctrl(Self)->GetRowCount(), Ctrl(Self)->GetColCount(), out top, out left, out bottom, out right);
		if (((int*)range)[0] == (int)RangeType.ColRange)
			top = 0;
		int ok = 0;
		for (uint c = left; c <= right; c++)
		{
			int w = 0;
			for (uint r = top; r <= bottom; r++)
				w = Math.Max(w, TextSize(r, c).Width + 6);
			ok |= SetColWidth(c, c, w, null, flags, 0);
		}
		return ok;
	}

	/// <summary>The size of a cell's text in its font, at zoom 100.</summary>
	public System.Drawing.Size TextSize(uint nRow, uint nCol)
	{
		CGXStyle* style = CGXStyle.Create();
		try
		{
			ComposeStyleRowCol(nRow, nCol, style);
			string text = CGXStyle.GetValue(style);
			return TextRenderer.MeasureText(text.Length > 0 ? text : " ", StyleFont(style));
		}
		finally
		{
			CGXStyle.Destroy(style);
		}
	}

	/// <summary>The font a style draws with: its own, else the window's.</summary>
	public System.Drawing.Font StyleFont(CGXStyle* style)
	{
		Control control = CWnd.Control(m_pGridWnd);
		System.Drawing.Font font = control != null ? control.Font : Control.DefaultFont;
		return style->Includes(9) ? CGXFont.GdiFont(style->m_nFont, font) : font;
	}

	/// <summary>Scrolls so that the cell is in view (the engine's ScrollCellInView).</summary>
	public int ScrollCellInView(uint nRow, uint nCol, uint flags, int bFloatCell)
	{
		GridState st = State(Self);
		Control control = CWnd.Control(m_pGridWnd);
		if (control == null)
			return 0;
		int top = st.TopRow, left = st.LeftCol;
		ScrollInView(nRow, true, ClientSize().Height);
		ScrollInView(nCol, false, ClientSize().Width);
		if (top != st.TopRow || left != st.LeftCol)
			Redraw(flags);
		return 1;
	}

	/// <summary>Moves TopRow (bRows) or LeftCol so that row or column n, unless frozen, ends within nExtent.</summary>
	private void ScrollInView(uint n, bool bRows, int nExtent)
	{
		GridState st = State(Self);
		if (n <= (bRows ? m_nFrozenRows : m_nFrozenCols))
			return;
		ref int first = ref bRows ? ref st.TopRow : ref st.LeftCol;
		if (n < first)
			first = (int)n;
		while (first < n && Offset(n, bRows) + ZoomedSize(n, bRows) > nExtent)
			first++;
	}

	public int StoreDefaultColWidth(int nWidth)
	{
		State(Self).DefaultColWidth = nWidth;
		return 1;
	}

	public int StoreDefaultRowHeight(int nHeight)
	{
		State(Self).DefaultRowHeight = nHeight;
		return 1;
	}

	/// <summary>Sets the default column width through the grid's StoreDefaultColWidth override.</summary>
	public int SetDefaultColWidth(int nWidth, uint flags)
	{
		if (Ctrl(Self)->OnGridStoreDefaultColWidth(nWidth) == 0)
			return 0;
		Redraw(flags);
		return 1;
	}

	public int SetDefaultRowHeight(int nHeight, uint flags)
	{
		if (Ctrl(Self)->OnGridStoreDefaultRowHeight(nHeight) == 0)
			return 0;
		Redraw(flags);
		return 1;
	}

	public int StoreFrozenRows(uint nFrozenRows, uint nHeaderRows)
	{
		m_nFrozenRows = (int)nFrozenRows;
		m_nHeaderRows = (int)nHeaderRows;
		return 1;
	}

	public int StoreFrozenCols(uint nFrozenCols, uint nHeaderCols)
	{
		m_nFrozenCols = (int)nFrozenCols;
		m_nHeaderCols = (int)nHeaderCols;
		return 1;
	}

	/// <summary>Brings the view up to date after the frozen rows changed.</summary>
	public void FreezeRows(uint nOldFrozenRows, uint nOldHeaderRows, uint flags, int bCreateHint)
	{
		GridState st = State(Self);
		st.TopRow = Math.Max(st.TopRow, m_nFrozenRows + 1);
		Redraw(flags);
	}

	public void FreezeCols(uint nOldFrozenCols, uint nOldHeaderCols, uint flags, int bCreateHint)
	{
		GridState st = State(Self);
		st.LeftCol = Math.Max(st.LeftCol, m_nFrozenCols + 1);
		Redraw(flags);
	}

	/// <summary>Stores the frozen and header rows through the grid's override, then lets it update the view.</summary>
	public int SetFrozenRows(uint nFrozenRows, uint nHeaderRows, uint flags)
	{
		uint nOldFrozen = (uint)m_nFrozenRows, nOldHeader = (uint)m_nHeaderRows;
		if (Ctrl(Self)->OnGridStoreFrozenRows(nFrozenRows, nHeaderRows) == 0)
			return 0;
		Ctrl(Self)->FreezeRows(nOldFrozen, nOldHeader, flags, 1);
		return 1;
	}

	public int SetFrozenCols(uint nFrozenCols, uint nHeaderCols, uint flags)
	{
		uint nOldFrozen = (uint)m_nFrozenCols, nOldHeader = (uint)m_nHeaderCols;
		if (Ctrl(Self)->OnGridStoreFrozenCols(nFrozenCols, nHeaderCols) == 0)
			return 0;
		Ctrl(Self)->FreezeCols(nOldFrozen, nOldHeader, flags, 1);
		return 1;
	}

	public uint GetHeaderRows()
	{
		return (uint)m_nHeaderRows;
	}

	public uint GetHeaderCols()
	{
		return (uint)m_nHeaderCols;
	}

	public int StoreReadOnly(int bReadOnly)
	{
		State(Self).ReadOnly = bReadOnly != 0;
		return 1;
	}

	public int SetReadOnly(int bReadOnly)
	{
		return Ctrl(Self)->OnGridStoreReadOnly(bReadOnly);
	}

	public int StoreZoom(int nZoom, int bCreateHint)
	{
		State(Self).Zoom = nZoom;
		return 1;
	}

	public int GetZoom()
	{
		return State(Self).Zoom;
	}

	public int SetZoom(int nZoom, uint flags)
	{
		if (Ctrl(Self)->OnGridStoreZoom(nZoom, 1) == 0)
			return 0;
		Redraw(flags);
		return 1;
	}

	/// <summary>Holds painting back while bLock is set; returns the previous setting.</summary>
	public int LockUpdate(int bLock)
	{
		GridState st = State(Self);
		bool old = st.LockUpdate;
		st.LockUpdate = bLock != 0;
		if (old && bLock == 0)
			Redraw((uint)RedrawFlags.Invalidate);
		return old ? 1 : 0;
	}

	/// <summary>Repaints the grid as flags ask (Invalidate, UpdateNow), unless updates are locked.</summary>
	public void Redraw(uint flags)
	{
		GridState st = State(Self);
		Control wnd = CWnd.Control(m_pGridWnd);
		if (st.LockUpdate || !st.Initialized || wnd == null || (flags & (uint)(RedrawFlags.Invalidate | RedrawFlags.UpdateNow | RedrawFlags.Smart)) == 0)
			return;
		wnd.Invalidate();
		if ((flags & (uint)RedrawFlags.UpdateNow) != 0)
			wnd.Update();
	}

	/// <summary>The window is ready: painting starts.</summary>
	public void OnGridInitialUpdate()
	{
		State(Self).Initialized = true;
		Redraw((uint)RedrawFlags.Invalidate);
	}

	public void SetScrollBarMode(int nBar, uint nFlags, int bRedraw)
	{
		GridState st = State(Self);
		if (nBar == (int)ScrollBarId.HORZ || nBar == (int)ScrollBarId.BOTH)
			st.ScrollBarMode[0] = nFlags;
		if (nBar == (int)ScrollBarId.VERT || nBar == (int)ScrollBarId.BOTH)
			st.ScrollBarMode[1] = nFlags;
		if (bRedraw != 0)
			Redraw((uint)RedrawFlags.Invalidate);
	}

	/// <summary>The style of a cell as it shows: the standard style, the header style for row or column 0, then the cell's own.</summary>
	public void ComposeStyleRowCol(uint nRow, uint nCol, CGXStyle* pStyle)
	{
		CGXStylesMap* map = m_pParam->m_StylesMap;
		CGXStyle.ChangeStyle(pStyle, map->m_pStandard, CellModifyType.Copy);
		if (nRow == 0)
			CGXStyle.ChangeStyle(pStyle, map->m_pColHeader, CellModifyType.Override);
		else if (nCol == 0)
			CGXStyle.ChangeStyle(pStyle, map->m_pRowHeader, CellModifyType.Override);
		Ctrl(Self)->GetStyleRowCol(nRow, nCol, pStyle, (int)CellModifyType.Override, 0);
	}

	/// <summary>The engine's ComposeStyleRowCol with bApplyStandard: without it, only the cell's own style is put over pStyle.</summary>
	public void ComposeStyleRowCol(uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard)
	{
		if (bApplyStandard != 0)
			ComposeStyleRowCol(nRow, nCol, pStyle);
		else
			Ctrl(Self)->GetStyleRowCol(nRow, nCol, pStyle, (int)CellModifyType.Override, 0);
	}

	/// <summary>Combines the stored style of a cell into pStyle as mt says; false when the cell has none.</summary>
	public int GetStyleRowCol(uint nRow, uint nCol, CGXStyle* pStyle, int mt, int nType)
	{
		CGXStyle* cell = State(Self).CellStyle(nRow, nCol);
		if (cell == null)
			return 0;
		CGXStyle.ChangeStyle(pStyle, cell, (CellModifyType)mt);
		return 1;
	}

	/// <summary>Makes the cells from (nRow, nCol) to (nToRow, nToCol) one covered block, or for a single cell none; blocks it overlaps end.</summary>
	public int SetCoveredCellsRowCol(uint nRow, uint nCol, uint nToRow, uint nToCol, uint flags, int ctCmd)
	{
		List<uint[]> covered = State(Self).Covered;
		covered.RemoveAll(b => b[0] <= nToRow && nRow <= b[2] && b[1] <= nToCol && nCol <= b[3]);
		if (nToRow > nRow || nToCol > nCol)
			covered.Add(new[] { nRow, nCol, nToRow, nToCol });
		Redraw(flags);
		return 1;
	}

	/// <summary>The covered block that holds a cell, written into range; null when the cell is not covered.</summary>
	public CGXRange* GetCoveredCellsRowCol(uint nRow, uint nCol, CGXRange* range)
	{
		foreach (uint[] b in State(Self).Covered)
			if (b[0] <= nRow && nRow <= b[2] && b[1] <= nCol && nCol <= b[3])
			{
				Module.SetCells(range, b[0], b[1], b[2], b[3]);
				return range;
			}
		return null;
	}

	/// <summary>The value of a cell as it shows: with the formula engine on, an expression gives its result.</summary>
	public CString* GetValueRowCol(uint nRow, uint nCol)
	{
		CGXGridCore* self = Self;
		CString* value = GetExpressionRowCol(nRow, nCol);
		string text = ATL.CSimpleStringW.ToString(&self->m_sValue);
		if (State(self).FormulaEngine && text.StartsWith("="))
			ATL.CSimpleStringW.Set(&self->m_sValue, Formula.Evaluate(self, text, 0));
		return value;
	}

	/// <summary>The value of a cell as it was entered.</summary>
	public CString* GetExpressionRowCol(uint nRow, uint nCol)
	{
		CGXGridCore* self = Self;
		CGXStyle* style = CGXStyle.Create();
		ComposeStyleRowCol(nRow, nCol, style);
		Module.__clrcall_old_Assign(&self->m_sValue, &style->m_sValue);
		CGXStyle.Destroy(style);
		return (CString*)&self->m_sValue;
	}

	/// <summary>Stores style into cell (nRow, nCol) as mt says.</summary>
	public int StoreStyleRowCol(uint nRow, uint nCol, CGXStyle* pStyle, int mt, int nType)
	{
		GridState st = State(Self);
		CGXStyle* cell = st.CellStyle(nRow, nCol);
		if (cell == null)
		{
			cell = CGXStyle.Create();
			st.Cells[GridState.Key(nRow, nCol)] = (IntPtr)cell;
		}
		CGXStyle.ChangeStyle(cell, pStyle, (CellModifyType)mt);
		if (cell->m_nInclude == 0 && cell->m_hUserAttributes == 0)
		{
			st.Cells.Remove(GridState.Key(nRow, nCol));
			CGXStyle.Destroy(cell);
		}
		return 1;
	}

	/// <summary>Applies pStyle to every cell of range, then repaints as flags ask.</summary>
	public int SetStyleRange(CGXRange* range, CGXStyle* pStyle, int mt, int nType, uint flags)
	{
		uint top, left, bottom, right;
		CGXRange.Cells(range, Ctrl(Self)->GetRowCount(), Ctrl(Self)->GetColCount(), out top, out left, out bottom, out right);
		Record((int)CmdType.Do);
		int ok = 1;
		for (uint r = top; r <= bottom; r++)
			for (uint c = left; c <= right; c++)
				ok &= Ctrl(Self)->StoreStyleRowCol(r, c, pStyle, mt, nType);
		Redraw(flags);
		return ok;
	}
}

/// <summary>
/// The parameter object of a grid: +8 properties, +16 styles map, the flags from +24 that Param
/// reads, +88 draw order, +92 undo switch, +96 the grid, +104 the selections allowed, +108 and
/// +112 the sizes the user may track, +448 the initialising bracket, +456 the grid line style.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 464)]
internal unsafe partial struct CGXGridParam
{
	[FieldOffset(8)] public CGXProperties* m_pProperties;
	[FieldOffset(16)] public CGXStylesMap* m_StylesMap;
	[FieldOffset(24)] public int m_boExcelLikeFrameCurrentCell;
	[FieldOffset(28)] public int m_boExcelLikeSelectionFrame;
	[FieldOffset(32)] public int m_boExcelLikeHeaders;
	[FieldOffset(36)] public int m_boExcelLikeScrolling;
	[FieldOffset(40)] public int m_boNumberedRowHeaders;
	[FieldOffset(44)] public int m_boNumberedColHeaders;
	[FieldOffset(48)] public int m_boSortVertical;
	[FieldOffset(52)] public int m_boSortHorizontal;
	[FieldOffset(56)] public int m_hcmHideCurrentCellMode;
	[FieldOffset(60)] public int m_boTransparent;
	[FieldOffset(64)] public int m_boSmartResize;
	[FieldOffset(68)] public int m_boLockReadOnly;
	[FieldOffset(72)] public int m_nListMode;
	[FieldOffset(76)] public int m_nExpressionDisplay;
	[FieldOffset(80)] public int m_nActivateCurCell;
	[FieldOffset(88)] public short m_drawOrder;
	[FieldOffset(92)] public int m_bUndoEnabled;
	[FieldOffset(96)] public CGXGridCore* m_pGrid;
	[FieldOffset(104)] public int m_wAllowSelection;
	[FieldOffset(108)] public uint m_wAllowTrackColWidth;
	[FieldOffset(112)] public uint m_wAllowTrackRowHeight;
	[FieldOffset(448)] public int m_bInitializing;
	[FieldOffset(456)] public short m_nGridLineStyle;

	/// <summary>A parameter object with the engine's defaults, its properties and its styles map.</summary>
	public static CGXGridParam* Create(CGXGridCore* core)
	{
		CGXGridParam* param = Engine.Alloc<CGXGridParam>();
		param->m_pGrid = core;
		param->m_pProperties = CGXProperties.Create(core);
		param->m_StylesMap = CGXStylesMap.Create();
		param->m_boExcelLikeScrolling = 1;
		param->m_boNumberedRowHeaders = 1;
		param->m_boNumberedColHeaders = 1;
		param->m_hcmHideCurrentCellMode = 2;
		param->m_boSmartResize = 1;
		param->m_boLockReadOnly = 1;
		param->m_nExpressionDisplay = 1;
		param->m_nActivateCurCell = 1;
		param->m_bUndoEnabled = 1;
		param->m_wAllowSelection = (int)CellSelections.SelectFull;
		param->m_wAllowTrackColWidth = param->m_wAllowTrackRowHeight = (uint)RowColTracking.Default;
		return param;
	}

	public static void Destroy(CGXGridParam* param)
	{
		Engine.Free(param->m_pProperties);
		CGXStylesMap.Destroy(param->m_StylesMap);
		Engine.Free(param);
	}
}

/// <summary>
/// The display properties: +8 the grid, +160 3D buttons, +164 vertical lines, +168 horizontal lines,
/// +172 and +176 marked row and column headers.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 272)]
internal unsafe partial struct CGXProperties
{
	[FieldOffset(8)] public CGXGridCore* m_pGrid;
	[FieldOffset(160)] public int m_b3dButtons;
	[FieldOffset(164)] public int m_bDisplayVertLines;
	[FieldOffset(168)] public int m_bDisplayHorzLines;
	[FieldOffset(172)] public int m_bMarkRowHeader;
	[FieldOffset(176)] public int m_bMarkColHeader;

	public static CGXProperties* Create(CGXGridCore* core)
	{
		CGXProperties* prop = Engine.Alloc<CGXProperties>();
		prop->m_pGrid = core;
		prop->m_b3dButtons = 1;
		prop->m_bDisplayVertLines = 1;
		prop->m_bDisplayHorzLines = 1;
		prop->m_bMarkRowHeader = 1;
		prop->m_bMarkColHeader = 1;
		return prop;
	}
}

/// <summary>
/// The base styles of a grid: +4, +6 and +8 the ids of the standard, column-header and row-header
/// styles, followed by the styles themselves.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
internal unsafe partial struct CGXStylesMap
{
	[FieldOffset(4)] public ushort m_wStandardId;
	[FieldOffset(6)] public ushort m_wColHeaderId;
	[FieldOffset(8)] public ushort m_wRowHeaderId;
	[FieldOffset(16)] public CGXStyle* m_pStandard;
	[FieldOffset(24)] public CGXStyle* m_pColHeader;
	[FieldOffset(32)] public CGXStyle* m_pRowHeader;

	public static CGXStylesMap* Create()
	{
		CGXStylesMap* map = Engine.Alloc<CGXStylesMap>();
		map->m_wStandardId = 1;
		map->m_wColHeaderId = 2;
		map->m_wRowHeaderId = 3;
		map->m_pStandard = CGXStyle.Create();
		Module.__clrcall_old_SetInterior(map->m_pStandard, 0xFFFFFF);
		Module.SetTextColor(map->m_pStandard, 0);
		Module.op_Assign(map->m_pStandard, (ushort*)null);
		map->m_pColHeader = CGXStyle.Create();
		Module.__clrcall_old_SetInterior(map->m_pColHeader, (uint)System.Drawing.ColorTranslator.ToWin32(System.Drawing.SystemColors.Control));
		Module.__clrcall_old_SetAlignment(map->m_pColHeader, (uint)Cyrodor.Grid.HorizontalAlignment.Center);
		map->m_pRowHeader = CGXStyle.Clone(map->m_pColHeader);
		return map;
	}

	public static void Destroy(CGXStylesMap* map)
	{
		CGXStyle.Destroy(map->m_pStandard);
		CGXStyle.Destroy(map->m_pColHeader);
		CGXStyle.Destroy(map->m_pRowHeader);
		Engine.Free(map);
	}

	/// <summary>The base style with the given id, or null.</summary>
	public CGXStyle* LookupStyle(ushort id)
	{
		return id == m_wStandardId ? m_pStandard : id == m_wColHeaderId ? m_pColHeader : id == m_wRowHeaderId ? m_pRowHeader : null;
	}
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CGXData
{
	[FieldOffset(0)] public CGXGridCore* m_pGrid;
}

internal unsafe partial struct CGXRange
{
	/// <summary>The cells a range covers, rows and columns from 1 up to the counts given.</summary>
	public static void Cells(CGXRange* range, uint nRows, uint nCols, out uint top, out uint left, out uint bottom, out uint right)
	{
		int* r = (int*)range;
		RangeType type = (RangeType)r[0];
		top = type == RangeType.ColRange || type == RangeType.TableRange ? 1 : (uint)r[1];
		bottom = type == RangeType.ColRange || type == RangeType.TableRange ? nRows : (uint)r[3];
		left = type == RangeType.RowRange || type == RangeType.TableRange ? 1 : (uint)r[2];
		right = type == RangeType.RowRange || type == RangeType.TableRange ? nCols : (uint)r[4];
	}
}

/// <summary>
/// The formula engine of the stand-in: an expression "=..." has its cell references (A1 is row 1,
/// column 1) replaced by the cells' values, a range (A1:B3) by the values of its cells, and is
/// computed by System.Data. Its functions (LEN, IIF, ...), with SUM, AVERAGE, MIN and MAX over their
/// arguments, are the worksheet functions, there once GXEnableWorksheetFunctions has run.
/// </summary>
internal static unsafe class Formula
{
	private static readonly System.Text.RegularExpressions.Regex cellRef = new System.Text.RegularExpressions.Regex("\\$?([A-Za-z]+)\\$?([0-9]+)(?::\\$?([A-Za-z]+)\\$?([0-9]+))?");
	private static readonly System.Text.RegularExpressions.Regex call = new System.Text.RegularExpressions.Regex("[A-Za-z]\\s*\\(");
	private static readonly System.Text.RegularExpressions.Regex aggregate = new System.Text.RegularExpressions.Regex("\\b(SUM|AVERAGE|MIN|MAX)\\s*\\(",
		System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.RightToLeft);
	public static bool WorksheetFunctions;
	/// <summary>The cells being evaluated: one met again refers back to itself.</summary>
	private static readonly HashSet<Tuple<long, uint, uint>> open = new HashSet<Tuple<long, uint, uint>>();

	/// <summary>An error value (#REF, #NAME): it ends the evaluation of every expression that refers to it.</summary>
	private sealed class Error : Exception
	{
		public Error(string value) : base(value) { }
	}

	/// <summary>The result of an expression, or one error value when it or a cell it refers to fails.</summary>
	public static string Evaluate(CGXGridCore* core, string expression, int depth)
	{
		try
		{
			if (!WorksheetFunctions && call.IsMatch(expression))
				throw new Error("#NAME");
			string text = cellRef.Replace(expression.Substring(1), m =>
			{
				uint row = uint.Parse(m.Groups[2].Value), col = Column(m.Groups[1].Value);
				uint bottom = m.Groups[4].Success ? uint.Parse(m.Groups[4].Value) : row, right = m.Groups[3].Success ? Column(m.Groups[3].Value) : col;
				List<string> values = new List<string>();
				for (uint r = Math.Min(row, bottom); r <= Math.Max(row, bottom); r++)
					for (uint c = Math.Min(col, right); c <= Math.Max(col, right); c++)
					{
						string value = Value(core, r, c, depth);
						double d;
						values.Add(double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)
							? d.ToString("R", System.Globalization.CultureInfo.InvariantCulture)
							: "'" + value.Replace("'", "''") + "'");
					}
				return string.Join(",", values);
			});
			// SUM, AVERAGE, MIN and MAX, the last first, so that its arguments hold no other, over the arguments that are numbers.
			for (System.Text.RegularExpressions.Match m = aggregate.Match(text); m.Success; m = aggregate.Match(text))
			{
				List<string> arguments = new List<string>();
				int start = m.Index + m.Length, end = start, nesting = 0;
				bool quoted = false;
				for (; end < text.Length && (quoted || nesting > 0 || text[end] != ')'); end++)
					if (text[end] == '\'')
						quoted = !quoted;
					else if (!quoted && (text[end] == '(' || text[end] == ')'))
						nesting += text[end] == '(' ? 1 : -1;
					else if (!quoted && nesting == 0 && text[end] == ',')
					{
						arguments.Add(text.Substring(start, end - start));
						start = end + 1;
					}
				arguments.Add(text.Substring(start, end - start));
				List<double> numbers = new List<double>();
				foreach (string argument in arguments)
				{
					double d;
					if (double.TryParse(Convert.ToString(new System.Data.DataTable().Compute(argument, ""), System.Globalization.CultureInfo.InvariantCulture),
						System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
						numbers.Add(d);
				}
				string name = m.Groups[1].Value.ToUpperInvariant();
				double total = name == "SUM" ? System.Linq.Enumerable.Sum(numbers) : name == "AVERAGE" ? System.Linq.Enumerable.Average(numbers)
					: name == "MIN" ? System.Linq.Enumerable.Min(numbers) : System.Linq.Enumerable.Max(numbers);
				text = text.Substring(0, m.Index) + total.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + text.Substring(end + 1);
			}
			object result = new System.Data.DataTable().Compute(text, "");
			return Convert.ToString(result, System.Globalization.CultureInfo.InvariantCulture);
		}
		catch (Exception e) when (depth == 0)
		{
			return e is Error ? e.Message : "#ERROR";
		}
	}

	/// <summary>The number of a column's letters: A is 1, Z 26, AA 27.</summary>
	private static uint Column(string letters)
	{
		uint col = 0;
		foreach (char ch in letters.ToUpperInvariant())
			col = col * 26 + (uint)(ch - 'A' + 1);
		return col;
	}

	/// <summary>A cell's value, its expression evaluated; a cell met again while it is evaluated is a loop, #REF.</summary>
	private static string Value(CGXGridCore* core, uint nRow, uint nCol, int depth)
	{
		Tuple<long, uint, uint> cell = Tuple.Create((long)core, nRow, nCol);
		if (!open.Add(cell))
			throw new Error("#REF");
		CGXStyle* style = CGXStyle.Create();
		try
		{
			core->ComposeStyleRowCol(nRow, nCol, style);
			string value = CGXStyle.GetValue(style);
			return value.StartsWith("=") ? Evaluate(core, value, depth + 1) : value;
		}
		finally
		{
			open.Remove(cell);
			CGXStyle.Destroy(style);
		}
	}
}

internal partial class Module
{
    public static unsafe int __clrcall_CallGetFontHeight(CGXGridCore* core)
    {
        return core->StyleFont(core->m_pParam->m_StylesMap->m_pStandard).Height;
    }

    public static unsafe int __clrcall_CallGetFontWidth(CGXGridCore* core)
    {
        return TextRenderer.MeasureText("0", core->StyleFont(core->m_pParam->m_StylesMap->m_pStandard)).Width;
    }

    public static unsafe void EnableFormulaEngine(CGXGridCore* core)
    {
        CGXGridCore.State(core).FormulaEngine = true;
    }

    public static unsafe int GetStyleRowCol(CGXGridCore* grid, uint nRow, uint nCol, CGXStyle* style, int mt, int nType)
    {
        return grid->GetStyleRowCol(nRow, nCol, style, mt, nType);
    }

    public static unsafe void ComposeStyleRowCol(CGXGridCore* grid, uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard)
    {
        grid->ComposeStyleRowCol(nRow, nCol, pStyle, bApplyStandard);
    }

    public static unsafe void OnGridInitialUpdate(CGXGridCore* grid)
    {
        grid->OnGridInitialUpdate();
    }

    /// <summary>Scrolls the cell into view (the engine's ScrollCellInView).</summary>
    public static unsafe int ScrollCellInView(CGXGridCore* grid, uint nRow, uint nCol, uint flags, int bFloatCell)
    {
        return grid->ScrollCellInView(nRow, nCol, flags, bFloatCell);
    }

    // The sizes of a row and a column as set, and whether a row is hidden.
    public static unsafe int GetRowHeight(CGXGridCore* grid, uint nRow) { return grid->GetRowHeight(nRow); }

    public static unsafe int GetColWidth(CGXGridCore* grid, uint nCol) { return grid->GetColWidth(nCol); }

    public static unsafe int IsRowHidden(CGXGridCore* grid, uint nRow) { return grid->IsRowHidden(nRow); }

    /// <summary>Shows the grid after column widths changed.</summary>
    public static unsafe void UpdateChangedColWidths(CGXGridCore* grid, uint nFromCol, uint nToCol, int* anOldWidth, uint flags, int bCreateHint)
    {
        grid->Redraw(flags);
    }

    public static unsafe void UpdateColWidths(CGXGridCore* grid, uint nFromCol, uint nToCol, int* anOldWidths, uint flags, int bCreateHint)
    {
        grid->Redraw(flags);
    }

    /// <summary>The core's own cleanup: what Construct and InitParamObject allocated, once.</summary>
    public static unsafe void __clrcall_CleanupBase(CGXDLLCoreObj* core)
    {
        if (((CGXGridCore*)core)->m_hState != 0)
            CGXGridCore.Destruct((CGXGridCore*)core);
        ((CGXGridCore*)core)->m_hState = 0;
    }

    public static unsafe CGXRange* GetCoveredCellsRowCol(CGXGridCore* grid, uint nRow, uint nCol, CGXRange* range)
    {
        return grid->GetCoveredCellsRowCol(nRow, nCol, range);
    }

    /// <summary>Makes range the block of cells from (top, left) to (bottom, right).</summary>
    public static unsafe void SetCells(CGXRange* range, uint top, uint left, uint bottom, uint right)
    {
        int* r = (int*)range;
        r[0] = (int)RangeType.BlockRange;
        r[1] = (int)top;
        r[2] = (int)left;
        r[3] = (int)bottom;
        r[4] = (int)right;
        r[5] = 1;
    }

    public static unsafe CGXRange* __clrcall_old_SetCells(CGXRange* range, uint top, uint left, uint bottom, uint right)
    {
        SetCells(range, top, left, bottom, right);
        return range;
    }

    public static unsafe void CGXRange_CGXRange(CGXRange* dst, CGXRange* src)
    {
        *dst = *src;
    }

    public static unsafe int StoreStyleRowCol(CGXGridCore* grid, uint nRow, uint nCol, CGXStyle* pStyle, int mt, int nType)
    {
        return grid->StoreStyleRowCol(nRow, nCol, pStyle, mt, nType);
    }
    /// <summary>The line mode every grid draws with (GXSetNewGridLineMode).</summary>
    internal static int gxNewGridLineMode, gxGridLineStyle, gxNoHeaderBorders;

    public static unsafe void GXInit(int a, int b, int c)
    {
        // Starts the shared engine state: the grid line mode until a program sets it.
        gxNewGridLineMode = 0;
        gxGridLineStyle = 0;
    }

    public static unsafe void GXSetNewGridLineMode(int bEnable, uint style, int bNoHeaderBorders)
    {
        gxNewGridLineMode = bEnable;
        gxGridLineStyle = (int)style;
        gxNoHeaderBorders = bNoHeaderBorders;
    }

    public static unsafe CGXGridCore* GetGrid(CGXGridParam* param) { return param->m_pGrid; }

    public static unsafe CGXGridCore* GetGrid(CGXProperties* prop) { return prop->m_pGrid; }

    public static unsafe CGXGridCore* GetGrid(CGXData* data) { return data->m_pGrid; }

    public static unsafe int IsEnableUndo(CGXGridParam* param) { return param->m_bUndoEnabled; }

    public static unsafe void EnableUndo(CGXGridParam* param, int bEnable) { param->m_bUndoEnabled = bEnable; }

    public static unsafe void EnableTrackingColWidth(CGXGridParam* param, uint tracking) { param->m_wAllowTrackColWidth = tracking; }

    public static unsafe void EnableTrackingRowHeight(CGXGridParam* param, uint tracking) { param->m_wAllowTrackRowHeight = tracking; }

    public static unsafe void GXEnableWorksheetFunctions() { Formula.WorksheetFunctions = true; }

    public static unsafe int GetFloatCellsMode(CGXGridCore* core) { return CGXGridCore.State(core).FloatCellsMode; }

    public static unsafe void SetFloatCellsMode(CGXGridCore* core, int mode, int bRedraw)
    {
        CGXGridCore.State(core).FloatCellsMode = mode;
        if (bRedraw != 0)
            core->Redraw((uint)RedrawFlags.Invalidate);
    }

    public static unsafe int GetMergeCellsMode(CGXGridCore* core) { return CGXGridCore.State(core).MergeCellsMode; }

    public static unsafe void SetMergeCellsMode(CGXGridCore* core, int mode, int bRedraw)
    {
        CGXGridCore.State(core).MergeCellsMode = mode;
        if (bRedraw != 0)
            core->Redraw((uint)RedrawFlags.Invalidate);
    }

    public static unsafe int __clrcall_CallSetFrozenRows(CGXGridCore* core, uint nFrozenRows, uint nHeaderRows, uint flags, int ctCmd)
    {
        return core->SetFrozenRows(nFrozenRows, nHeaderRows, flags);
    }

    public static unsafe uint __clrcall_CallGetFrozenRows(CGXGridCore* core)
    {
        return (uint)core->m_nFrozenRows;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool __clrcall_old_FrozenInRange(nint map)
    {
        // The hierarchy map (InternalArgs) of the grid, when it has one, counts rows as 2n+2.
        return map != 0 && Module.IsMappingActive((InternalArgs*)map);
    }
}
