// Stand-in for the native grid engine, its find and replace over the cells' values (through the
// find and replace dialog of stubs/Mfc.cs) and its sorting of rows or columns by the values of one
// column or row. Each step calls the grid's overrides (the text-not-found, sort-key and
// sort-rows dispatchers of Module.NativeClasses, the Store hooks). It is not the engine's find or sort code.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

internal sealed unsafe partial class GridState
{
	public bool FindReplace;
	public FindReplaceForm FindDialog;
}

/// <summary>The sort keys: here one, the column whose values order the rows (or, for columns, the row).</summary>
internal unsafe partial struct CGXSortInfoArray
{
	[FieldOffset(0)] public uint m_nKey;
	[FieldOffset(4)] public int m_bRows;
}

internal unsafe partial struct CGXGridCore
{
	/// <summary>Opens the find (or with bReplace the replace) dialog, when the grid has find and replace.</summary>
	public void OnEditFindReplace(bool bReplace)
	{
		GridState st = State(Self);
		if (!st.FindReplace)
			return;
		if (st.FindDialog == null || st.FindDialog.IsDisposed)
			st.FindDialog = new FindReplaceForm(Self);
		st.FindDialog.Open(bReplace, CWnd.Control(m_pGridWnd));
	}

	private static string Take(ATL.CStringW* s)
	{
		string text = ATL.CSimpleStringW.ToString((ATL.CSimpleStringW*)s);
		ATL.CSimpleStringW.Destroy((ATL.CSimpleStringW*)s);
		return text;
	}

	private string Value(uint nRow, uint nCol)
	{
		return ATL.CSimpleStringW.ToString((ATL.CSimpleStringW*)GetValueRowCol(nRow, nCol));
	}

	/// <summary>A button of the find and replace dialog: Replace first changes the current cell if it matches, then both find the next match; Replace All changes every match as one command.</summary>
	public void OnFindReplace(CFindReplaceDialog* dlg)
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		ATL.CStringW s;
		string find = Take(Module.GetFindString(dlg, &s)), replace = Take(Module.GetReplaceString(dlg, &s));
		if (find.Length == 0)
			return;
		if ((dlg->Flags & CFindReplaceDialog.FR_REPLACEALL) != 0)
		{
			Record((int)CmdType.Do);
			for (uint r = 1; r <= ctrl->GetRowCount(); r++)
				for (uint c = 1; c <= ctrl->GetColCount(); c++)
				{
					string value = Value(r, c);
					if (value.Contains(find) && CanEdit(r, c) != 0)
						StoreValue(r, c, value.Replace(find, replace), false);
				}
			Redraw((uint)RedrawFlags.UpdateNow);
			return;
		}
		if ((dlg->Flags & CFindReplaceDialog.FR_REPLACE) != 0 && st.HasCurrent)
		{
			string value = Value(st.CurRow, st.CurCol);
			if (value.Contains(find) && CanEdit(st.CurRow, st.CurCol) != 0)
				StoreValue(st.CurRow, st.CurCol, value.Replace(find, replace));
		}
		FindText(find);
	}

	/// <summary>Makes the first cell after the current one (row by row) whose value holds find current; when none does, the grid's not-found handler is called and the current cell stays.</summary>
	public int FindText(string find)
	{
		GridState st = State(Self);
		ulong rows = Ctrl(Self)->GetRowCount(), cols = Ctrl(Self)->GetColCount();
		for (ulong i = st.HasCurrent ? (st.CurRow - 1) * cols + st.CurCol : 0; i < rows * cols; i++)
			if (Value((uint)(i / cols + 1), (uint)(i % cols + 1)).Contains(find) && SetCurrentCell((uint)(i / cols + 1), (uint)(i % cols + 1), (uint)RedrawFlags.Invalidate) != 0)
				return 1;
		fixed (char* p = find)
			Module.OnTextNotFound((ColumnHierarchy*)Self, (ushort*)p);
		return 0;
	}

	/// <summary>Sorts the rows (bRows) below the header rows by the values of column nKey, or the columns by row nKey, ascending (numbers as numbers), as one command that can be undone.</summary>
	public int SortRowsOrCols(bool bRows, uint nKey)
	{
		MFCGridControl* ctrl = Ctrl(Self);
		uint first = (uint)(bRows ? m_nHeaderRows : m_nHeaderCols) + 1, last = bRows ? ctrl->GetRowCount() : ctrl->GetColCount();
		CGXSortInfoArray info;
		info.m_nKey = nKey;
		info.m_bRows = bRows ? 1 : 0;
		Dictionary<uint, string> keys = new Dictionary<uint, string>();
		for (uint n = first; n <= last; n++)
		{
			CStringArray a = default(CStringArray);
			if (bRows)
				Module.GetSortKey((ColumnHierarchy*)Self, n, &info, &a);
			else
				Module.GetSortKey(Self, n, &info, &a);
			keys[n] = string.Join("\t", CStringArray.List(&a));
			CStringArray.Free(&a);
		}
		CDWordArray* index = CDWordArray.Create();
		foreach (uint n in keys.Keys.OrderBy(n => keys[n], Comparer<string>.Create(Compare)))
			CDWordArray.Add(index, n);
		CGXRange range;
		Module.SetCells(&range, bRows ? first : 1, bRows ? 1 : first, bRows ? last : ctrl->GetRowCount(), bRows ? ctrl->GetColCount() : last);
		Record((int)CmdType.Do);
		int ok = bRows ? Module.SortRows((ColumnHierarchy*)Self, &range, index) : MoveInOrder(false, first, index);
		CDWordArray.Destroy(index);
		Redraw((uint)RedrawFlags.Invalidate);
		return ok;
	}

	private static int Compare(string a, string b)
	{
		double x, y;
		return double.TryParse(a, out x) && double.TryParse(b, out y) ? x.CompareTo(y) : string.Compare(a, b, StringComparison.CurrentCulture);
	}

	/// <summary>Moves rows (bRows) or columns through the grid's Store hooks, one at a time, so that from place first on they stand in the order of index.</summary>
	public int MoveInOrder(bool bRows, uint first, CDWordArray* index)
	{
		MFCGridControl* ctrl = Ctrl(Self);
		List<uint> order = new List<uint>();
		for (int i = 0; i < index->m_nSize; i++)
			order.Add(first + (uint)i);
		for (int i = 0; i < index->m_nSize; i++)
		{
			int at = order.IndexOf(index->m_pData[i]);
			if (at == i)
				continue;
			if ((bRows ? ctrl->StoreMoveRows(first + (uint)at, first + (uint)at, first + (uint)i, 0) : ctrl->StoreMoveCols(first + (uint)at, first + (uint)at, first + (uint)i, 0)) == 0)
				return 0;
			order.RemoveAt(at);
			order.Insert(i, index->m_pData[i]);
		}
		return 1;
	}
}

internal partial class Module
{
    public static unsafe void EnableFindReplace(CGXGridCore* core)
    {
        CGXGridCore.State(core).FindReplace = true;
    }

    /// <summary>The engine's own answer to a text found nowhere: a beep.</summary>
    public static unsafe void OnTextNotFound(CGXGridCore* grid, ushort* lpszFind)
    {
        MessageBeep(0u);
    }

    /// <summary>The sort key of a row: the value of the key column (for columns, of the key row).</summary>
    public static unsafe void GetSortKey(CGXGridCore* grid, uint nRow, CGXSortInfoArray* sortInfo, CStringArray* keys)
    {
        string key = ATL.CSimpleStringW.ToString((ATL.CSimpleStringW*)(sortInfo->m_bRows != 0 ? grid->GetValueRowCol(nRow, sortInfo->m_nKey) : grid->GetValueRowCol(sortInfo->m_nKey, nRow)));
        CStringArray.List(keys).Add(key);
    }

    /// <summary>Puts the rows of sortRange in the order awRowIndex gives (their old numbers).</summary>
    public static unsafe int SortRows(CGXGridCore* grid, CGXRange* sortRange, CDWordArray* awRowIndex)
    {
        return grid->MoveInOrder(true, (uint)((int*)sortRange)[1], awRowIndex);
    }
}
