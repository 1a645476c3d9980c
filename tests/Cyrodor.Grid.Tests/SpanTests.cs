using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class SpanTests
	{
		private static void Set(GridControl grid, int r, int c, Style style)
		{
			grid.SetValueRange(Range.Cell(r, c), style);
		}

		// A covered block paints as one cell whose rectangle spans it; equal neighbours marked
		// MergeCell paint as one with merging on.
		[Fact]
		public void CoveredAndMergedCellsPaintAsOne()
		{
			using (var f = new GridForm(null, g => g.MergeCells = MergeCellsMode.EvalOnDisplay))
			{
				var grid = f.Grid;
				Assert.Equal(MergeCellsMode.EvalOnDisplay, grid.MergeCells);
				Assert.True(grid.SetCoveredCellsRowCol(1, 1, 2, 3));
				for (int r = 4; r <= 6; r++)
					Set(grid, r, 2, new Style { Value = "same", MergeCell = MergeCellType.VerticalAndSameValue });
				var drawn = LayoutTests.Drawn(grid);
				Assert.Equal(new Rectangle(grid.GetColWidth(0), grid.GetRowHeight(0), 3 * 70, 2 * 15), drawn[new Point(1, 1)]);
				Assert.False(drawn.ContainsKey(new Point(3, 2)) || drawn.ContainsKey(new Point(1, 2)) || drawn.ContainsKey(new Point(2, 1)));
				Assert.Equal(3 * 15, drawn[new Point(2, 4)].Height);
				Assert.False(drawn.ContainsKey(new Point(2, 5)) || drawn.ContainsKey(new Point(2, 6)));
			}
		}

		// A block whose first row is scrolled out shows in its rows still visible, not over the headers.
		[Fact]
		public void ScrolledBlockStaysBelowTheHeaders()
		{
			var grid = new MessageGrid();
			using (new GridForm(grid))
			{
				grid.SetCoveredCellsRowCol(1, 1, 3, 1);
				Set(grid, 1, 1, new Style { Interior = new OGBrush(Color.Red) });
				grid.Send(0x0115, 1);
				using (Bitmap bm = ParamTests.Shot(grid))
					Assert.Equal(new[] { false, true }, new[] { 5, grid.GetRowHeight(0) + 5 }.Select(y => bm.GetPixel(grid.GetColWidth(0) + 5, y).ToArgb() == Color.Red.ToArgb()));
			}
		}

		// A click anywhere in a covered block makes its top-left cell current, and the arrow keys
		// step over the block as one cell.
		[Fact]
		public void CoveredBlockIsOneCellToMouseAndKeys()
		{
			var grid = new MessageGrid();
			using (new GridForm(grid))
			{
				grid.SetCoveredCellsRowCol(1, 1, 2, 3);
				grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "A block", HorzAlign = HorizontalAlignment.Center });
				var block = LayoutTests.Drawn(grid)[new Point(1, 1)];
				var clicked = new List<Point>();
				grid.LButtonClickedRowCol += (s, e) => clicked.Add(new Point(e.Col, e.Row));
				grid.Click(0x0201, new Rectangle(block.Right - 70, block.Bottom - 15, 70, 15));
				Assert.Equal(new[] { new Point(1, 1) }, clicked);
				// A click on its text, drawn in the middle of the block, starts editing.
				grid.Click(0x0201, block);
				Assert.True(grid.IsActiveCurrentCell());
				grid.Key(Keys.Escape);
				grid.Type("Z");
				grid.Key(Keys.Right);
				Assert.Equal("Z", grid.GetValueRowCol(1, 1));
				Assert.True(grid.IsCurrentCell(1, 4));
				grid.Key(Keys.Left);
				grid.Key(Keys.Down);
				Assert.True(grid.IsCurrentCell(3, 1));
			}
		}

		// A block that overlaps an older one ends it, and a single cell ends the block it names.
		[Fact]
		public void CoveredBlocksReplaceAndEnd()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				grid.SetCoveredCellsRowCol(1, 1, 2, 3);
				grid.SetCoveredCellsRowCol(2, 3, 3, 4);
				var drawn = LayoutTests.Drawn(grid);
				Assert.Equal(70, drawn[new Point(1, 1)].Width);
				Assert.Equal(new Size(140, 30), drawn[new Point(3, 2)].Size);
				grid.SetCoveredCellsRowCol(2, 3, 2, 3);
				drawn = LayoutTests.Drawn(grid);
				Assert.Equal(70, drawn[new Point(3, 2)].Width);
				Assert.True(drawn.ContainsKey(new Point(4, 3)));
			}
		}

		// The modes read back from the cache before the handle exists and from the grid after; two
		// modes combined are not taken for a third.
		[Fact]
		public void ModesReadBack()
		{
			var grid = new GridControl { MergeCells = MergeCellsMode.VerticalOnly, FloatCells = FloatCellsMode.DelayEval };
			Assert.Equal(MergeCellsMode.VerticalOnly, grid.MergeCells);
			using (new GridForm(grid))
			{
				Assert.Equal(MergeCellsMode.VerticalOnly, grid.MergeCells);
				Assert.Equal(FloatCellsMode.DelayEval, grid.FloatCells);
				foreach (MergeCellsMode m in new[] { MergeCellsMode.MergeOverHidden, MergeCellsMode.HorizontalOnly, MergeCellsMode.Disable })
				{
					grid.SetMergeCellsMode(m, false);
					Assert.Equal(m, grid.MergeCells);
				}
				grid.MergeCells = MergeCellsMode.VerticalOnly | MergeCellsMode.EvalOnDisplay;
				Assert.NotEqual(MergeCellsMode.MergeOverHidden, grid.MergeCells);
				grid.FloatCells = FloatCellsMode.EvalOnDisplay;
				Assert.Equal(FloatCellsMode.EvalOnDisplay, grid.FloatCells);
			}
		}

		// Merging needs both cells marked for the direction, equal values, equal styles unless only
		// values count, a mode that allows the direction, and no hidden cell between unless the mode
		// merges over hidden cells.
		[Fact]
		public void MergeRules()
		{
			using (var f = new GridForm(null, g => g.MergeCells = MergeCellsMode.EvalOnDisplay))
			{
				var grid = f.Grid;
				var across = MergeCellType.HorizontalAndSameStyle;
				Set(grid, 1, 1, new Style { Value = "a", MergeCell = across });
				Set(grid, 1, 2, new Style { Value = "a", MergeCell = across });
				Set(grid, 1, 3, new Style { Value = "a", MergeCell = across, TextColor = Color.Red });
				Set(grid, 2, 1, new Style { Value = "b", MergeCell = MergeCellType.BothDirectionsAndSameValue });
				Set(grid, 2, 2, new Style { Value = "b" });
				Set(grid, 3, 1, new Style { Value = "b", MergeCell = MergeCellType.VerticalAndSameValue });
				Set(grid, 4, 1, new Style { Value = "c", MergeCell = MergeCellType.VerticalAndSameValue });
				Set(grid, 6, 1, new Style { Value = "c", MergeCell = MergeCellType.VerticalAndSameValue });
				Set(grid, 5, 1, new Style { Value = "x" });
				grid.HideRows(5, 5, true);
				var drawn = LayoutTests.Drawn(grid);
				Assert.Equal(140, drawn[new Point(1, 1)].Width);
				Assert.True(drawn.ContainsKey(new Point(3, 1)));
				Assert.Equal(new Size(70, 30), drawn[new Point(1, 2)].Size);
				Assert.True(drawn.ContainsKey(new Point(2, 2)) && drawn.ContainsKey(new Point(1, 6)));

				grid.MergeCells = MergeCellsMode.MergeOverHidden;
				Assert.Equal(30, LayoutTests.Drawn(grid)[new Point(1, 4)].Height);
				grid.MergeCells = MergeCellsMode.HorizontalOnly;
				drawn = LayoutTests.Drawn(grid);
				Assert.Equal(15, drawn[new Point(1, 2)].Height);
				Assert.Equal(140, drawn[new Point(1, 1)].Width);
				grid.MergeCells = MergeCellsMode.Disable;
				Assert.Equal(70, LayoutTests.Drawn(grid)[new Point(1, 1)].Width);
			}
		}

		// A long text floats into empty right neighbours, only with floating on, and stops at a
		// filled cell or one that may not be flooded; a cell that may not float stays in place.
		[Fact]
		public void FloatRules()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				string text = new string('W', 60);
				Set(grid, 1, 1, new Style { Value = text });
				Set(grid, 1, 4, new Style { Value = "x" });
				Set(grid, 2, 1, new Style { Value = text });
				Set(grid, 2, 3, new Style { FloodCell = false });
				Set(grid, 3, 1, new Style { Value = text, FloatCell = false });
				Assert.Equal(70, LayoutTests.Drawn(grid)[new Point(1, 1)].Width);
				grid.FloatCells = FloatCellsMode.EvalOnDisplay;
				var drawn = LayoutTests.Drawn(grid);
				Assert.Equal(210, drawn[new Point(1, 1)].Width);
				Assert.False(drawn.ContainsKey(new Point(2, 1)) || drawn.ContainsKey(new Point(3, 1)));
				Assert.True(drawn.ContainsKey(new Point(4, 1)));
				Assert.Equal(140, drawn[new Point(1, 2)].Width);
				Assert.Equal(70, drawn[new Point(1, 3)].Width);
			}
		}

		// A cell whose custom control refuses (CanMergeCell, CanFloatCell) neither merges, floats
		// nor is flooded.
		[Fact]
		public void CustomControlsAreAsked()
		{
			using (var f = new GridForm(null, g => { g.MergeCells = MergeCellsMode.EvalOnDisplay; g.FloatCells = FloatCellsMode.EvalOnDisplay; }))
			{
				var grid = f.Grid;
				var control = (ControlType)grid.RegisterCellControl(new System.Windows.Forms.TextBox());
				string text = new string('W', 60);
				Set(grid, 1, 1, new Style { Value = "m", MergeCell = MergeCellType.VerticalAndSameValue, Control = control });
				Set(grid, 2, 1, new Style { Value = "m", MergeCell = MergeCellType.VerticalAndSameValue, Control = control });
				Set(grid, 3, 1, new Style { Value = text, Control = control });
				Set(grid, 4, 1, new Style { Value = text });
				Set(grid, 4, 2, new Style { Control = control });
				var drawn = LayoutTests.Drawn(grid);
				Assert.True(drawn.ContainsKey(new Point(1, 2)));
				Assert.Equal(70, drawn[new Point(1, 3)].Width);
				Assert.Equal(70, drawn[new Point(1, 4)].Width);
			}
		}
	}
}
