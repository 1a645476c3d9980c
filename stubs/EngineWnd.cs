// Stand-in for the native grid engine, its window: the grid window procedure (CGXGridWnd), the
// layout of rows and columns on screen and the painting of the grid into a Graphics. It draws plain
// grid lines, headers and cell values with their colours, font, alignment and number format, and
// button, check box and combo cells plainly; it is not the engine's drawing code.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cyrodor.Grid;

/// <summary>The grid window: a CWnd at +0 with the grid's core at +80.</summary>
[StructLayout(LayoutKind.Explicit, Size = 80)]
internal unsafe partial struct CGXGridWnd
{
	public const int WM_PAINT = 0x000F, WM_ERASEBKGND = 0x0014, WM_NCDESTROY = 0x0082, WM_KEYDOWN = 0x0100, WM_KEYUP = 0x0101, WM_CHAR = 0x0102, WM_KILLFOCUS = 0x0008;

	public static CGXGridCore* Core(CGXGridWnd* wnd)
	{
		return (CGXGridCore*)((byte*)wnd + 80);
	}

	/// <summary>The default processing of a message: that of the Windows Forms window.</summary>
	public static int DefWindowProc(CWnd* wnd, uint message, uint wParam, nint lParam)
	{
		NativeWindow window = NativeWindow.FromHandle(wnd->m_hWnd);
		if (window == null)
			return 0;
		Message m = Message.Create(wnd->m_hWnd, (int)message, (IntPtr)wParam, (IntPtr)lParam);
		window.DefWndProc(ref m);
		return (int)m.Result;
	}

	/// <summary>Paints the window: the grid draws through its OnGridDraw override into the window's Graphics.</summary>
	public static void OnPaint(CGXGridWnd* wnd)
	{
		Control control = CWnd.Control((CWnd*)wnd);
		if (control == null || !CGXGridCore.State(Core(wnd)).Initialized)
			return;
		Core(wnd)->UpdateScrollBars();
		using (Graphics g = control.CreateGraphics())
		{
			CDC* dc = CDC.FromGraphics(g);
			try
			{
				Module.__clrcall_InvokeOnGridDraw((MFCGridControl*)wnd, dc);
			}
			finally
			{
				CDC.Delete(dc);
			}
		}
	}
}

internal unsafe partial struct CGXGridCore
{
	/// <summary>A size scaled by the zoom.</summary>
	public int Zoomed(int n)
	{
		return n * State(Self).Zoom / 100;
	}

	/// <summary>The height of row i (bRows) or the width of column i, as shown.</summary>
	public int ZoomedSize(uint i, bool bRows)
	{
		return Zoomed(bRows ? GetRowHeight(i) : GetColWidth(i));
	}

	/// <summary>The rows (bRows) or columns shown from the top or left: the header, the frozen ones, then from TopRow or LeftCol on.</summary>
	private List<uint> Visible(int nExtent, bool bRows)
	{
		GridState st = State(Self);
		uint count = bRows ? Ctrl(Self)->GetRowCount() : Ctrl(Self)->GetColCount(), frozen = (uint)(bRows ? m_nFrozenRows : m_nFrozenCols);
		List<uint> shown = new List<uint>();
		int at = 0;
		for (uint i = 0; i <= count && at < nExtent; i = i == frozen ? Math.Max(i + 1, (uint)(bRows ? st.TopRow : st.LeftCol)) : i + 1)
		{
			shown.Add(i);
			at += ZoomedSize(i, bRows);
		}
		return shown;
	}

	public List<uint> VisibleCols(int nWidth)
	{
		return Visible(nWidth, false);
	}

	public List<uint> VisibleRows(int nHeight)
	{
		return Visible(nHeight, true);
	}

	/// <summary>The top edge of a row (bRows) or the left edge of a column in the window; those scrolled out lie before the frozen ones.</summary>
	private int Offset(uint n, bool bRows)
	{
		GridState st = State(Self);
		uint frozen = (uint)(bRows ? m_nFrozenRows : m_nFrozenCols), scrolled = (uint)(bRows ? st.TopRow : st.LeftCol);
		int at = 0;
		for (uint i = 0; i < n && i <= frozen; i++)
			at += ZoomedSize(i, bRows);
		if (n <= frozen)
			return at;
		for (uint i = scrolled; i < n; i++)
			at += ZoomedSize(i, bRows);
		for (uint i = n; i < scrolled; i++)
			at -= ZoomedSize(i, bRows);
		return at;
	}

	public int ColToX(uint nCol)
	{
		return Offset(nCol, false);
	}

	public int RowToY(uint nRow)
	{
		return Offset(nRow, true);
	}

	/// <summary>The size of the rows (bRows) or columns from nFrom to nTo as shown, added up no further than nAbortAt.</summary>
	private int Extent(uint nFrom, uint nTo, int nAbortAt, bool bRows)
	{
		int size = 0;
		for (uint i = nFrom; i <= nTo && size < nAbortAt; i++)
			size += ZoomedSize(i, bRows);
		return size;
	}

	public int EnlargeCellRangeEx(uint nFromCol, uint nToCol, int nAbortAt)
	{
		return Extent(nFromCol, nToCol, nAbortAt, false);
	}

	public int EnlargeCellRangeRowsEx(uint nFromRow, uint nToRow, int nAbortAt)
	{
		return Extent(nFromRow, nToRow, nAbortAt, true);
	}

	/// <summary>Repaints a cell (the hint is for other views of the grid, of which the stand-in has none).</summary>
	public void InvalidateRowCol(uint nRow, uint nCol, CObject* pHint)
	{
		CGXRange range;
		Module.SetCells(&range, nRow, nCol, nRow, nCol);
		Module.InvalidateRange(Self, &range);
	}

	public void CalcRectFromRowColEx(CRect* c, uint nRow, uint nCol)
	{
		CalcRectFromRowColEx(c, nRow, nCol, nRow, nCol);
	}

	/// <summary>The window rectangle of the cells from (nStartRow, nStartCol) to (nEndRow, nEndCol).</summary>
	public void CalcRectFromRowColEx(CRect* c, uint nStartRow, uint nStartCol, uint nEndRow, uint nEndCol)
	{
		c->left = ColToX(nStartCol);
		c->top = RowToY(nStartRow);
		c->right = ColToX(nEndCol) + Zoomed(GetColWidth(nEndCol));
		c->bottom = RowToY(nEndRow) + Zoomed(GetRowHeight(nEndRow));
	}

	/// <summary>Draws the visible cells, with their headers and grid lines, through the grid's DrawGridItem override.</summary>
	public void DrawGrid(CDC* pDC)
	{
		Graphics g = CDC.Graphics(pDC);
		Control control = CWnd.Control(m_pGridWnd);
		Rectangle client = control != null ? control.ClientRectangle : Rectangle.Round(g.VisibleClipBounds);
		CGXStyle* standard = m_pParam->m_StylesMap->m_pStandard;
		using (Brush back = new SolidBrush(ColorTranslator.FromWin32((int)Module.GetColor(&standard->m_brInterior))))
			g.FillRectangle(back, client);
		List<uint> rows = VisibleRows(client.Height), cols = VisibleCols(client.Width);
		Ctrl(Self)->OnDrawTopLeftBottomRight(0, 0, rows[rows.Count - 1], cols[cols.Count - 1], pDC);
		// The current cell's control hides while its cell is scrolled out; drawn again, it shows.
		MFCCellControl* cc = CurrentControl();
		if (cc != null && (!rows.Contains(State(Self).CurRow) || !cols.Contains(State(Self).CurCol)))
			Module.Hide(cc);
		DrawHierarchy(g, rows);
	}

	/// <summary>Draws the visible cells from (nTop, nLeft) to (nBottom, nRight), each block once, through the grid's DrawGridItem override.</summary>
	public void DrawTopLeftBottomRight(uint nTop, uint nLeft, uint nBottom, uint nRight, CDC* pDC)
	{
		Size client = CWnd.Control(m_pGridWnd) != null ? CWnd.Control(m_pGridWnd).ClientSize : Size.Empty;
		CGXStyle* style = CGXStyle.Create();
		Dictionary<long, IntPtr> cache = new Dictionary<long, IntPtr>();
		HashSet<long> drawn = new HashSet<long>();
		try
		{
			foreach (uint r in VisibleRows(client.Height))
				foreach (uint c in VisibleCols(client.Width))
				{
					if (r < nTop || r > nBottom || c < nLeft || c > nRight || drawn.Contains(GridState.Key(r, c)))
						continue;
					uint top, left, bottom, right;
					Span(cache, r, c, out top, out left, out bottom, out right);
					for (uint rr = top; rr <= bottom; rr++)
						for (uint cc = left; cc <= right; cc++)
							drawn.Add(GridState.Key(rr, cc));
					CRect rc;
					CalcRectFromRowColEx(&rc, top, left, bottom, right);
					if (rc.right <= rc.left || rc.bottom <= rc.top)
						continue;
					ComposeStyleRowCol(top, left, style);
					// A block begun in rows or columns scrolled out shows from its first visible row and column on, not over the headers.
					Graphics g = CDC.Graphics(pDC);
					System.Drawing.Drawing2D.GraphicsState saved = g.Save();
					if (top < r || left < c)
						g.IntersectClip(Rectangle.FromLTRB(left < c ? ColToX(c) : short.MinValue, top < r ? RowToY(r) : short.MinValue, short.MaxValue, short.MaxValue));
					Ctrl(Self)->DrawGridItem(pDC, top, left, &rc, style);
					g.Restore(saved);
				}
		}
		finally
		{
			CGXStyle.Destroy(style);
			foreach (IntPtr p in cache.Values)
				CGXStyle.Destroy((CGXStyle*)p);
		}
	}

	/// <summary>
	/// The block a cell paints as: the covered block that holds it; else, with merging on, its equal
	/// neighbours marked MergeCell, across first, then down; else, with floating on, the empty
	/// neighbours on its right that its text floats into.
	/// </summary>
	private void Span(Dictionary<long, IntPtr> cache, uint nRow, uint nCol, out uint top, out uint left, out uint bottom, out uint right)
	{
		GridState st = State(Self);
		if (!Block(nRow, nCol, out top, out left, out bottom, out right) && nRow > 0 && nCol > 0)
		{
			if (st.MergeCellsMode != 0 && MergeRun(cache, nRow, nCol, false, out left, out right) == 0)
				MergeRun(cache, nRow, nCol, true, out top, out bottom);
			if (st.FloatCellsMode != 0 && top == bottom && left == right)
				right = FloatRun(cache, nRow, nCol);
		}
	}

	/// <summary>The composed style of a cell, kept in cache for one paint.</summary>
	private CGXStyle* Composed(Dictionary<long, IntPtr> cache, uint nRow, uint nCol)
	{
		IntPtr p;
		if (!cache.TryGetValue(GridState.Key(nRow, nCol), out p))
		{
			cache[GridState.Key(nRow, nCol)] = p = (IntPtr)CGXStyle.Create();
			ComposeStyleRowCol(nRow, nCol, (CGXStyle*)p);
		}
		return (CGXStyle*)p;
	}

	/// <summary>The cell control the grid registered for a custom control id (60000 and up) in style, or null.</summary>
	private MFCCellControl* CustomControl(CGXStyle* style)
	{
		if (!style->Includes(3) || style->m_nControl < 60000)
			return null;
		CellControl control = ((GridControl)GCHandle.FromIntPtr(Ctrl(Self)->GridForm).Target).GetCellControl(style->m_nControl);
		return control != null ? control.MFCControl : null;
	}

	/// <summary>The custom control of a cell, or null: the engine's own text edit serves the others.</summary>
	public CGXControl* GetControl(uint nRow, uint nCol)
	{
		CGXStyle* style = CGXStyle.Create();
		ComposeStyleRowCol(nRow, nCol, style);
		MFCCellControl* control = CustomControl(style);
		CGXStyle.Destroy(style);
		return (CGXControl*)control;
	}

	/// <summary>
	/// The rows (bDown) or columns from..to that merge with (nRow, nCol) as the merge mode allows
	/// (4 across only, 8 down only, 16 over hidden cells); a cell merged across does not merge down.
	/// Returns to - from.
	/// </summary>
	private uint MergeRun(Dictionary<long, IntPtr> cache, uint nRow, uint nCol, bool bDown, out uint from, out uint to)
	{
		int mode = State(Self).MergeCellsMode;
		uint at = bDown ? nRow : nCol, count = bDown ? Ctrl(Self)->GetRowCount() : Ctrl(Self)->GetColCount();
		from = to = at;
		if ((mode & (bDown ? 4 : 8)) != 0)
			return 0;
		for (int d = -1; d <= 1; d += 2)
			for (uint last = at, n; ; last = n)
			{
				for (n = (uint)(last + d); n >= 1 && n <= count && (bDown ? IsRowHidden(n) : IsColHidden(n)) != 0 && (mode & 16) != 0; n = (uint)(n + d))
					;
				uint f, t;
				if (n < 1 || n > count || (bDown ? IsRowHidden(n) : IsColHidden(n)) != 0
					|| !Merges(cache, bDown ? last : nRow, bDown ? nCol : last, bDown ? n : nRow, bDown ? nCol : n, bDown ? 2 : 1)
					|| bDown && MergeRun(cache, n, nCol, false, out f, out t) != 0)
					break;
				if (d < 0)
					from = n;
				else
					to = n;
			}
		return to - from;
	}

	/// <summary>
	/// Whether two neighbours merge in direction dir (1 across, 2 down): both are marked so (a custom
	/// control agreeing) and have equal values and, unless both ask for equal values only, equal styles.
	/// </summary>
	private bool Merges(Dictionary<long, IntPtr> cache, uint nRow, uint nCol, uint nRow2, uint nCol2, int dir)
	{
		CGXStyle* a = Composed(cache, nRow, nCol), b = Composed(cache, nRow2, nCol2);
		int mt = MergeType(a, nRow, nCol) & MergeType(b, nRow2, nCol2);
		return (mt & dir) != 0 && CGXStyle.GetValue(a) == CGXStyle.GetValue(b) && ((mt & 4) != 0
			|| a->m_nInclude == b->m_nInclude && a->m_nBits == b->m_nBits && a->m_clrText == b->m_clrText && a->m_nFont == b->m_nFont
			&& a->m_brInterior.m_nStyle == b->m_brInterior.m_nStyle && Module.GetColor(&a->m_brInterior) == Module.GetColor(&b->m_brInterior));
	}

	/// <summary>The MergeCell type of a style (1 across, 2 down, 4 equal values only), 0 when its custom control refuses it.</summary>
	private int MergeType(CGXStyle* style, uint nRow, uint nCol)
	{
		int mt = style->Includes(23) ? style->m_nMergeCell : 0;
		MFCCellControl* control = CustomControl(style);
		return mt != 0 && control != null && Module.CanMergeCell(control, nRow, nCol, style, mt) == 0 ? 0 : mt;
	}

	/// <summary>Whether a cell may float (bFloat 1) or be flooded (0): so unless its style says no, and as its custom control answers.</summary>
	private bool CanFloat(CGXStyle* style, uint nRow, uint nCol, int bFloat)
	{
		int n = bFloat != 0 ? 22 : 21;
		if (style->Includes(n) && (style->m_nBools >> n & 1) == 0)
			return false;
		MFCCellControl* control = CustomControl(style);
		return control == null || Module.CanFloatCell(control, nRow, nCol, style, bFloat) != 0;
	}

	/// <summary>The text a cell shows: with the formula engine on, an expression gives its result; a number shows in the style's format.</summary>
	private string Shown(CGXStyle* style)
	{
		string text = CGXStyle.GetValue(style);
		if (State(Self).FormulaEngine && m_pParam->m_nExpressionDisplay != 2 && text.StartsWith("="))
			text = Formula.Evaluate(Self, text, 0);
		return style->Includes(24) ? Format(text, (NumericFormat)(style->m_nFormat & 31), style->Includes(25) ? (int)(style->m_nFormat >> 5 & 15) : 0) : text;
	}

	/// <summary>A number as a format shows it with its places (dates and times from the day number); Hidden shows nothing, other text stays as it is.</summary>
	private static string Format(string text, NumericFormat format, int places)
	{
		System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
		string p = places.ToString(ci), date = null;
		double d;
		if (format == NumericFormat.Hidden)
			return string.Empty;
		if (!double.TryParse(text, System.Globalization.NumberStyles.Float, ci, out d))
			return text;
		switch (format)
		{
			case NumericFormat.Float: return d.ToString("E" + p, ci);
			case NumericFormat.Fixed: return d.ToString("F" + p, ci);
			case NumericFormat.General: return d.ToString(places > 0 ? "G" + p : "G", ci);
			case NumericFormat.Dollars: return (d < 0 ? "-$" : "$") + Math.Abs(d).ToString("N" + p, ci);
			case NumericFormat.Comma: return d.ToString("N" + p, ci);
			case NumericFormat.Hex: return ((long)d).ToString("X", ci);
			case NumericFormat.Logic: return d != 0 ? "TRUE" : "FALSE";
			case NumericFormat.Percent: return (d * 100).ToString("F" + p, ci) + "%";
			case NumericFormat.FixedParens: return d < 0 ? "(" + (-d).ToString("F" + p, ci) + ")" : d.ToString("F" + p, ci);
			case NumericFormat.DayMonthYear: date = "dd-MMM-yyyy"; break;
			case NumericFormat.DayMonth: date = "dd-MMM"; break;
			case NumericFormat.MonthYear: date = "MMM-yyyy"; break;
			case NumericFormat.Date: date = "MM/dd/yyyy"; break;
			case NumericFormat.Time: date = "HH:mm:ss"; break;
			case NumericFormat.DateTime: date = "MM/dd/yyyy HH:mm:ss"; break;
			case NumericFormat.InternationalDate: date = "dd.MM.yyyy"; break;
			case NumericFormat.ISO8061Date: date = "yyyy-MM-dd"; break;
			case NumericFormat.TimeHourMinute: date = "HH:mm"; break;
			case NumericFormat.TimeHourMinuteAMPM: date = "hh:mm tt"; break;
			case NumericFormat.TimeHourMinuteSecondAMPM: date = "hh:mm:ss tt"; break;
		}
		return date != null && d > -657435 && d < 2958466 ? DateTime.FromOADate(d).ToString(date, ci) : text;
	}

	/// <summary>The width of a text in a style's font, as shown.</summary>
	private int TextWidth(string text, CGXStyle* style)
	{
		return Zoomed(TextRenderer.MeasureText(text, StyleFont(style)).Width);
	}

	/// <summary>The last column the text of (nRow, nCol) floats into: the empty, uncovered neighbours on its right that may be flooded, as far as the text reaches.</summary>
	private uint FloatRun(Dictionary<long, IntPtr> cache, uint nRow, uint nCol)
	{
		CGXStyle* style = Composed(cache, nRow, nCol);
		string text = Shown(style);
		if (text.Length == 0 || !CanFloat(style, nRow, nCol, 1))
			return nCol;
		int need = TextWidth(text, style) + 4;
		uint c = nCol;
		CGXRange range;
		for (int width = Zoomed(GetColWidth(c)); width < need && c < Ctrl(Self)->GetColCount(); width += Zoomed(GetColWidth(++c)))
		{
			CGXStyle* next = Composed(cache, nRow, c + 1);
			if (CGXStyle.GetValue(next).Length > 0 || !CanFloat(next, nRow, c + 1, 0) || Module.GetCoveredCellsRowCol((ColumnHierarchy*)Self, nRow, c + 1, &range) != null)
				break;
		}
		return c;
	}

	/// <summary>The built-in kind of cell a style asks for.</summary>
	public static ControlType Kind(CGXStyle* style)
	{
		return style->Includes(3) ? (ControlType)style->m_nControl : ControlType.TextBox;
	}

	public static bool IsCombo(ControlType kind)
	{
		return kind == ControlType.ComboBox || kind == ControlType.DropDownList;
	}

	/// <summary>The value a check box cell has ticked (bChecked: the style's checked value, else "1") and not ticked (else "0").</summary>
	public static string CheckValue(CGXStyle* style, bool bChecked)
	{
		return CGXStyle.GetUserAttribute(style, (ushort)(bChecked ? UserAttributeID.CHECKBOX_CHECKED : UserAttributeID.CHECKBOX_UNCHECKED)) ?? (bChecked ? "1" : "0");
	}

	/// <summary>The drop-down button of a combo cell drawn in rect: at its right, inside the grid lines.</summary>
	public Rectangle DropButton(Rectangle rect)
	{
		int w = Math.Min(rect.Width - 1, Zoomed(16));
		return new Rectangle(rect.Right - 1 - w, rect.Top, w, rect.Height - 1);
	}

	/// <summary>Draws one cell: its interior, its text and its grid lines.</summary>
	public void DrawGridItem(CDC* pDC, uint nRow, uint nCol, CRect* rc, CGXStyle* style)
	{
		Graphics g = CDC.Graphics(pDC);
		Rectangle rect = Rectangle.FromLTRB(rc->left, rc->top, rc->right, rc->bottom);
		CGXProperties* prop = m_pParam->m_pProperties;
		bool header = nRow == 0 || nCol == 0;
		uint brush = style->m_brInterior.m_nStyle & 3;
		if (style->Includes(4) && brush != (uint)BrushStyle.gxBrushNull)
			using (Brush b = brush == (uint)BrushStyle.gxBrushSolid ? (Brush)new SolidBrush(ColorTranslator.FromWin32((int)Module.GetColor(&style->m_brInterior)))
				: new System.Drawing.Drawing2D.HatchBrush((System.Drawing.Drawing2D.HatchStyle)((((byte*)&style->m_brInterior)[7] & 127) - 41),
					ColorTranslator.FromWin32((int)Module.GetColor(&style->m_brInterior)), ColorTranslator.FromWin32((int)Module.GetBkColor(&style->m_brInterior))))
				g.FillRectangle(b, rect);
		GridState st = State(Self);
		// On screen the headers of the current cell's row and column show pressed, as far as they are marked.
		bool marked = !st.Printing && st.HasCurrent && (nRow == 0 && nCol == st.CurCol && prop->m_bMarkColHeader != 0 || nCol == 0 && nRow == st.CurRow && prop->m_bMarkRowHeader != 0);
		if (marked)
			g.FillRectangle(SystemBrushes.ControlDark, rect);
		if (header && prop->m_b3dButtons != 0)
			ControlPaint.DrawBorder3D(g, rect, marked ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
		bool current = !st.Printing && st.HasCurrent && st.CurRow == nRow && st.CurCol == nCol, selected = !st.Printing && !current && IsSelected(nRow, nCol);
		if (selected)
			g.FillRectangle(SystemBrushes.Highlight, rect);
		// A cell with a custom control shows the control's text for its value; the current one shows the control over it.
		MFCCellControl* cc = CustomControl(style);
		// The built-in kinds are drawn plainly: a button face, a check box without text, a drop-down button beside the text.
		ControlType kind = Kind(style);
		if (kind == ControlType.Button)
			ControlPaint.DrawButton(g, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1, ButtonState.Normal);
		else if (kind == ControlType.Checkbox)
			ControlPaint.DrawCheckBox(g, rect.Left + 2, rect.Top + (rect.Height - Zoomed(13)) / 2, Zoomed(13), Zoomed(13), CGXStyle.GetValue(style) == CheckValue(style, true) ? ButtonState.Checked : ButtonState.Normal);
		else if (IsCombo(kind))
			ControlPaint.DrawComboButton(g, DropButton(rect), ButtonState.Normal);
		string text = cc != null ? Module.GetControlText(cc, nRow, nCol, Shown(style), style) : kind == ControlType.Checkbox ? string.Empty : current && st.Editing ? st.EditText : Shown(style);
		if (text.Length == 0 && nRow == 0 && nCol > 0 && m_pParam->m_boNumberedColHeaders != 0)
			text = Module.PhyToLogCol(Ctrl(Self)->m_HierGrid, nCol).ToString();
		else if (text.Length == 0 && nCol == 0 && nRow > 0 && m_pParam->m_boNumberedRowHeaders != 0)
			text = Module.PhyToLogRow(Ctrl(Self)->m_HierGrid, nRow).ToString();
		if (text.Length > 0)
		{
			Font font = StyleFont(style);
			using (Font zoomed = new Font(font.FontFamily, font.SizeInPoints * State(Self).Zoom / 100, font.Style))
			using (Brush fore = new SolidBrush(selected ? SystemColors.HighlightText : ColorTranslator.FromWin32((int)CGXBrush.ToRGB(style->m_nBits >> 18 & 3, style->m_clrText))))
			using (StringFormat sf = new StringFormat())
			{
				uint h = kind == ControlType.Button ? 1 : style->Includes(0) ? style->m_nBits >> 14 & 3 : 0, v = kind == ControlType.Button ? 1 : style->Includes(1) ? style->m_nBits >> 16 & 3 : 0;
				sf.Alignment = h == 1 ? StringAlignment.Center : h == 2 ? StringAlignment.Far : StringAlignment.Near;
				sf.LineAlignment = v == 1 ? StringAlignment.Center : v == 2 ? StringAlignment.Far : StringAlignment.Near;
				if (!style->Includes(6) || (style->m_nBools >> 6 & 1) == 0)
					sf.FormatFlags |= StringFormatFlags.NoWrap;
				Rectangle inner = Rectangle.Inflate(rect, -2, -1);
				if (IsCombo(kind))
					inner.Width -= DropButton(rect).Width;
				if (!st.Printing)
					g.DrawString(text, zoomed, fore, inner, sf);
				else
					// Mono's printer Graphics places text in points and drops text clipped to a rectangle: pages
					// draw it as a shape, in hundredths of an inch, cut to the cell.
					using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
					{
						path.AddString(text, zoomed.FontFamily, (int)zoomed.Style, zoomed.SizeInPoints * 100 / 72, inner, sf);
						System.Drawing.Drawing2D.GraphicsState saved = g.Save();
						g.SetClip(inner);
						g.FillPath(fore, path);
						g.Restore(saved);
					}
			}
		}
		using (Pen pen = new Pen(header ? SystemColors.ControlDark : Color.Silver))
		{
			pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)Math.Min((int)m_pParam->m_nGridLineStyle, 4);
			// Printed pages show grid lines only as SetGridRect asks.
			if (st.Printing ? st.PrintGridLines : prop->m_bDisplayVertLines != 0 || header)
				g.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
			if (st.Printing ? st.PrintGridLines : prop->m_bDisplayHorzLines != 0 || header)
				g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
		}
		if (current)
			using (Pen frame = new Pen(SystemColors.WindowText, 2))
				g.DrawRectangle(frame, rect.Left + 1, rect.Top + 1, rect.Width - 3, rect.Height - 3);
		if (cc != null)
			Module.Draw(cc, pDC, rc, nRow, nCol, style);
	}
}

internal partial class Module
{
    /// <summary>The grid window procedure: paints, and hands what it does not handle to the default processing.</summary>
    public static unsafe int __clrcall_CallWindowProc(CGXGridWnd* wnd, uint message, uint wParam, nint lParam)
    {
        switch (message)
        {
            case CGXGridWnd.WM_PAINT:
                CGXGridWnd.OnPaint(wnd);
                return 0;
            case CGXGridWnd.WM_ERASEBKGND:
                return 1;
            case 0x0201: case 0x0202: case 0x0203: case 0x0204: case 0x0205: case 0x0206: case 0x0207: case 0x0208: case 0x0209:
                if (CGXGridWnd.Core(wnd)->OnMouse(message, wParam, (short)(lParam & 0xFFFF), (short)(lParam >> 16 & 0xFFFF)) != 0)
                    return 0;
                return CGXGridWnd.DefWindowProc((CWnd*)wnd, message, wParam, lParam);
            case 0x0200:
                CGXGridWnd.Core(wnd)->OnMouseMove(wParam, (short)(lParam & 0xFFFF), (short)(lParam >> 16 & 0xFFFF));
                return CGXGridWnd.DefWindowProc((CWnd*)wnd, message, wParam, lParam);
            case 0x020A:
                if (CGXGridWnd.Core(wnd)->OnMouseWheel((short)(wParam >> 16)) != 0)
                    return 0;
                return CGXGridWnd.DefWindowProc((CWnd*)wnd, message, wParam, lParam);
            case CGXGridWnd.WM_KEYUP:
            case CGXGridWnd.WM_KILLFOCUS:
                CGXGridWnd.Core(wnd)->TrackKeys(message, wParam);
                return CGXGridWnd.DefWindowProc((CWnd*)wnd, message, wParam, lParam);
            case CGXGridWnd.WM_KEYDOWN:
                CGXGridWnd.Core(wnd)->TrackKeys(message, wParam);
                goto case CGXGridWnd.WM_CHAR;
            case CGXGridWnd.WM_CHAR:
                // Keys go through the grid's ProcessKeys override; what it leaves gets the default processing.
                if (Module.__clrcall_old_InvokeOnProcessKeys((MFCGridControl*)wnd, (CWnd*)wnd, message, wParam, (uint)(lParam & 0xFFFF), (uint)(lParam >> 16 & 0xFFFF)) != 0)
                    return 0;
                return CGXGridWnd.DefWindowProc((CWnd*)wnd, message, wParam, lParam);
            case CGXGridWnd.WM_NCDESTROY:
                int result = CGXGridWnd.DefWindowProc((CWnd*)wnd, message, wParam, lParam);
                ((CWnd*)wnd)->m_hWnd = IntPtr.Zero;
                CGXGridCore.State(CGXGridWnd.Core(wnd)).Initialized = false;
                return result;
            default:
                return CGXGridWnd.DefWindowProc((CWnd*)wnd, message, wParam, lParam);
        }
    }

    public static unsafe CRect* CalcRectFromRowColEx(CGXGridCore* grid, CRect* result, uint nTopRow, uint nLeftCol, uint nBottomRow, uint nRightCol, int flag)
    {
        grid->CalcRectFromRowColEx(result, nTopRow, nLeftCol, nBottomRow, nRightCol);
        return result;
    }

    /// <summary>Repaints the cells of range, unless updates are locked.</summary>
    public static unsafe void InvalidateRange(CGXGridCore* grid, CGXRange* range)
    {
        uint top, left, bottom, right;
        CRect rc;
        CGXRange.Cells(range, CGXGridCore.Ctrl(grid)->GetRowCount(), CGXGridCore.Ctrl(grid)->GetColCount(), out top, out left, out bottom, out right);
        grid->CalcRectFromRowColEx(&rc, top, left, bottom, right);
        Control control = CWnd.Control(grid->m_pGridWnd);
        if (control != null && !CGXGridCore.State(grid).LockUpdate)
            control.Invalidate(System.Drawing.Rectangle.FromLTRB(rc.left, rc.top, rc.right, rc.bottom));
    }

    public static unsafe void InvalidateRowCol(CGXGridCore* grid, uint nRow, uint nCol, CObject* pHint)
    {
        grid->InvalidateRowCol(nRow, nCol, pHint);
    }

    /// <summary>The grid draws itself: directly (DrawGrid) or through a bitmap (DoDoubleBuffer).</summary>
    public static unsafe void DrawGrid(CGXGridCore* grid, CDC* pDC)
    {
        grid->DrawGrid(pDC);
    }

    public static unsafe void DoDoubleBuffer(CGXGridCore* grid, CDC* pDC)
    {
        __clrcall_old_DoDoubleBuffer((CGXDLLCoreObj*)grid, pDC);
    }

    public static unsafe void __clrcall_CallDrawGridObj(CGXGridCore* core, CDC* pDC)
    {
        core->DrawGrid(pDC);
    }

    /// <summary>Draws the grid into a bitmap first, then copies it to the device context.</summary>
    public static unsafe void __clrcall_old_DoDoubleBuffer(CGXDLLCoreObj* core, CDC* pDC)
    {
        Graphics g = CDC.Graphics(pDC);
        System.Drawing.Rectangle bounds = System.Drawing.Rectangle.Round(g.VisibleClipBounds);
        using (Bitmap bm = new Bitmap(Math.Max(1, bounds.Right), Math.Max(1, bounds.Bottom)))
        {
            using (Graphics bg = Graphics.FromImage(bm))
            {
                CDC* dc = CDC.FromGraphics(bg);
                ((CGXGridCore*)core)->DrawGrid(dc);
                CDC.Delete(dc);
            }
            g.DrawImage(bm, 0, 0);
        }
    }
}
