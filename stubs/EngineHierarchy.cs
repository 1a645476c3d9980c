// Stand-in for the native grid engine, its hierarchy grid: the interface IGXExHierarchyGrid at
// core+1740 with the child grids of the records and the record bits at core+1804 (CGXBitArray), and
// the room a shown child grid takes under its record. In the hierarchy layout record k is row 2k+1,
// its child row 2k+2 and its bit k+1. It is not the engine's hierarchy grid.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cyrodor.Grid;

internal sealed unsafe partial class GridState
{
	/// <summary>The child grids (their IGXExHierarchyGrid) by record.</summary>
	public readonly Dictionary<uint, IntPtr> Children = new Dictionary<uint, IntPtr>();
}

/// <summary>A bit array: +4 the data, one byte per bit, +12 the count.</summary>
internal unsafe partial struct CGXBitArray
{
	[FieldOffset(4)] public byte* m_pData;
	[FieldOffset(12)] public int m_nSize;

	public int GetAt(uint nIndex)
	{
		fixed (CGXBitArray* p = &this)
			return Module.GetAt(p, nIndex);
	}

	/// <summary>Moves each bit n to map(n) (-1: dropped).</summary>
	public static void Remap(CGXBitArray* a, Func<int, int> map)
	{
		byte[] old = new byte[a->m_nSize];
		for (int i = 0; i < old.Length; i++)
		{
			old[i] = a->m_pData[i];
			a->m_pData[i] = 0;
		}
		for (int i = 0; i < old.Length; i++)
			if (old[i] != 0 && map(i) >= 0)
				Module.SetAtGrow(a, (uint)map(i), 1);
	}
}

internal unsafe partial struct CGXGridCore
{
	public static CGXGridCore* FromHierarchy(IGXExHierarchyGrid* hier)
	{
		return (CGXGridCore*)((byte*)hier - 1740);
	}

	/// <summary>Moves each child grid of record n to record map(n).</summary>
	public static void Rekey(IGXExHierarchyGrid* hier, Func<uint, uint> map)
	{
		Dictionary<uint, IntPtr> children = State(FromHierarchy(hier)).Children;
		List<KeyValuePair<uint, IntPtr>> old = new List<KeyValuePair<uint, IntPtr>>(children);
		children.Clear();
		foreach (KeyValuePair<uint, IntPtr> child in old)
			children[map(child.Key)] = child.Value;
	}

	/// <summary>In the hierarchy layout, draws column 1 of the rows in view with the box of each record ("+" collapsed, "-" expanded), then places the child grids.</summary>
	public void DrawHierarchy(Graphics g, List<uint> rows)
	{
		for (int i = 0; i < rows.Count && *(int*)((byte*)Self + 1828) != 0; i++)
		{
			uint r = rows[i];
			CRect rc;
			CalcRectFromRowColEx(&rc, r, 1);
			Rectangle cell = Rectangle.FromLTRB(rc.left, rc.top, rc.right - 1, rc.bottom - 1);
			if (r == 0 || cell.Height <= 0)
				continue;
			g.FillRectangle(SystemBrushes.Control, cell);
			if (r < 3 || (r & 1) == 0)
				continue;
			Rectangle box = new Rectangle(cell.Left + cell.Width / 2 - 4, cell.Top + cell.Height / 2 - 4, 8, 8);
			g.DrawRectangle(SystemPens.ControlDarkDark, box);
			g.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
			if (Module.GetAbsRow((ColumnHierarchy*)((byte*)Self + 1740), r) == 2)
				g.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
		}
		PlaceChildren();
	}

	/// <summary>Puts each child grid window on the room of its child row (cells from column 2 on), shown while its record is expanded and its row in view.</summary>
	public void PlaceChildren()
	{
		Control control = CWnd.Control(m_pGridWnd);
		if (control == null)
			return;
		List<uint> rows = VisibleRows(control.ClientSize.Height);
		foreach (KeyValuePair<uint, IntPtr> child in State(Self).Children)
		{
			Control window = CWnd.Control((CWnd*)((byte*)child.Value - 1820));
			if (window == null)
				continue;
			CRect rc;
			uint row = child.Key * 2 + 2;
			CalcRectFromRowColEx(&rc, row, 2, row, Ctrl(Self)->GetColCount());
			window.Bounds = Rectangle.FromLTRB(rc.left, rc.top, rc.right, rc.bottom);
			window.Visible = Module.GetAt((CGXBitArray*)((byte*)Self + 1804), child.Key + 1) != 0 && rows.Contains(row);
		}
	}
}

internal partial class Module
{
    public static unsafe int GetAt(CGXBitArray* bits, uint nIndex)
    {
        return nIndex < (uint)bits->m_nSize ? bits->m_pData[nIndex] : 0;
    }

    public static unsafe void SetAtGrow(CGXBitArray* bits, uint nIndex, int value)
    {
        if (nIndex >= (uint)bits->m_nSize)
        {
            int size = (int)nIndex + 16;
            bits->m_pData = (byte*)(bits->m_pData == null ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal((IntPtr)bits->m_pData, (IntPtr)size));
            for (int i = bits->m_nSize; i < size; i++)
                bits->m_pData[i] = 0;
            bits->m_nSize = size;
        }
        bits->m_pData[nIndex] = (byte)(value != 0 ? 1 : 0);
    }

    /// <summary>Inserts nCount clear bits at nIndex.</summary>
    public static unsafe void Insert(CGXBitArray* bits, uint nIndex, uint nCount)
    {
        CGXBitArray.Remap(bits, n => n >= nIndex ? n + (int)nCount : n);
    }

    /// <summary>Removes the bits nFrom to nTo.</summary>
    public static unsafe void Remove(CGXBitArray* bits, uint nFrom, uint nTo)
    {
        CGXBitArray.Remap(bits, n => n < nFrom ? n : n > nTo ? n - (int)(nTo - nFrom + 1) : -1);
    }

    /// <summary>Moves the bits nFrom to nTo to nDest, as rows move.</summary>
    public static unsafe void Move(CGXBitArray* bits, uint nFrom, uint nTo, uint nDest)
    {
        CGXBitArray.Remap(bits, n => CGXGridCore.Moved(n, (int)nFrom, (int)nTo, (int)nDest));
    }

    public static unsafe void Destruct(CByteArray* bytes)
    {
        CGXBitArray* bits = (CGXBitArray*)bytes;
        if (bits->m_pData != null)
            Marshal.FreeHGlobal((IntPtr)bits->m_pData);
        *bits = default(CGXBitArray);
    }

    /// <summary>
    /// Shows or hides the child grid of a record: the first show has the grid create it (its
    /// CreateChildGrid override) and take it as a control (the child's AttachChildGrid); a shown
    /// child's row is as high as the grid's GetChildGridHeight allows for the child's rows.
    /// </summary>
    public static unsafe void ShowChildGrid(IGXExHierarchyGrid* hier, uint nRecord, int bShow)
    {
        CGXGridCore* core = CGXGridCore.FromHierarchy(hier);
        IntPtr child;
        uint row = nRecord * 2 + 2;
        if (!CGXGridCore.State(core).Children.TryGetValue(nRecord, out child) && bShow != 0)
        {
            IGXExHierarchyGrid* p = null;
            int bPM = 0;
            CreateChildGrid(hier, nRecord, 0, &p, &bPM);
            if (p == null)
                return;
            CGXGridCore.State(core).Children[nRecord] = child = (IntPtr)p;
            // The child's parent interface and its child grid flag.
            *(IGXExHierarchyGrid**)((byte*)p + 12) = hier;
            *(int*)((byte*)p + 24) = 1;
            AttachChildGrid(p, row, p);
        }
        SetAtGrow((CGXBitArray*)((byte*)hier + 64), nRecord + 1, bShow);
        if (bShow != 0)
        {
            CGXGridCore* inner = CGXGridCore.FromHierarchy((IGXExHierarchyGrid*)child);
            Control window = CWnd.Control((CWnd*)((byte*)child - 1820));
            uint count = CGXGridCore.Ctrl(inner)->GetRowCount();
            int height = inner->RowToY(count) + inner->Zoomed(inner->GetRowHeight(count)) + (window != null ? window.Height - window.ClientSize.Height : 0);
            core->StoreRowHeight(row, CGXGridCore.Ctrl(core)->GetChildGridHeight(row, height));
        }
        core->PlaceChildren();
        core->Redraw((uint)RedrawFlags.Invalidate);
    }

    public static unsafe void SetRowHeight(CGXGridCore* grid, uint nFromRow, uint nToRow, int nHeight, int anHeightArrayNull, uint flags, int ctCmd)
    {
        grid->SetRowHeight(nFromRow, nToRow, nHeight, null, flags, ctCmd);
    }

    public static unsafe void SetColWidth(CGXGridCore* grid, uint nFromCol, uint nToCol, int nWidth, int anWidthArrayNull, uint flags, int ctCmd)
    {
        grid->SetColWidth(nFromCol, nToCol, nWidth, null, flags, ctCmd);
    }

    public static unsafe void SetFrozenRows(CGXGridCore* grid, uint nFrozen, uint nHeader, uint flags, int ctCmd)
    {
        grid->SetFrozenRows(nFrozen, nHeader, flags);
    }

    public static unsafe void HideRows(CGXGridCore* grid, uint nFromRow, uint nToRow, int bHide, int pArrayNull, uint flags, int ctCmd)
    {
        grid->HideRows(nFromRow, nToRow, bHide, null, flags, ctCmd);
    }

    public static unsafe void HideCols(CGXGridCore* grid, uint nFromCol, uint nToCol, int bHide, int pArrayNull, uint flags, int ctCmd)
    {
        grid->HideCols(nFromCol, nToCol, bHide, null, flags, ctCmd);
    }

    /// <summary>After a scroll, the windows of the grid's cells (its child grids) go to their cells' new places.</summary>
    public static unsafe void CGXWndWrapper_OnPostCalcRedrawFromScroll(CGXWndWrapper* w)
    {
        ((CGXControl*)w)->m_pGrid->PlaceChildren();
    }

    /// <summary>Destroys the child grid of a record.</summary>
    public static unsafe void DeleteChildAt(IGXExHierarchyGrid* hier, uint nRow)
    {
        IntPtr child;
        CGXGridCore* core = CGXGridCore.FromHierarchy(hier);
        if (!CGXGridCore.State(core).Children.TryGetValue(nRow, out child))
            return;
        CGXGridCore.State(core).Children.Remove(nRow);
        SetAtGrow((CGXBitArray*)((byte*)hier + 64), nRow + 1, 0);
        MFCGridControl.FromHierarchy((IGXExHierarchyGrid*)child).Dispose();
        core->Redraw((uint)RedrawFlags.Invalidate);
    }

    /// <summary>The hierarchy row of a record: here its child grid; forcing it expands the record.</summary>
    public static unsafe void* IGXExHierarchyGrid_iLookupHierRow(IGXExHierarchyGrid* hier, uint nRow, int bForceCreation)
    {
        IntPtr child;
        if (bForceCreation != 0 && !CGXGridCore.State(CGXGridCore.FromHierarchy(hier)).Children.ContainsKey(nRow))
            ShowChildGrid(hier, nRow, 1);
        return CGXGridCore.State(CGXGridCore.FromHierarchy(hier)).Children.TryGetValue(nRow, out child) ? (void*)child : null;
    }

    public static unsafe IGXExHierarchyGrid* IGXExHierarchyGrid_iLookupChildHierGrid(IGXExHierarchyGrid* hier, void* hierRow)
    {
        return (IGXExHierarchyGrid*)hierRow;
    }

    /// <summary>Records were inserted: the child grids from nRow on move down.</summary>
    public static unsafe void StoreInsertRows(IGXExHierarchyGrid* hier, uint nRow, uint nCount)
    {
        CGXGridCore.Rekey(hier, n => n >= nRow ? n + nCount : n);
    }

    /// <summary>Records were moved: their child grids move with them.</summary>
    public static unsafe void StoreMoveRows(IGXExHierarchyGrid* hier, uint nFromRow, uint nToRow, uint nDestRow)
    {
        CGXGridCore.Rekey(hier, n => (uint)CGXGridCore.Moved((int)n, (int)nFromRow, (int)nToRow, (int)nDestRow));
    }
}
