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
		const int WM_LBUTTONDOWN = 0x0201, WM_RBUTTONDOWN = 0x0204, WM_MBUTTONDOWN = 0x0207, WM_VSCROLL = 0x0115;

		// J16: a click on a cell is hit and clicked there and makes it current and the grid focused; double-clicks and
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

		// J17: Down, Right and Tab move the current cell, Shift+Tab back; ProcessKeys comes first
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

		// J18: each paint draws the grid once and each visible cell once through DrawGridItem, whose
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

		// J19: a far row is scrolled into view, a scroll message scrolls and raises VerticalScroll,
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
				int visible = LayoutTests.Drawn(grid).Keys.Count(p => p.X == 1 && p.Y > 0);
				Assert.True(grid.TopRow <= 500 && 500 < grid.TopRow + visible);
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
	}
}
