using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class InputTests
	{
		const int WM_MOUSEMOVE = 0x0200, WM_LBUTTONDOWN = 0x0201, WM_RBUTTONDOWN = 0x0204, WM_MBUTTONDOWN = 0x0207, WM_VSCROLL = 0x0115;

		// A click on a cell is hit and clicked there and makes it current and the grid focused; double-clicks and
		// the other buttons raise their own events; a handler that takes the click stops the move.
		[Fact]
		public void MouseOnCells()
		{
			var grid = new MessageGrid();
			var log = new List<string>();
			grid.LButtonHitRowCol += (s, e) => log.Add("lhit " + e.Row + "," + e.Col + " " + e.Point);
			grid.LButtonClickedRowCol += (s, e) => log.Add("lclick " + e.Row + "," + e.Col);
			grid.LButtonDblClkRowCol += (s, e) => log.Add("ldbl " + e.Row + "," + e.Col);
			grid.RButtonHitRowCol += (s, e) => log.Add("rhit " + e.Row + "," + e.Col);
			grid.RButtonClickedRowCol += (s, e) => log.Add("rclick " + e.Row + "," + e.Col);
			grid.MButtonClickedRowCol += (s, e) => log.Add("mclick " + e.Row + "," + e.Col);
			grid.ClickedButtonRowCol += (s, e) => log.Add("button " + e.Row + "," + e.Col);
			using (new GridForm(grid))
			{
				var cells = LayoutTests.Drawn(grid);
				Rectangle c23 = cells[new Point(3, 2)];
				grid.Click(WM_LBUTTONDOWN, c23);
				Point centre = new Point(c23.Left + c23.Width / 2, c23.Top + c23.Height / 2);
				Assert.Equal(new[] { "lhit 2,3 " + centre, "lclick 2,3" }, log);
				Assert.True(grid.IsCurrentCell(2, 3));
				Assert.True(grid.Focused);
				log.Clear();
				grid.DoubleClick(WM_LBUTTONDOWN, c23);
				grid.Click(WM_RBUTTONDOWN, cells[new Point(1, 4)]);
				grid.Click(WM_MBUTTONDOWN, cells[new Point(1, 4)]);
				Assert.Equal(new[] { "lhit 2,3 " + centre, "lclick 2,3", "ldbl 2,3", "rhit 4,1", "rclick 4,1", "mclick 4,1" }, log);

				grid.LButtonHitRowCol += (s, e) => e.Handled = e.Row == 5;
				grid.Click(WM_LBUTTONDOWN, cells[new Point(1, 5)]);
				Assert.True(grid.IsCurrentCell(2, 3));
				grid[6, 1].Style = new Style { Control = ControlType.Button };
				log.Clear();
				grid.Click(WM_LBUTTONDOWN, cells[new Point(1, 6)]);
				Assert.Contains("button 6,1", log);
			}
		}

		// A drag of a column header's right border or a row header's bottom border resizes it and
		// announces the store; with tracking off in Param the press selects the column.
		[Fact]
		public void DraggingAHeaderBorderResizes()
		{
			var grid = new MessageGrid();
			var stores = new List<string>();
			grid.StoreColWidth += (s, e) => stores.Add("col " + e.Col + " " + e.Width);
			grid.StoreRowHeight += (s, e) => stores.Add("row " + e.Row + " " + e.Height);
			using (new GridForm(grid))
			{
				var cells = LayoutTests.Drawn(grid);
				Rectangle col2 = cells[new Point(2, 0)], row3 = cells[new Point(0, 3)];
				Action<Rectangle, int, int> drag = (r, dx, dy) =>
				{
					grid.Send(WM_LBUTTONDOWN, 1, r.Right - 2 | r.Bottom - 2 << 16);
					grid.Send(WM_LBUTTONDOWN + 1, 0, r.Right - 2 + dx | r.Bottom - 2 + dy << 16);
				};
				drag(col2, 30, 0);
				drag(row3, 0, 10);
				Assert.Equal(new[] { 100, 25 }, new[] { grid.GetColWidth(2), grid.GetRowHeight(3) });
				Assert.Equal(new[] { "col 2 100", "row 3 25" }, stores);

				grid.Param.EnableTrackingColWidth(0);
				drag(col2, 30, 0);
				Assert.Equal(100, grid.GetColWidth(2));
				Assert.Equal(new[] { 2 }, grid.GetSelectedCols(true));
			}
		}

		// Down, Right and Tab move the current cell, Shift+Tab back; ProcessKeys comes first
		// and a handler that takes the key stops the move.
		[Fact]
		public void KeysMoveTheCurrentCell()
		{
			var grid = new MessageGrid();
			var keys = new List<string>();
			grid.ProcessKeys += (s, e) => { keys.Add(e.Message.ToString("X") + " " + e.Char.ToString("X")); e.Handled = e.Char == (int)Keys.Up; };
			using (new GridForm(grid))
			{
				grid.CurrentCell = grid[2, 2];
				grid.Key(Keys.Down);
				grid.Key(Keys.Right);
				grid.Key(Keys.Tab);
				Assert.True(grid.IsCurrentCell(3, 4));
				grid.Key(Keys.Up);
				Assert.True(grid.IsCurrentCell(3, 4));
				Assert.Equal(new[] { "100 28", "100 27", "100 9", "100 26" }, keys);
				grid.Key(Keys.Tab, Keys.ShiftKey);
				Assert.True(grid.IsCurrentCell(3, 3));
			}
		}

		// Each paint draws the grid once and each visible cell once through DrawGridItem, whose
		// style a handler may change; updates held by LockUpdate wait for its release.
		[Fact]
		public void DrawingEvents()
		{
			using (var f = new GridForm(null, g => { g.RowCount = 3; g.ColCount = 3; }))
			{
				var grid = f.Grid;
				int draws = 0;
				var items = new List<Point>();
				grid.GridDraw += (s, e) => draws++;
				grid.DrawGridItem += (s, e) =>
				{
					items.Add(new Point(e.Col, e.Row));
					if (e.Row == 2 && e.Col == 2)
						e.Style.Interior = new OGBrush(Color.Yellow);
				};
				grid.Refresh();
				Assert.Equal(1, draws);
				Assert.Equal(16, items.Count);
				Assert.Equal(16, items.Distinct().Count());
				Assert.Equal(Color.Yellow.ToArgb(), CellTests.DrawnStyle(grid, 2, 2).Interior.ForeColor.ToArgb());

				grid.LockUpdate(true);
				draws = 0;
				grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "x" });
				Application.DoEvents();
				Assert.Equal(0, draws);
				grid.LockUpdate(false);
				Application.DoEvents();
				Assert.Equal(1, draws);
			}
		}

		// A far row is scrolled fully into view, a scroll message scrolls and raises VerticalScroll,
		// SetScrollBarMode hides a bar, and moved rows convert both ways.
		[Fact]
		public void ScrollingAndRowNumbers()
		{
			var grid = new MessageGrid();
			var scrolls = new List<ScrollEventType>();
			grid.VerticalScroll += (s, e) => scrolls.Add(e.Type);
			using (new GridForm(grid, g => g.RowCount = 1000))
			{
				grid.ScrollCellInView(500, 1);
				var drawn = LayoutTests.Drawn(grid);
				int visible = drawn.Keys.Count(p => p.X == 1 && p.Y > 0);
				Assert.True(grid.TopRow <= 500 && 500 < grid.TopRow + visible);
				Assert.True(drawn[new Point(1, 500)].Bottom <= grid.Controls.OfType<HScrollBar>().Single().Top);
				int top = grid.TopRow;
				grid.Send(WM_VSCROLL, 1);
				Assert.Single(scrolls);
				Assert.Equal(top + 1, grid.TopRow);
				VScrollBar bar = grid.Controls.OfType<VScrollBar>().Single();
				Assert.True(bar.Visible);
				grid.SetScrollBarMode(ScrollBarId.VERT, ScrollBarVisibility.Never, true);
				grid.Refresh();
				Assert.False(bar.Visible);

				grid.MoveRows(1, 1, 5);
				Assert.Equal(1, grid.ConvertClientRow(5));
				Assert.Equal(5, grid.ConvertRow(1));
				Assert.Equal(2, grid.ConvertClientRow(1));
			}
		}

		// A click on a scroll bar's arrow scrolls one row or column of its own direction and
		// raises its scroll event once; a drag of the thumb brings the thumb's row to the top.
		[Fact]
		public void ScrollBarsActOnce()
		{
			var grid = new GridControl();
			var scrolls = new List<string>();
			grid.VerticalScroll += (s, e) => scrolls.Add("v " + e.Type);
			grid.HorizontalScroll += (s, e) => scrolls.Add("h " + e.Type);
			using (new GridForm(grid, g => { g.RowCount = 100; g.ColCount = 20; }))
			{
				ScrollBar v = grid.Controls.OfType<VScrollBar>().Single(), h = grid.Controls.OfType<HScrollBar>().Single();
				Action<ScrollBar, int, int, int> mouse = (bar, x, y, dy) =>
				{
					foreach (int[] m in new[] { new[] { WM_LBUTTONDOWN, 1, y }, new[] { WM_MOUSEMOVE, 1, y + dy }, new[] { WM_LBUTTONDOWN + 1, 0, y + dy } })
					{
						Message msg = Message.Create(bar.Handle, m[0], (IntPtr)m[1], (IntPtr)(x | m[2] << 16));
						bar.WindowTarget.OnMessage(ref msg);
					}
				};
				mouse(v, v.Width / 2, v.Height - 3, 0);
				mouse(h, h.Width - 3, h.Height / 2, 0);
				Assert.Equal(new[] { 2, 2 }, new[] { grid.TopRow, grid.LeftCol });
				Assert.Equal(new[] { "v SmallIncrement", "v EndScroll", "h SmallIncrement", "h EndScroll" }, scrolls);
				mouse(v, v.Width / 2, v.Width + 5, 100);
				Assert.True(v.Value > 1);
				Assert.Equal(1 + v.Value, grid.TopRow);
			}
		}
	}
}
