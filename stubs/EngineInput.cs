// Stand-in for the native grid engine, its input: the mouse on cells and headers (hit, click and
// double-click of each button through the grid's overrides, the wheel, the tips shown under the
// mouse), the grid's scroll bars and scrolling, and the numbering of moved rows and columns. It is
// not the engine's input code.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cyrodor.Grid;

internal sealed unsafe partial class GridState
{
	public uint PressedRow, PressedCol;
	public int PressedButton;
	public Point PressedAt;
	/// <summary>The row whose height or the column whose width the mouse tracks from PressedAt; 0 when it tracks none.</summary>
	public uint TrackRow, TrackCol;
	/// <summary>While the left button is down after the engine took its press: the cell a drag selects from and the one it reached; else null.</summary>
	public uint[] Drag;
	public bool MouseWheel, ToolTips, CellTips, ScrollTips;
	/// <summary>The tips of the window and its scroll bars, once a kind of tip is switched on.</summary>
	public ToolTip Tips;
	public ScrollBar VScroll, HScroll;
	/// <summary>The unmoved number of each row and column, by its place now; missing entries are unmoved.</summary>
	public readonly List<int> RowIds = new List<int>(), ColIds = new List<int>();
}

internal unsafe partial struct CGXGridWnd
{
	public const int WM_MOUSEFIRST = 0x0200, WM_MOUSELAST = 0x0209, WM_HSCROLL = 0x0114, WM_VSCROLL = 0x0115;

	/// <summary>The grid becomes active: its window takes the focus.</summary>
	public void OnGridActivate()
	{
		fixed (CGXGridWnd* p = &this)
		{
			Control control = CWnd.Control((CWnd*)p);
			if (control != null)
				control.Focus();
		}
	}

	/// <summary>The grid is no longer active: the edit of its current cell is stored (TransferCurrentCell).</summary>
	public void OnGridDeactivate()
	{
		fixed (CGXGridWnd* p = &this)
			Module.__clrcall_old_TransferCurrentCell((MFCGridControl*)p, 1, (uint)RedrawFlags.Invalidate, 1);
	}
}

internal unsafe partial struct CGXGridCore
{
	public const uint MK_LBUTTON = 1, MK_SHIFT = 4, MK_CONTROL = 8;

	/// <summary>The cell under a point of the window, a covered block's top-left cell for any of its cells; false outside the cells.</summary>
	public bool HitTest(int x, int y, out uint nRow, out uint nCol)
	{
		Size client = ClientSize();
		nRow = nCol = 0;
		bool row = false, col = false;
		foreach (uint r in VisibleRows(client.Height))
			if (y >= RowToY(r) && y < RowToY(r) + Zoomed(GetRowHeight(r)))
			{
				nRow = r;
				row = true;
			}
		foreach (uint c in VisibleCols(client.Width))
			if (x >= ColToX(c) && x < ColToX(c) + Zoomed(GetColWidth(c)))
			{
				nCol = c;
				col = true;
			}
		uint bottom, right;
		if (row && col)
			Block(nRow, nCol, out nRow, out nCol, out bottom, out right);
		return row && col;
	}

	/// <summary>The covered block that holds a cell, else the cell alone; a block is one cell to the mouse and keys. Returns whether the cell is covered.</summary>
	public bool Block(uint nRow, uint nCol, out uint top, out uint left, out uint bottom, out uint right)
	{
		CGXRange range;
		top = bottom = nRow;
		left = right = nCol;
		if (Module.GetCoveredCellsRowCol((ColumnHierarchy*)Self, nRow, nCol, &range) == null)
			return false;
		CGXRange.Cells(&range, 0, 0, out top, out left, out bottom, out right);
		return true;
	}

	/// <summary>The part of the window the cells show in: the client area less the scroll bars shown.</summary>
	public Size ClientSize()
	{
		GridState st = State(Self);
		Control control = CWnd.Control(m_pGridWnd);
		if (control == null)
			return Size.Empty;
		Size size = control.ClientSize;
		if (st.VScroll != null && st.VScroll.Visible)
			size.Width -= st.VScroll.Width;
		if (st.HScroll != null && st.HScroll.Visible)
			size.Height -= st.HScroll.Height;
		return size;
	}

	/// <summary>A mouse message: hit, click and double-click of a button go through the grid's overrides.</summary>
	public int OnMouse(uint message, uint flags, int x, int y)
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		uint nRow, nCol;
		if (message == 0x0201 || message == 0x0202)
			st.Drag = null;
		Point pt = new Point(x, y);
		// The left button pressed on a header's border tracks that column's width or row's height until it is released.
		if (message == 0x0201 && (st.TrackCol = BorderAt(x, y, false)) + (st.TrackRow = BorderAt(x, y, true)) != 0)
		{
			st.PressedAt = pt;
			ctrl->BeginTracking();
			return 1;
		}
		if (message == 0x0202 && st.TrackCol + st.TrackRow != 0)
		{
			CSize size;
			size.cx = Math.Max(0, ZoomedSize(st.TrackCol, false) + x - st.PressedAt.X);
			size.cy = Math.Max(0, ZoomedSize(st.TrackRow, true) + y - st.PressedAt.Y);
			if (st.TrackCol != 0)
				Module.OnTrackColWidthEnd((ColumnHierarchy*)Self, 0, st.TrackCol, (int)m_pParam->m_wAllowTrackColWidth, &size);
			else
				Module.OnTrackRowHeightEnd((ColumnHierarchy*)Self, st.TrackRow, 0, (int)m_pParam->m_wAllowTrackRowHeight, &size);
			st.TrackRow = st.TrackCol = 0;
			ctrl->EndTracking();
			return 1;
		}
		if (!HitTest(x, y, out nRow, out nCol))
			return 0;
		int button = message <= 0x0203 ? 0 : message <= 0x0206 ? 1 : 2;
		switch (message - 0x0201 - button * 3)
		{
			case 0:
				// A button pressed on the grid activates it: its window takes the focus.
				ctrl->OnGridActivate();
				st.PressedRow = nRow;
				st.PressedCol = nCol;
				st.PressedButton = button;
				st.PressedAt = pt;
				if (ctrl->OnButtonHitRowCol(button, nRow, nCol, flags, pt) != 0 && button == 0)
					OnLButtonHit(nRow, nCol, flags);
				return 1;
			case 1:
				if (st.PressedRow != nRow || st.PressedCol != nCol || st.PressedButton != button)
					return 1;
				if (button == 0)
				{
					CPoint point;
					point.x = x;
					point.y = y;
					return ctrl->OnLButtonClickedRowCol(flags, point);
				}
				return ctrl->OnButtonClickedRowCol(button, nRow, nCol, flags, pt);
			default:
				st.PressedRow = nRow;
				st.PressedCol = nCol;
				return ctrl->OnButtonDblClkRowCol(button, nRow, nCol, flags, pt);
		}
	}

	/// <summary>The row (bRows) or column whose bottom or right border in the headers lies under a point, when its size may be tracked; 0 for none.</summary>
	private uint BorderAt(int x, int y, bool bRows)
	{
		uint nRow, nCol;
		if (!HitTest(x, y, out nRow, out nCol) || (bRows ? m_pParam->m_wAllowTrackRowHeight : m_pParam->m_wAllowTrackColWidth) == 0
			|| (bRows ? nCol > m_nHeaderCols : nRow > m_nHeaderRows))
			return 0;
		uint n = bRows ? nRow : nCol;
		return (bRows ? y - RowToY(n) : x - ColToX(n)) >= ZoomedSize(n, bRows) - 4 ? n : 0;
	}

	/// <summary>
	/// The left button down on a cell makes it current; with Shift (SelectShift allowed) it extends
	/// the selection from the current cell to it instead, with Control (SelectMultiple allowed) it
	/// adds it as a new range. On a header it selects the row or column. A drag goes on from here.
	/// </summary>
	public void OnLButtonHit(uint nRow, uint nCol, uint flags)
	{
		GridState st = State(Self);
		st.Drag = new uint[] { nRow, nCol, nRow, nCol };
		if (nRow > 0 && nCol > 0)
		{
			if ((flags & MK_SHIFT) != 0 && st.HasCurrent && (m_pParam->m_wAllowSelection & (int)CellSelections.SelectShift) != 0)
			{
				st.Drag[0] = st.CurRow;
				st.Drag[1] = st.CurCol;
				SelectSpan(st.CurRow, st.CurCol, nRow, nCol, false);
				return;
			}
			bool add = (flags & MK_CONTROL) != 0 && (m_pParam->m_wAllowSelection & (int)CellSelections.SelectMultiple) != 0;
			if (m_pParam->m_nListMode != 2 && !add)
				st.Selections.Clear();
			if (SetCurrentCell(nRow, nCol, (uint)RedrawFlags.Invalidate) == 0)
				st.Drag = null;
			else if (add)
				SelectSpan(nRow, nCol, nRow, nCol, true);
			return;
		}
		st.Selections.Clear();
		SelectSpan(nRow, nCol, nRow, nCol, true);
	}

	/// <summary>A left click that began and ended on one cell: a push-button cell reports it as ClickedButtonRowCol.</summary>
	public int OnLButtonClickedRowCol(uint flags, CPoint point)
	{
		uint nRow, nCol;
		if (!HitTest(point.x, point.y, out nRow, out nCol))
			return 0;
		return Ctrl(Self)->OnButtonClickedRowCol(0, nRow, nCol, flags, new Point(point.x, point.y));
	}

	/// <summary>
	/// The engine's own part of a click: a push-button cell is clicked; the current cell, when it may be
	/// edited, toggles its check box or offers its choice list from its drop-down button; else it starts
	/// editing when the activation mode asks for a click, or one on its text.
	/// </summary>
	public int OnButtonClicked(uint nRow, uint nCol)
	{
		CGXStyle* style = CGXStyle.Create();
		ComposeStyleRowCol(nRow, nCol, style);
		ControlType kind = Kind(style);
		int mode = m_pParam->m_nActivateCurCell;
		bool current = IsCurrentCell(nRow, nCol, 0) != 0, activate = current && ((mode & 2) != 0 || (mode & 1) != 0 && InText(nRow, nCol, style, State(Self).PressedAt.X));
		CRect rc;
		CalcRectFromRowColEx(&rc, nRow, nCol);
		bool drop = IsCombo(kind) && DropButton(Rectangle.FromLTRB(rc.left, rc.top, rc.right, rc.bottom)).Contains(State(Self).PressedAt);
		string check = CheckValue(style, CGXStyle.GetValue(style) != CheckValue(style, true)), choices = ATL.CSimpleStringW.ToString(&style->m_sChoiceList);
		CGXStyle.Destroy(style);
		if (kind == ControlType.Button)
			Ctrl(Self)->OnClickedButtonRowCol(nRow, nCol);
		else if (kind == ControlType.Checkbox || drop)
		{
			if (!current || CanEdit(nRow, nCol) == 0)
				return 1;
			if (drop)
				DropDown(nRow, nCol, choices.Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
			else
			{
				StoreValue(nRow, nCol, check);
				RedrawRowCol(nRow, nCol);
			}
		}
		else if (activate)
			Activate();
		return 1;
	}

	/// <summary>Offers the lines of a combo cell's choice list in a list under the cell; the line picked is stored as its value and the grid has the focus again.</summary>
	private void DropDown(uint nRow, uint nCol, string[] lines)
	{
		Control control = CWnd.Control(m_pGridWnd);
		CGXGridCore* core = Self;
		CRect rc;
		CalcRectFromRowColEx(&rc, nRow, nCol);
		ListBox list = new ListBox { IntegralHeight = false, Left = rc.left, Top = rc.bottom, Width = Math.Max(rc.right - rc.left, 60) };
		list.Items.AddRange(lines);
		list.Height = Math.Min(lines.Length, 8) * list.ItemHeight + 4;
		list.SelectedIndexChanged += (s, e) =>
		{
			core->StoreValue(nRow, nCol, (string)list.SelectedItem);
			core->RedrawRowCol(nRow, nCol);
			control.Focus();
			control.BeginInvoke(new MethodInvoker(list.Dispose));
		};
		list.LostFocus += (s, e) => control.BeginInvoke(new MethodInvoker(list.Dispose));
		control.Controls.Add(list);
		list.BringToFront();
		list.Focus();
	}

	/// <summary>Whether x lies on the text of a cell as it is drawn, aligned in the cell or in the covered block it begins.</summary>
	private bool InText(uint nRow, uint nCol, CGXStyle* style, int x)
	{
		CRect rc;
		uint bottom, right;
		Block(nRow, nCol, out nRow, out nCol, out bottom, out right);
		CalcRectFromRowColEx(&rc, nRow, nCol, bottom, right);
		string text = Shown(style);
		int w = text.Length == 0 ? 0 : TextWidth(text, style), h = style->Includes(0) ? (int)(style->m_nBits >> 14 & 3) : 0;
		int left = rc.left + 2 + (rc.right - rc.left - 4 - w) * h / 2;
		return x >= left && x < left + w;
	}

	/// <summary>The engine's own part of a double-click: on a column header, with vertical sorting on, it sorts the rows by that column; on a row header, with horizontal sorting on, the columns by that row; the current cell that was double-clicked starts editing when the activation mode asks for it.</summary>
	public int OnLButtonDblClkRowCol(uint nRow)
	{
		GridState st = State(Self);
		if (nRow == 0 && st.PressedCol > 0 && m_pParam->m_boSortVertical != 0)
			return SortRowsOrCols(true, st.PressedCol);
		if (nRow > 0 && st.PressedCol == 0 && m_pParam->m_boSortHorizontal != 0)
			return SortRowsOrCols(false, nRow);
		if ((m_pParam->m_nActivateCurCell & 8) != 0 && IsCurrentCell(st.PressedRow, st.PressedCol, 0) != 0)
			Activate();
		return 1;
	}

	/// <summary>The wheel scrolls three rows a notch once the mouse wheel (or IntelliMouse) is switched on.</summary>
	public int OnMouseWheel(int delta)
	{
		if (!State(Self).MouseWheel)
			return 0;
		for (int i = 0; i < Math.Abs(delta) / 120 * 3; i++)
			OnScroll(true, delta > 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, 0);
		return 1;
	}

	/// <summary>Switches the tool tips of the window on or off (CWnd::EnableToolTips): each cell's ToolTip shows under the mouse.</summary>
	public void EnableToolTips(int bEnable)
	{
		State(Self).ToolTips = bEnable != 0;
		if (bEnable != 0)
			Tips();
	}

	/// <summary>The tips of the window, made when first needed.</summary>
	public ToolTip Tips()
	{
		GridState st = State(Self);
		return st.Tips ?? (st.Tips = new ToolTip { ShowAlways = true });
	}

	/// <summary>The mouse moved: a drag with the left button selects from where it began to the cell under the mouse; the tip of the cell under it shows, its tool tip or, with cell tips on, its text that does not fit.</summary>
	public void OnMouseMove(uint flags, int x, int y)
	{
		GridState st = State(Self);
		Control control = CWnd.Control(m_pGridWnd);
		uint nRow, nCol;
		uint[] drag = st.Drag;
		if (drag != null && (flags & MK_LBUTTON) != 0 && HitTest(x, y, out nRow, out nCol) && (nRow != drag[2] || nCol != drag[3]))
		{
			drag[2] = nRow;
			drag[3] = nCol;
			SelectSpan(drag[0], drag[1], nRow, nCol, false);
		}
		if (st.Tips == null || control == null)
			return;
		string tip = string.Empty;
		if (HitTest(x, y, out nRow, out nCol))
		{
			CGXStyle* style = CGXStyle.Create();
			ComposeStyleRowCol(nRow, nCol, style);
			CRect rc;
			CalcRectFromRowColEx(&rc, nRow, nCol);
			string text = Shown(style);
			if (st.ToolTips)
				tip = CGXStyle.GetUserAttribute(style, (ushort)UserAttributeID.NMTTDISPINFOW) ?? string.Empty;
			if (tip.Length == 0 && st.CellTips && text.Length > 0 && TextWidth(text, style) + 4 > rc.right - rc.left)
				tip = text;
			CGXStyle.Destroy(style);
		}
		if (st.Tips.GetToolTip(control) != tip)
			st.Tips.SetToolTip(control, tip);
	}

	/// <summary>Tracking (BeginTracking to EndTracking): the grid window keeps the mouse while it lasts.</summary>
	public void SetTracking(int b)
	{
		Control control = CWnd.Control(m_pGridWnd);
		if (control != null)
			control.Capture = b != 0;
	}

	public int GetTopRow()
	{
		return State(Self).TopRow;
	}

	public int GetLeftCol()
	{
		return State(Self).LeftCol;
	}

	/// <summary>Scrolls by a scroll bar's event: lines, pages, the thumb or the ends.</summary>
	public void OnScroll(bool bVert, ScrollEventType type, int nNewValue)
	{
		GridState st = State(Self);
		Size client = ClientSize();
		int first = (bVert ? m_nFrozenRows : m_nFrozenCols) + 1;
		int last = (int)(bVert ? Ctrl(Self)->GetRowCount() : Ctrl(Self)->GetColCount());
		int page = Math.Max(1, (bVert ? VisibleRows(client.Height).Count : VisibleCols(client.Width).Count) - first);
		int n = bVert ? st.TopRow : st.LeftCol;
		switch (type)
		{
			case ScrollEventType.SmallDecrement: n--; break;
			case ScrollEventType.SmallIncrement: n++; break;
			case ScrollEventType.LargeDecrement: n -= page; break;
			case ScrollEventType.LargeIncrement: n += page; break;
			case ScrollEventType.ThumbPosition: case ScrollEventType.ThumbTrack: n = first + nNewValue; break;
			case ScrollEventType.First: n = first; break;
			case ScrollEventType.Last: n = last; break;
			default: return;
		}
		n = Math.Max(first, Math.Min(Math.Max(first, last), n));
		if (bVert)
			st.TopRow = n;
		else
			st.LeftCol = n;
		// With scroll tips on, a scroll bar's tip names the row or column the thumb brings to the top or left.
		if (st.ScrollTips && type == ScrollEventType.ThumbTrack)
			Tips().SetToolTip(bVert ? (Control)st.VScroll : st.HScroll, (bVert ? "Row " : "Col ") + n);
		Redraw((uint)RedrawFlags.UpdateNow);
	}

	/// <summary>Shows the scroll bars the grid needs and its modes allow, with their ranges.</summary>
	public void UpdateScrollBars()
	{
		GridState st = State(Self);
		Control control = CWnd.Control(m_pGridWnd);
		if (control == null || !st.Initialized)
			return;
		if (st.VScroll == null)
		{
			st.VScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
			st.HScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
			GridControl grid = (GridControl)control;
			// Each action of a bar reaches the grid once, through its Scroll event: Mono's own WM_VSCROLL and WM_HSCROLL
			// notices of its bars (lParam the bar) come twice a click and without the thumb's place.
			st.VScroll.Scroll += (s, e) => grid.InvokeOnVerticalScroll(new ScrollEventArgs(e.Type, e.OldValue, e.NewValue, ScrollOrientation.VerticalScroll));
			st.HScroll.Scroll += (s, e) => grid.InvokeOnHorizontalScroll(e);
			control.Controls.Add(st.VScroll);
			control.Controls.Add(st.HScroll);
		}
		Size client = control.ClientSize;
		UpdateScrollBar(st.VScroll, st.ScrollBarMode[1], true, client.Height);
		UpdateScrollBar(st.HScroll, st.ScrollBarMode[0], false, client.Width);
	}

	/// <summary>Shows the scroll bar of the rows (bRows) or columns if its mode allows and they do not fit into nExtent or are scrolled, with its range.</summary>
	private void UpdateScrollBar(ScrollBar bar, uint mode, bool bRows, int nExtent)
	{
		GridState st = State(Self);
		uint last = bRows ? Ctrl(Self)->GetRowCount() : Ctrl(Self)->GetColCount();
		int frozen = bRows ? m_nFrozenRows : m_nFrozenCols, scrolled = bRows ? st.TopRow : st.LeftCol, page = Visible(nExtent, bRows).Count - frozen - 1;
		bar.Visible = mode != (uint)ScrollBarVisibility.Never && (Offset(last, bRows) + ZoomedSize(last, bRows) > nExtent || scrolled > frozen + 1);
		bar.Minimum = 0;
		bar.LargeChange = Math.Max(1, page);
		bar.Maximum = Math.Max(0, (int)last - frozen - 1);
		bar.Value = Math.Max(0, Math.Min(bar.Maximum, scrolled - frozen - 1));
	}

	/// <summary>The unmoved number of a row or column (bRows) now at place n.</summary>
	public uint GetUnmoved(List<int> ids, uint n)
	{
		return n < ids.Count ? (uint)ids[(int)n] : n;
	}

	/// <summary>The place now of the row or column whose unmoved number is n.</summary>
	public uint GetMoved(List<int> ids, uint n)
	{
		int i = ids.IndexOf((int)n);
		return i >= 0 ? (uint)i : n < ids.Count ? Invalid : n;
	}

	public uint GetClientRow(uint nRow) { return GetUnmoved(State(Self).RowIds, nRow); }

	public uint GetClientCol(uint nCol) { return GetUnmoved(State(Self).ColIds, nCol); }

	public uint GetRow(uint nClientRow) { return GetMoved(State(Self).RowIds, nClientRow); }

	public uint GetCol(uint nClientCol) { return GetMoved(State(Self).ColIds, nClientCol); }

	/// <summary>Keeps the unmoved numbers in step when rows or columns are renumbered by map (-1: removed).</summary>
	public static void RenumberIds(List<int> ids, int count, Func<int, int> map)
	{
		int size = Math.Max(ids.Count, count + 1), next = size;
		foreach (int id in ids)
			next = Math.Max(next, id + 1);
		int[] old = new int[size];
		for (int i = 0; i < size; i++)
			old[i] = i < ids.Count ? ids[i] : i;
		Dictionary<int, int> moved = new Dictionary<int, int>();
		for (int i = 0; i < size; i++)
			if (map(i) >= 0)
				moved[map(i)] = old[i];
		int newSize = 0;
		foreach (int n in moved.Keys)
			newSize = Math.Max(newSize, n + 1);
		ids.Clear();
		for (int i = 0; i < newSize; i++)
			ids.Add(moved.ContainsKey(i) ? moved[i] : next++);
	}
}

internal partial class Module
{
    /// <summary>While the middle button drags outside the cells, the grid scrolls toward the mouse, a row or column at a time.</summary>
    public static unsafe void AutoScroll(CWnd* wnd)
    {
        Control control = CWnd.Control(wnd);
        if (control == null)
            return;
        CGXGridCore* core = CGXGridWnd.Core((CGXGridWnd*)wnd);
        Point pt = control.PointToClient(Control.MousePosition);
        Size client = core->ClientSize();
        if (pt.Y >= client.Height || pt.Y < 0)
            core->OnScroll(true, pt.Y < 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, 0);
        if (pt.X >= client.Width || pt.X < 0)
            core->OnScroll(false, pt.X < 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, 0);
    }

    public static unsafe int __clrcall_CallOnLButtonDblClkRowCol(CGXGridCore* core, uint nRow)
    {
        return core->OnLButtonDblClkRowCol(nRow);
    }

    public static unsafe int __clrcall_old_CallOnLButtonDblClkRowCol(CGXDLLCoreImpl* core, uint nRow)
    {
        return ((CGXGridCore*)core)->OnLButtonDblClkRowCol(nRow);
    }

    /// <summary>The grid lost the focus to pNewWnd: unless that is a window on the grid (a cell's control), the grid is deactivated (its OnGridDeactivate).</summary>
    public static unsafe void OnKillFocus(CGXGridCore* grid, CWnd* pNewWnd)
    {
        Control next = CWnd.Control(pNewWnd);
        if (next == null || next.Parent != CWnd.Control(grid->m_pGridWnd))
            CGXGridCore.Ctrl(grid)->OnGridDeactivate();
    }

    /// <summary>Where a point lies on a cell: 1 inside the cell's rectangle, which goes into rect; 0 outside.</summary>
    public static unsafe int IsPointInCell(CGXGridCore* grid, uint ncRow, uint ncCol, CPoint* ptTest, CRect* rect)
    {
        grid->CalcRectFromRowColEx(rect, ncRow, ncCol);
        return ptTest->x >= rect->left && ptTest->x < rect->right && ptTest->y >= rect->top && ptTest->y < rect->bottom ? 1 : 0;
    }

    /// <summary>The cell under a point, with its rectangle; 0 outside the cells.</summary>
    public static unsafe int HitTest(CGXGridCore* grid, CPoint* pt, uint* pnRow, uint* pnCol, CRect* rectHit)
    {
        uint row, col;
        bool hit = grid->HitTest(pt->x, pt->y, out row, out col);
        *pnRow = row;
        *pnCol = col;
        if (rectHit != null)
            grid->CalcRectFromRowColEx(rectHit, row, col);
        return hit ? 1 : 0;
    }

    /// <summary>The end of tracking a column's width (OnTrackColWidthEnd) or a row's height (OnTrackRowHeightEnd): it takes the size tracked on screen.</summary>
    public static unsafe void OnTrackColWidthEnd(CGXGridCore* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size)
    {
        grid->SetColWidth(nCol, nCol, size->cx * 100 / CGXGridCore.State(grid).Zoom, null, (uint)RedrawFlags.Invalidate, (int)CmdType.Do);
    }

    public static unsafe void OnTrackRowHeightEnd(CGXGridCore* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size)
    {
        grid->SetRowHeight(nRow, nRow, size->cy * 100 / CGXGridCore.State(grid).Zoom, null, (uint)RedrawFlags.Invalidate, (int)CmdType.Do);
    }

    /// <summary>The left button starts on a cell: it becomes current, or a header selects its row or column.</summary>
    public static unsafe int OnLButtonHitRowCol(CGXGridCore* grid, uint nRow, uint nCol, uint flags, CPoint point)
    {
        grid->OnLButtonHit(nRow, nCol, flags);
        return 1;
    }

    /// <summary>The engine's own part of a left click (OnLButtonClickedRowCol) and of a left double-click (OnLButtonDblClkRowCol) on a cell.</summary>
    public static unsafe int OnLButtonClickedRowCol(CGXGridCore* grid, uint nRow, uint nCol, uint nFlags, CPoint pt)
    {
        return grid->OnButtonClicked(nRow, nCol);
    }

    public static unsafe int OnLButtonDblClkRowCol(CGXGridCore* grid, uint nRow, uint nCol, uint nFlags, CPoint pt)
    {
        CGXGridCore.State(grid).PressedRow = nRow;
        CGXGridCore.State(grid).PressedCol = nCol;
        return grid->OnLButtonDblClkRowCol(nRow);
    }

    /// <summary>Scrolls the grid nCell rows (up, down) or columns (left, right); 0 when it could not move.</summary>
    public static unsafe int DoScroll(CGXGridCore* grid, int direction, uint nCell)
    {
        GridState st = CGXGridCore.State(grid);
        int top = st.TopRow, left = st.LeftCol;
        bool vert = direction == (int)DirectionType.Up || direction == (int)DirectionType.Down;
        for (uint i = 0; i < nCell; i++)
            grid->OnScroll(vert, direction == (int)DirectionType.Up || direction == (int)DirectionType.Left ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, 0);
        return top != st.TopRow || left != st.LeftCol ? 1 : 0;
    }

    /// <summary>The layout of the window changed: the scroll bars follow.</summary>
    public static unsafe void UpdateScrollBars(CGXGridCore* grid, int mode, int bClientToRect)
    {
        grid->UpdateScrollBars();
    }

    /// <summary>The wait cursor: shown while n is positive.</summary>
    public static unsafe void __clrcall_old_DisplayWaitCursor(int n)
    {
        Cursor.Current = n > 0 ? Cursors.WaitCursor : Cursors.Default;
    }

    public static unsafe void EnableScrollTips(CGXGridCore* core) { CGXGridCore.State(core).ScrollTips = true; }

    /// <summary>IntelliMouse: the wheel scrolls; panning with the wheel button is AutoScroll's.</summary>
    public static unsafe void EnableIntelliMouse(CGXGridCore* core) { CGXGridCore.State(core).MouseWheel = true; }

    public static unsafe void EnableMouseWheel(CGXGridCore* core) { CGXGridCore.State(core).MouseWheel = true; }

    /// <summary>Cell tips: a cell's text that does not fit shows as its tip after delay milliseconds.</summary>
    public static unsafe void EnableCellTips(CGXGridCore* core, int a1, int a2, int a3, int delay)
    {
        CGXGridCore.State(core).CellTips = true;
        core->Tips().InitialDelay = delay;
    }

    /// <summary>The row before the hierarchy layout when the grid has one (its map counts rows 2n+2).</summary>
    public static unsafe uint GXGetOldRow(nint map, uint nRow)
    {
        return Module.__clrcall_old_FrozenInRange(map) ? Module.PhyToLogRow((InternalArgs*)map, nRow) : nRow;
    }
}
