// Stand-in for the native grid engine, its commands: inserting, removing and moving rows and
// columns, moving and copying cells, and undo and redo. Each command stores its change through the
// grid's Store override; undo and redo restore snapshots of the grid's data taken before each
// command. It is not the engine's command code.

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

/// <summary>The data of a grid at one moment: counts, cell styles, sizes and hidden rows and columns.</summary>
internal sealed unsafe class GridSnapshot
{
	private int rowCount, colCount;
	private readonly Dictionary<long, IntPtr> cells = new Dictionary<long, IntPtr>();
	private Dictionary<int, int> colWidths, rowHeights;
	private HashSet<int> hiddenRows, hiddenCols;

	public GridSnapshot(GridState st)
	{
		rowCount = st.RowCount;
		colCount = st.ColCount;
		foreach (KeyValuePair<long, IntPtr> cell in st.Cells)
			cells[cell.Key] = (IntPtr)CGXStyle.Clone((CGXStyle*)cell.Value);
		colWidths = new Dictionary<int, int>(st.ColWidths);
		rowHeights = new Dictionary<int, int>(st.RowHeights);
		hiddenRows = new HashSet<int>(st.HiddenRows);
		hiddenCols = new HashSet<int>(st.HiddenCols);
	}

	/// <summary>Gives st the data of the snapshot, which is used up.</summary>
	public void Restore(GridState st)
	{
		foreach (IntPtr p in st.Cells.Values)
			CGXStyle.Destroy((CGXStyle*)p);
		Copy(cells, st.Cells);
		cells.Clear();
		st.RowCount = rowCount;
		st.ColCount = colCount;
		Copy(colWidths, st.ColWidths);
		Copy(rowHeights, st.RowHeights);
		st.HiddenRows.Clear();
		st.HiddenRows.UnionWith(hiddenRows);
		st.HiddenCols.Clear();
		st.HiddenCols.UnionWith(hiddenCols);
	}

	public void Free()
	{
		foreach (IntPtr p in cells.Values)
			CGXStyle.Destroy((CGXStyle*)p);
		cells.Clear();
	}

	/// <summary>Frees the snapshots of a list and empties it.</summary>
	public static void Free(List<GridSnapshot> list)
	{
		foreach (GridSnapshot s in list)
			s.Free();
		list.Clear();
	}

	/// <summary>Makes to hold what from holds.</summary>
	public static void Copy<TKey, TValue>(Dictionary<TKey, TValue> from, Dictionary<TKey, TValue> to)
	{
		to.Clear();
		foreach (KeyValuePair<TKey, TValue> kv in from)
			to[kv.Key] = kv.Value;
	}
}

internal sealed unsafe partial class GridState
{
	/// <summary>The undo step the running command recorded, or null.</summary>
	public GridSnapshot Recorded;
}

internal unsafe partial struct CGXGridCore
{
	/// <summary>
	/// Before a command: a command done (not undone, redone or rolled back) can be undone, while undo
	/// is on; one done while it is off, or while initialising, ends the history, whose snapshots
	/// would throw it away.
	/// </summary>
	public void Record(int ctCmd)
	{
		GridState st = State(Self);
		st.Recorded = null;
		if ((CmdType)ctCmd != CmdType.Do)
			return;
		GridSnapshot.Free(st.RedoStack);
		if (m_pParam->m_bUndoEnabled == 0 || m_pParam->m_bInitializing != 0)
			GridSnapshot.Free(st.UndoStack);
		else
			st.UndoStack.Add(st.Recorded = new GridSnapshot(st));
	}

	/// <summary>A command that its Store handler refused: the undo step recorded for it goes. Returns 0.</summary>
	private int Refused()
	{
		GridState st = State(Self);
		if (st.Recorded != null && st.UndoStack.Remove(st.Recorded))
			st.Recorded.Free();
		st.Recorded = null;
		return 0;
	}

	public int OnEditUndo()
	{
		return Replay(State(Self).UndoStack, State(Self).RedoStack);
	}

	public int OnEditRedo()
	{
		return Replay(State(Self).RedoStack, State(Self).UndoStack);
	}

	private int Replay(List<GridSnapshot> from, List<GridSnapshot> to)
	{
		GridState st = State(Self);
		if (m_pParam->m_bUndoEnabled == 0 || from.Count == 0)
			return 0;
		to.Add(new GridSnapshot(st));
		from[from.Count - 1].Restore(st);
		from.RemoveAt(from.Count - 1);
		Redraw((uint)RedrawFlags.UpdateNow);
		return 1;
	}

	/// <summary>Renumbers the rows (bRows) or columns of the grid's data; map gives each old number its new one, or -1 to drop it.</summary>
	public static void Renumber(GridState st, bool bRows, Func<int, int> map)
	{
		Dictionary<long, IntPtr> cells = new Dictionary<long, IntPtr>();
		foreach (KeyValuePair<long, IntPtr> cell in st.Cells)
		{
			int r = (int)(cell.Key >> 32), c = (int)cell.Key;
			int n = map(bRows ? r : c);
			if (n < 0)
				CGXStyle.Destroy((CGXStyle*)cell.Value);
			else
				cells[GridState.Key((uint)(bRows ? n : r), (uint)(bRows ? c : n))] = cell.Value;
		}
		GridSnapshot.Copy(cells, st.Cells);
		Dictionary<int, int> sizes = bRows ? st.RowHeights : st.ColWidths;
		Dictionary<int, int> renumbered = new Dictionary<int, int>();
		foreach (KeyValuePair<int, int> kv in sizes)
			if (map(kv.Key) >= 0)
				renumbered[map(kv.Key)] = kv.Value;
		GridSnapshot.Copy(renumbered, sizes);
		CGXGridCore.RenumberIds(bRows ? st.RowIds : st.ColIds, bRows ? st.RowCount : st.ColCount, map);
		HashSet<int> hidden = bRows ? st.HiddenRows : st.HiddenCols;
		List<int> old = new List<int>(hidden);
		hidden.Clear();
		foreach (int n in old)
			if (map(n) >= 0)
				hidden.Add(map(n));
	}

	/// <summary>The new number of row n when the rows from nFrom to nTo move to start at nDest.</summary>
	public static int Moved(int n, int nFrom, int nTo, int nDest)
	{
		int count = nTo - nFrom + 1;
		if (n >= nFrom && n <= nTo)
			return nDest + n - nFrom;
		int rest = n > nTo ? n - count : n;
		return rest >= nDest ? rest + count : rest;
	}

	public int StoreInsertRows(uint nRow, uint nCount, int bProcessed)
	{
		GridState st = State(Self);
		if (bProcessed == 0)
			Renumber(st, true, r => r >= nRow ? r + (int)nCount : r);
		st.RowCount += (int)nCount;
		return 1;
	}

	public int StoreInsertCols(uint nCol, uint nCount, int bProcessed)
	{
		GridState st = State(Self);
		if (bProcessed == 0)
			Renumber(st, false, c => c >= nCol ? c + (int)nCount : c);
		st.ColCount += (int)nCount;
		return 1;
	}

	public int StoreRemoveRows(uint nFromRow, uint nToRow, int bProcessed)
	{
		GridState st = State(Self);
		int count = (int)(nToRow - nFromRow + 1);
		if (bProcessed == 0)
			Renumber(st, true, r => r < nFromRow ? r : r > nToRow ? r - count : -1);
		st.RowCount -= count;
		return 1;
	}

	public int StoreRemoveCols(uint nFromCol, uint nToCol, int bProcessed)
	{
		GridState st = State(Self);
		int count = (int)(nToCol - nFromCol + 1);
		if (bProcessed == 0)
			Renumber(st, false, c => c < nFromCol ? c : c > nToCol ? c - count : -1);
		st.ColCount -= count;
		return 1;
	}

	public int StoreMoveRows(uint nFromRow, uint nToRow, uint nDestRow, int bProcessed)
	{
		if (bProcessed == 0)
			Renumber(State(Self), true, r => r == 0 ? 0 : Moved(r, (int)nFromRow, (int)nToRow, (int)nDestRow));
		return 1;
	}

	public int StoreMoveCols(uint nFromCol, uint nToCol, uint nDestCol, int bProcessed)
	{
		if (bProcessed == 0)
			Renumber(State(Self), false, c => c == 0 ? 0 : Moved(c, (int)nFromCol, (int)nToCol, (int)nDestCol));
		return 1;
	}

	/// <summary>Copies the styles of the cells of range to the block that starts at (nRow, nCol).</summary>
	public int StoreCopyCells(CGXRange* range, uint nRow, uint nCol)
	{
		GridState st = State(Self);
		uint top, left, bottom, right;
		CGXRange.Cells(range, Ctrl(Self)->GetRowCount(), Ctrl(Self)->GetColCount(), out top, out left, out bottom, out right);
		List<KeyValuePair<long, IntPtr>> copies = new List<KeyValuePair<long, IntPtr>>();
		for (uint r = top; r <= bottom; r++)
			for (uint c = left; c <= right; c++)
			{
				CGXStyle* src = st.CellStyle(r, c);
				copies.Add(new KeyValuePair<long, IntPtr>(GridState.Key(nRow + r - top, nCol + c - left), src != null ? (IntPtr)CGXStyle.Clone(src) : IntPtr.Zero));
			}
		foreach (KeyValuePair<long, IntPtr> copy in copies)
		{
			IntPtr old;
			if (st.Cells.TryGetValue(copy.Key, out old))
				CGXStyle.Destroy((CGXStyle*)old);
			if (copy.Value != IntPtr.Zero)
				st.Cells[copy.Key] = copy.Value;
			else
				st.Cells.Remove(copy.Key);
		}
		return 1;
	}

	public int InsertRows(uint nRow, uint nCount, int* anHeightArray, uint flags, int ctCmd)
	{
		Record(ctCmd);
		if (Ctrl(Self)->StoreInsertRows(nRow, nCount, 0) == 0)
			return Refused();
		if (anHeightArray != null)
			for (uint r = 0; r < nCount; r++)
				State(Self).RowHeights[(int)(nRow + r)] = anHeightArray[r];
		Module.OnInsertedRows((ColumnHierarchy*)Self, nRow, nCount, flags, 1);
		return 1;
	}

	/// <summary>Inserts columns (the engine's InsertCols; the arrays bring back the cells of removed columns, and are not used here).</summary>
	public int InsertCols(uint nCol, uint nCount, int* anWidthArray, CObArray* pCellsArray, CObArray* pColsArray, uint nRowCount, uint flags, int ctCmd)
	{
		Record(ctCmd);
		if (Ctrl(Self)->StoreInsertCols(nCol, nCount, 0) == 0)
			return Refused();
		if (anWidthArray != null)
			for (uint c = 0; c < nCount; c++)
				State(Self).ColWidths[(int)(nCol + c)] = anWidthArray[c];
		Module.OnInsertedCols((ColumnHierarchy*)Self, nCol, nCount, flags, 1);
		return 1;
	}

	public int RemoveRows(uint nFromRow, uint nToRow, uint flags, int ctCmd)
	{
		Record(ctCmd);
		if (Ctrl(Self)->StoreRemoveRows(nFromRow, nToRow, 0) == 0)
			return Refused();
		Redraw(flags);
		return 1;
	}

	public int RemoveCols(uint nFromCol, uint nToCol, uint flags, int ctCmd)
	{
		Record(ctCmd);
		if (Ctrl(Self)->StoreRemoveCols(nFromCol, nToCol, 0) == 0)
			return Refused();
		Redraw(flags);
		return 1;
	}

	public int MoveRows(uint nFromRow, uint nToRow, uint nDestRow, uint flags, int ctCmd)
	{
		Record(ctCmd);
		if (Ctrl(Self)->StoreMoveRows(nFromRow, nToRow, nDestRow, 0) == 0)
			return Refused();
		Redraw(flags);
		return 1;
	}

	public int MoveCols(uint nFromCol, uint nToCol, uint nDestCol, uint flags, int ctCmd)
	{
		Record(ctCmd);
		if (Module.CanMoveCols((ColumnHierarchy*)Self, nFromCol, nToCol, nDestCol) == 0 || Ctrl(Self)->StoreMoveCols(nFromCol, nToCol, nDestCol, 0) == 0)
			return Refused();
		Redraw(flags);
		return 1;
	}

	public int CopyCells(CGXRange* range, uint nRow, uint nCol, uint flags)
	{
		Record((int)CmdType.Do);
		if (Ctrl(Self)->StoreCopyCells(range, nRow, nCol) == 0)
			return Refused();
		Redraw(flags);
		return 1;
	}

	/// <summary>Moves cells: copies them to (nRow, nCol), then clears the cells left behind.</summary>
	public int MoveCells(CGXRange* range, uint nRow, uint nCol, uint flags, int ctCmd)
	{
		Record(ctCmd);
		if (Ctrl(Self)->StoreCopyCells(range, nRow, nCol) == 0)
			return Refused();
		GridState st = State(Self);
		uint top, left, bottom, right;
		CGXRange.Cells(range, Ctrl(Self)->GetRowCount(), Ctrl(Self)->GetColCount(), out top, out left, out bottom, out right);
		CGXStyle* empty = CGXStyle.Create();
		for (uint r = top; r <= bottom; r++)
			for (uint c = left; c <= right; c++)
				if (r < nRow || r > nRow + bottom - top || c < nCol || c > nCol + right - left)
					Ctrl(Self)->StoreStyleRowCol(r, c, empty, (int)CellModifyType.Remove, 0);
		CGXStyle.Destroy(empty);
		Redraw(flags);
		return 1;
	}
}

internal partial class Module
{
    public static unsafe int StoreInsertRows(CGXGridCore* grid, uint nRow, uint nCount, int bProcessed)
    {
        return grid->StoreInsertRows(nRow, nCount, bProcessed);
    }

    public static unsafe int StoreRemoveRows(CGXGridCore* grid, uint nFromRow, uint nToRow, int bProcessed)
    {
        return grid->StoreRemoveRows(nFromRow, nToRow, bProcessed);
    }

    public static unsafe int StoreMoveRows(CGXGridCore* grid, uint nFromRow, uint nToRow, uint nDestRow, int bProcessed)
    {
        return grid->StoreMoveRows(nFromRow, nToRow, nDestRow, bProcessed);
    }

    /// <summary>Whether columns may move (the engine's CanMoveCols): any columns may.</summary>
    public static unsafe int CanMoveCols(CGXGridCore* grid, uint nFirstCol, uint nLastCol, uint nDestCol)
    {
        return nFirstCol <= nLastCol ? 1 : 0;
    }

    /// <summary>Shows the grid after columns were inserted.</summary>
    public static unsafe void OnInsertedCols(CGXGridCore* grid, uint nCol, uint nCount, uint flags, int bCreateHint)
    {
        grid->Redraw(flags);
    }

    /// <summary>Shows the grid after rows were inserted.</summary>
    public static unsafe void OnInsertedRows(CGXGridCore* grid, uint nRow, uint nCount, uint flags, int bCreateHint)
    {
        grid->Redraw(flags);
    }
}
