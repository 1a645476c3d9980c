using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class ParamTests
	{
		const int WM_MOUSEMOVE = 0x0200, WM_LBUTTONDOWN = 0x0201, WM_MOUSEWHEEL = 0x020A, WM_VSCROLL = 0x0115;

		/// <summary>The tips the grid shows.</summary>
		internal static unsafe ToolTip Tips(GridControl grid)
		{
			return CGXGridCore.State(&grid.MFCGrid->CGXGridCore).Tips;
		}

		private static void MoveTo(MessageGrid grid, Rectangle rect)
		{
			grid.Send(WM_MOUSEMOVE, 0, MessageGrid.Centre(rect));
		}

		/// <summary>What the grid shows on the screen.</summary>
		internal static Bitmap Shot(GridControl grid)
		{
			grid.Refresh();
			var bm = new Bitmap(grid.ClientSize.Width, grid.ClientSize.Height);
			using (var g = Graphics.FromImage(bm))
				g.CopyFromScreen(grid.PointToScreen(Point.Empty), Point.Empty, bm.Size);
			return bm;
		}

		// Features set between BeginInit and EndInit are applied by EndInit (formulas with
		// worksheet functions compute, a cell's tool tip shows under the mouse), and every parameter
		// and display property reads back as set.
		[Fact]
		public void FeaturesAndParameters()
		{
			var grid = new MessageGrid();
			grid.BeginInit();
			grid.Features.EnableFormulaEngine = true;
			grid.Features.EnableWorkSheetFunctions = true;
			grid.Features.EnableToolTips = true;
			grid.EndInit();
			using (new GridForm(grid))
			{
				grid.SetExpressionRowCol(1, 1, "=LEN('four')*2");
				Assert.Equal("8", grid.GetValueRowCol(1, 1));
				grid.SetExpressionRowCol(1, 2, "=SUM(A1:A2)+AVERAGE(A1,4)+MIN(5,1)*MAX(LEN('a,b'),(1+2))");
				Assert.Equal("17", grid.GetValueRowCol(1, 2));
				grid[2, 2].Style = new Style { ToolTip = "a tip" };
				MoveTo(grid, LayoutTests.Drawn(grid)[new Point(2, 2)]);
				Assert.Equal("a tip", Tips(grid).GetToolTip(grid));

				foreach (object o in new object[] { grid.Param, grid.Properties, grid.Param.Selections })
					foreach (var p in o.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
					{
						object v = p.PropertyType == typeof(bool) ? !(bool)p.GetValue(o)
							: Enum.GetValues(p.PropertyType).Cast<object>().First(x => !x.Equals(p.GetValue(o)));
						p.SetValue(o, v);
						Assert.Equal(v, p.GetValue(o));
					}
			}
		}

		// A feature is set only between BeginInit and EndInit; without the mouse wheel switched on
		// the wheel does not scroll, and tool tips stay off.
		[Fact]
		public void FeaturesAreSetOnlyDuringInit()
		{
			var features = new GridFeatures(null);
			features.EnableFindReplace = true;
			Assert.False(features.EnableFindReplace);
			features.BeginInit();
			features.EnableFindReplace = true;
			features.EndInit();
			features.EnableFindReplace = false;
			Assert.True(features.EnableFindReplace);

			var grid = new MessageGrid();
			grid.Features.EnableMouseWheel = true;
			grid.Features.EnableToolTips = true;
			using (new GridForm(grid, g => g.RowCount = 100))
			{
				grid.Send(WM_MOUSEWHEEL, -120 << 16);
				Assert.Equal(1, grid.TopRow);
				Assert.Null(Tips(grid));
			}
		}

		// The mouse wheel scrolls three rows a notch; a cell's text that does not fit shows as its
		// tip, and dragging the scroll thumb names the row it brings to the top.
		[Fact]
		public void WheelCellTipsAndScrollTips()
		{
			var grid = new MessageGrid();
			grid.BeginInit();
			grid.Features.EnableMouseWheel = true;
			grid.Features.EnableCellTips = true;
			grid.Features.EnableScrollTips = true;
			grid.EndInit();
			using (new GridForm(grid, g => g.RowCount = 100))
			{
				grid.Send(WM_MOUSEWHEEL, -120 << 16);
				Assert.Equal(4, grid.TopRow);
				grid.Send(WM_MOUSEWHEEL, 240 << 16);
				Assert.Equal(1, grid.TopRow);

				var cells = LayoutTests.Drawn(grid);
				grid.SetValueRange(Range.Cell(3, 3), new Style { Value = "a text far too long for its cell" });
				grid.SetValueRange(Range.Cell(4, 3), new Style { Value = "fits" });
				MoveTo(grid, cells[new Point(3, 3)]);
				Assert.Equal("a text far too long for its cell", Tips(grid).GetToolTip(grid));
				MoveTo(grid, cells[new Point(3, 4)]);
				Assert.Equal("", Tips(grid).GetToolTip(grid));

				grid.Send(WM_VSCROLL, 5 | 9 << 16);
				Assert.Equal(10, grid.TopRow);
				Assert.Equal("Row 10", Tips(grid).GetToolTip(grid.Controls.OfType<VScrollBar>().Single()));
			}
		}

		// Numbered headers, horizontal and vertical lines, 3D headers and the marked headers of the
		// current cell's row and column show by default and go when switched off.
		[Fact]
		public void DisplayPropertiesPaint()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				grid.CurrentCell = grid[2, 2];
				var cells = LayoutTests.Drawn(grid);
				Rectangle cell = cells[new Point(3, 3)], col2 = cells[new Point(2, 0)], col3 = cells[new Point(3, 0)], row2 = cells[new Point(0, 2)], row3 = cells[new Point(0, 3)];
				Func<bool[]> shown = () =>
				{
					using (Bitmap bm = Shot(grid))
					{
						Color inner = bm.GetPixel(cell.Left + 5, cell.Top + 5), header = bm.GetPixel(col3.Left + 3, col3.Top + 3);
						Rectangle text = Rectangle.Inflate(col3, -4, -3);
						return new[]
						{
							Enumerable.Range(text.Left, text.Width).Any(x => Enumerable.Range(text.Top, text.Height).Any(y => bm.GetPixel(x, y) != header)),
							bm.GetPixel(cell.Left + 5, cell.Bottom - 1) != inner,
							bm.GetPixel(cell.Right - 1, cell.Top + 5) != inner,
							bm.GetPixel(col3.Left, col3.Top + 5) != header,
							bm.GetPixel(row2.Left + 3, row2.Top + 3) != bm.GetPixel(row3.Left + 3, row3.Top + 3),
							bm.GetPixel(col2.Left + 3, col2.Top + 3) != header,
						};
					}
				};
				Assert.Equal(new[] { true, true, true, true, true, true }, shown());
				grid.Param.NumberedColHeaders = false;
				grid.Properties.DisplayHorizontalLines = false;
				grid.Properties.DisplayVerticalLines = false;
				grid.Properties.Display3dButtons = false;
				grid.Properties.MarkRowHeader = false;
				grid.Properties.MarkColHeader = false;
				Assert.Equal(new[] { false, false, false, false, false, false }, shown());
				grid.Properties.DisplayColHeaders = false;
				Assert.False(LayoutTests.Drawn(grid).ContainsKey(new Point(3, 0)));
			}
		}

		// In list-box mode the current cell's row is selected as it moves: alone with single
		// selection, added to the others with multiple selection.
		[Fact]
		public void ListBoxModeSelectsRows()
		{
			var grid = new MessageGrid();
			using (new GridForm(grid))
			{
				grid.Param.SpecialMode = ListBoxMode.SingleSelection;
				grid.CurrentCell = grid[3, 2];
				Assert.Equal(new[] { 3 }, grid.GetSelectedRows(true));
				grid.Key(Keys.Down);
				Assert.Equal(new[] { 4 }, grid.GetSelectedRows(true));
				grid.Param.SpecialMode = ListBoxMode.MultipleSelection;
				grid.Click(WM_LBUTTONDOWN, LayoutTests.Drawn(grid)[new Point(1, 6)]);
				Assert.Equal(new[] { 4, 6 }, grid.GetSelectedRows(true));
			}
		}

		// The activation mode says what starts editing the current cell with its value: a click on
		// its text, any click, a double-click or its becoming current.
		[Fact]
		public void ActivationModeStartsEditing()
		{
			var grid = new MessageGrid();
			using (new GridForm(grid))
			{
				for (int r = 1; r <= 4; r++)
					grid.SetValueRange(Range.Cell(r, 1), new Style { Value = "ab" });
				var cells = LayoutTests.Drawn(grid);
				Rectangle c11 = cells[new Point(1, 1)];
				grid.Click(WM_LBUTTONDOWN, c11);
				Assert.False(grid.IsActiveCurrentCell());
				grid.Click(WM_LBUTTONDOWN, new Rectangle(c11.Left + 3, c11.Top, 2, c11.Height));
				Assert.True(grid.IsActiveCurrentCell());
				grid.Type("c");
				grid.MoveCurrentCell(DirectionType.Down);
				Assert.Equal("abc", grid.GetValueRowCol(1, 1));

				grid.Param.CellActivationMode = ActivateFlags.OnClick;
				grid.Click(WM_LBUTTONDOWN, cells[new Point(1, 3)]);
				Assert.True(grid.IsActiveCurrentCell());
				grid.Param.CellActivationMode = ActivateFlags.OnDoubleClick;
				grid.Click(WM_LBUTTONDOWN, cells[new Point(1, 4)]);
				Assert.False(grid.IsActiveCurrentCell());
				grid.DoubleClick(WM_LBUTTONDOWN, cells[new Point(1, 4)]);
				Assert.True(grid.IsActiveCurrentCell());
				grid.Param.CellActivationMode = ActivateFlags.OnSetCurrentCell;
				grid.CurrentCell = grid[2, 1];
				Assert.True(grid.IsActiveCurrentCell());
			}
		}

		// A read-only grid, set up with BeginInit and EndInit as a designer's is, refuses edits and
		// paste while LockReadOnly is on, and StoreReadOnly fires once a change; with undo switched
		// off nothing is undone.
		[Fact]
		public void ReadOnlyAndUndoSwitches()
		{
			var grid = new MessageGrid();
			grid.BeginInit();
			grid.EndInit();
			int stores = 0;
			grid.StoreReadOnly += (s, e) => stores++;
			using (new GridForm(grid))
			{
				grid.SetValueRange(Range.Cell(2, 1), new Style { Value = "kept" });
				stores = 0;
				grid.ReadOnly = true;
				Assert.True(grid.ReadOnly);
				Assert.Equal(1, stores);
				grid.CurrentCell = grid[1, 1];
				grid.Type("x");
				Assert.False(grid.IsActiveCurrentCell());
				grid.SelectRange(Range.Cells(1, 1, 2, 1), true);
				Assert.False(grid.OnClear(false) || grid.OnCut());
				Assert.Equal("kept", grid.GetValueRowCol(2, 1));
				Clipboard.SetText("pasted");
				Assert.False(grid.OnPaste());
				grid.Param.LockReadOnly = false;
				grid.Type("x");
				Assert.True(grid.IsActiveCurrentCell());
				grid.Key(Keys.Escape);
				Assert.True(grid.OnPaste());
				Assert.Equal("pasted", grid.GetValueRowCol(1, 1));

				grid.EnableUndo = false;
				Assert.False(grid.EnableUndo);
				grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "kept" });
				Assert.False(grid.OnUndo());
				Assert.Equal("kept", grid.GetValueRowCol(1, 1));
			}
		}
	}
}
