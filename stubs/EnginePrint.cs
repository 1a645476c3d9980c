// Stand-in for the native grid engine, its printing: the layout of the grid on pages and the
// printing of one page into the Graphics of a print job, cell by cell as painting draws them. It
// breaks the rows and columns into pages below and beside the headers; it is not the engine's
// printing code.

using System.Collections.Generic;
using Cyrodor.Grid;

internal unsafe partial struct CGXGridCore
{
	/// <summary>The first row (or column) of each page: as many follow the header as fit into nExtent, at least one.</summary>
	private List<uint> PageStarts(uint nCount, bool bRows, int nExtent)
	{
		List<uint> starts = new List<uint> { 1 };
		int used = ZoomedSize(0, bRows);
		for (uint i = 1; i <= nCount; i++)
		{
			int n = ZoomedSize(i, bRows);
			if (used + n > nExtent && i > starts[starts.Count - 1])
			{
				starts.Add(i);
				used = ZoomedSize(0, bRows);
			}
			used += n;
		}
		return starts;
	}

	/// <summary>The header and the rows (or columns) of the nPage-th page of starts.</summary>
	private static List<uint> PageCells(List<uint> starts, int nPage, uint nCount)
	{
		List<uint> cells = new List<uint> { 0 };
		uint end = nPage + 1 < starts.Count ? starts[nPage + 1] - 1 : nCount;
		for (uint i = starts[nPage]; i <= end; i++)
			cells.Add(i);
		return cells;
	}

	public void BeginPrinting(CPrintInfo* pInfo)
	{
		GridState st = State(Self);
		st.PrintRows = PageStarts(Ctrl(Self)->GetRowCount(), true, pInfo->m_rectDraw.bottom - pInfo->m_rectDraw.top);
		st.PrintCols = PageStarts(Ctrl(Self)->GetColCount(), false, pInfo->m_rectDraw.right - pInfo->m_rectDraw.left);
		pInfo->m_nMaxPage = (uint)(st.PrintRows.Count * st.PrintCols.Count);
	}

	/// <summary>Prints page m_nCurPage (pages go down the rows, then across the columns) at m_rectDraw through the grid's DrawGridItem override.</summary>
	public void PrintPage(CDC* pDC, CPrintInfo* pInfo)
	{
		GridState st = State(Self);
		int page = (int)pInfo->m_nCurPage - 1;
		List<uint> cols = PageCells(st.PrintCols, page / st.PrintRows.Count, Ctrl(Self)->GetColCount());
		CGXStyle* style = CGXStyle.Create();
		st.Printing = true;
		try
		{
			int y = pInfo->m_rectDraw.top;
			foreach (uint r in PageCells(st.PrintRows, page % st.PrintRows.Count, Ctrl(Self)->GetRowCount()))
			{
				CRect rc;
				rc.right = pInfo->m_rectDraw.left;
				rc.top = y;
				rc.bottom = y += ZoomedSize(r, true);
				foreach (uint c in cols)
				{
					rc.left = rc.right;
					rc.right += ZoomedSize(c, false);
					if (rc.right <= rc.left || rc.bottom <= rc.top)
						continue;
					ComposeStyleRowCol(r, c, style);
					Ctrl(Self)->DrawGridItem(pDC, r, c, &rc, style);
				}
			}
		}
		finally
		{
			st.Printing = false;
			CGXStyle.Destroy(style);
		}
	}
}

internal partial class Module
{
    /// <summary>Sets whether printed pages show grid lines.</summary>
    public static unsafe void SetGridRect(CGXGridCore* core, int bSet, int arg2)
    {
        CGXGridCore.State(core).PrintGridLines = bSet != 0;
    }

    /// <summary>Begins printing: lays the grid out on pages of pInfo's drawing rectangle and sets their number.</summary>
    public static unsafe void OnBeginPrinting(CGXGridCore* grid, CDC* pDC, CPrintInfo* pInfo)
    {
        grid->BeginPrinting(pInfo);
    }

    public static unsafe void OnPrint(CGXGridCore* grid, CDC* pDC, CPrintInfo* pInfo)
    {
        grid->PrintPage(pDC, pInfo);
    }

    /// <summary>Ends printing: drops the page layout.</summary>
    public static unsafe void OnEndPrinting(CGXGridCore* grid, CDC* pDC, CPrintInfo* pInfo)
    {
        GridState st = CGXGridCore.State(grid);
        st.PrintRows = st.PrintCols = null;
    }
}
