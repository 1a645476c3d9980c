// Stand-in for the native grid engine, its window: the grid window procedure (CGXGridWnd), the
// layout of rows and columns on screen and the painting of the grid into a Graphics. It draws plain
// grid lines, headers and cell values with their colours, font and alignment; it is not the
// engine's drawing code.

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
	public const int WM_PAINT = 0x000F, WM_ERASEBKGND = 0x0014, WM_NCDESTROY = 0x0082;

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

	/// <summary>The columns shown from the left: the row header, the frozen columns, then from LeftCol on.</summary>
	public List<uint> VisibleCols(int nWidth)
	{
		GridState st = State(Self);
		uint count = Ctrl(Self)->GetColCount();
		List<uint> cols = new List<uint>();
		int x = 0;
		for (uint c = 0; c <= count && x < nWidth; c = c == (uint)m_nFrozenCols ? Math.Max(c + 1, (uint)st.LeftCol) : c + 1)
		{
			cols.Add(c);
			x += Zoomed(GetColWidth(c));
		}
		return cols;
	}

	public List<uint> VisibleRows(int nHeight)
	{
		GridState st = State(Self);
		uint count = Ctrl(Self)->GetRowCount();
		List<uint> rows = new List<uint>();
		int y = 0;
		for (uint r = 0; r <= count && y < nHeight; r = r == (uint)m_nFrozenRows ? Math.Max(r + 1, (uint)st.TopRow) : r + 1)
		{
			rows.Add(r);
			y += Zoomed(GetRowHeight(r));
		}
		return rows;
	}

	/// <summary>The left edge of a column in the window; columns scrolled out to the left lie before the frozen ones.</summary>
	public int ColToX(uint nCol)
	{
		GridState st = State(Self);
		int x = 0;
		uint scrolled = (uint)st.LeftCol;
		for (uint c = 0; c < nCol && c <= m_nFrozenCols; c++)
			x += Zoomed(GetColWidth(c));
		if (nCol <= m_nFrozenCols)
			return x;
		for (uint c = scrolled; c < nCol; c++)
			x += Zoomed(GetColWidth(c));
		for (uint c = nCol; c < scrolled; c++)
			x -= Zoomed(GetColWidth(c));
		return x;
	}

	public int RowToY(uint nRow)
	{
		GridState st = State(Self);
		int y = 0;
		uint scrolled = (uint)st.TopRow;
		for (uint r = 0; r < nRow && r <= m_nFrozenRows; r++)
			y += Zoomed(GetRowHeight(r));
		if (nRow <= m_nFrozenRows)
			return y;
		for (uint r = scrolled; r < nRow; r++)
			y += Zoomed(GetRowHeight(r));
		for (uint r = nRow; r < scrolled; r++)
			y -= Zoomed(GetRowHeight(r));
		return y;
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
		using (Brush back = new SolidBrush(ColorTranslator.FromWin32((int)Module.um(&standard->m_brInterior))))
			g.FillRectangle(back, client);
		CGXStyle* style = CGXStyle.Create();
		try
		{
			foreach (uint r in VisibleRows(client.Height))
				foreach (uint c in VisibleCols(client.Width))
				{
					CRect rc;
					CalcRectFromRowColEx(&rc, r, c);
					if (rc.right <= rc.left || rc.bottom <= rc.top)
						continue;
					ComposeStyleRowCol(r, c, style);
					Ctrl(Self)->DrawGridItem(pDC, r, c, &rc, style);
				}
		}
		finally
		{
			CGXStyle.Destroy(style);
		}
	}

	/// <summary>Draws one cell: its interior, its text and its grid lines.</summary>
	public void DrawGridItem(CDC* pDC, uint nRow, uint nCol, CRect* rc, CGXStyle* style)
	{
		Graphics g = CDC.Graphics(pDC);
		Control control = CWnd.Control(m_pGridWnd);
		Rectangle rect = Rectangle.FromLTRB(rc->left, rc->top, rc->right, rc->bottom);
		CGXProperties* prop = m_pParam->m_pProperties;
		bool header = nRow == 0 || nCol == 0;
		uint brush = style->m_brInterior.m_nStyle & 3;
		if (style->Includes(4) && brush != 1)
			using (Brush b = brush == 0 ? (Brush)new SolidBrush(ColorTranslator.FromWin32((int)Module.um(&style->m_brInterior)))
				: new System.Drawing.Drawing2D.HatchBrush((System.Drawing.Drawing2D.HatchStyle)((((byte*)&style->m_brInterior)[7] & 127) - 41),
					ColorTranslator.FromWin32((int)Module.um(&style->m_brInterior)), ColorTranslator.FromWin32((int)Module.up(&style->m_brInterior))))
				g.FillRectangle(b, rect);
		if (header && prop->m_b3dButtons != 0)
			ControlPaint.DrawBorder3D(g, rect, Border3DStyle.RaisedInner);
		string text = CGXStyle.GetValue(style);
		if (State(Self).FormulaEngine && m_pParam->m_nExpressionDisplay != 2 && text.StartsWith("="))
			text = Formula.Evaluate(Self, text, 0);
		if (text.Length == 0 && nRow == 0 && nCol > 0 && m_pParam->m_boNumberedColHeaders != 0)
			text = nCol.ToString();
		else if (text.Length == 0 && nCol == 0 && nRow > 0 && m_pParam->m_boNumberedRowHeaders != 0)
			text = nRow.ToString();
		if (text.Length > 0)
		{
			Font font = control != null ? control.Font : Control.DefaultFont;
			if (style->Includes(9))
				font = CGXFont.GdiFont(style->m_nFont, font);
			using (Font zoomed = new Font(font.FontFamily, font.SizeInPoints * State(Self).Zoom / 100, font.Style))
			using (Brush fore = new SolidBrush(ColorTranslator.FromWin32((int)CGXBrush.ToRGB(style->m_nBits >> 18 & 3, style->m_clrText))))
			using (StringFormat sf = new StringFormat())
			{
				uint h = style->Includes(0) ? style->m_nBits >> 14 & 3 : 0, v = style->Includes(1) ? style->m_nBits >> 16 & 3 : 0;
				sf.Alignment = h == 1 ? StringAlignment.Center : h == 2 ? StringAlignment.Far : StringAlignment.Near;
				sf.LineAlignment = v == 1 ? StringAlignment.Center : v == 2 ? StringAlignment.Far : StringAlignment.Near;
				if (!style->Includes(6) || (style->m_nBools >> 6 & 1) == 0)
					sf.FormatFlags |= StringFormatFlags.NoWrap;
				Rectangle inner = Rectangle.Inflate(rect, -2, -1);
				g.DrawString(text, zoomed, fore, inner, sf);
			}
		}
		using (Pen pen = new Pen(header ? SystemColors.ControlDark : Color.Silver))
		{
			pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)Math.Min((int)m_pParam->m_nGridLineStyle, 4);
			// Printed pages show grid lines only as SetGridRect asks.
			GridState st = State(Self);
			if (st.Printing ? st.PrintGridLines : prop->m_bDisplayVertLines != 0 || header)
				g.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
			if (st.Printing ? st.PrintGridLines : prop->m_bDisplayHorzLines != 0 || header)
				g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
		}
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
            case CGXGridWnd.WM_NCDESTROY:
                int result = CGXGridWnd.DefWindowProc((CWnd*)wnd, message, wParam, lParam);
                ((CWnd*)wnd)->m_hWnd = IntPtr.Zero;
                CGXGridCore.State(CGXGridWnd.Core(wnd)).Initialized = false;
                return result;
            default:
                return CGXGridWnd.DefWindowProc((CWnd*)wnd, message, wParam, lParam);
        }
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
