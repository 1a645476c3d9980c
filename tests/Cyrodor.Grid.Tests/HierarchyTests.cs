using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class HierarchyTests
	{
		/// <summary>A hierarchical grid that counts the child grids it makes, each with childRows rows.</summary>
		private class ParentGrid : MessageGrid
		{
			public int Instantiated;
			public int ChildRows = 3;

			public ParentGrid()
			{
				HierarchicalGrid = true;
			}

			public override GridControl InstantiateChildAt(int nRow)
			{
				Instantiated++;
				return base.InstantiateChildAt(nRow);
			}

			public override void InitializeChildAt(int nRow, GridControl pChildGrid)
			{
				base.InitializeChildAt(nRow, pChildGrid);
				pChildGrid.RowCount = ChildRows;
			}
		}

		/// <summary>The topmost rectangle drawn for each cell (a record's child row draws as its row).</summary>
		private static Dictionary<Point, Rectangle> TopDrawn(GridControl grid)
		{
			var cells = new Dictionary<Point, Rectangle>();
			Rectangle r;
			DrawGridItemEventHandler h = (s, e) =>
			{
				if (!cells.TryGetValue(new Point(e.Col, e.Row), out r) || e.WindowRect.Top < r.Top)
					cells[new Point(e.Col, e.Row)] = e.WindowRect;
			};
			grid.DrawGridItem += h;
			grid.Refresh();
			grid.DrawGridItem -= h;
			return cells;
		}

		// Expanding a row makes its child grid through the Instantiate, Initialize and Load
		// hooks, a control of the grid shown in the room under the row; expanding again collapses
		// it, and DeleteChildAt destroys it.
		[Fact]
		public void ExpandedRowShowsItsChildGrid()
		{
			var grid = new ParentGrid { RowCount = 3 };
			using (new GridForm(grid))
			{
				Assert.Equal(3, grid.RowCount);
				Assert.True(grid.IsRowExpandable(1));
				grid.ExpandRow(1, true);
				GridControl child = grid.GetChildAt(1, false);
				Assert.Equal(1, grid.Instantiated);
				Assert.Equal(4, child.ColCount);
				Assert.Equal(3, child.RowCount);
				Assert.Same(grid, child.Parent);
				Assert.Same(grid, child.GetParent());
				Assert.Null(grid.GetParent());
				var drawn = TopDrawn(grid);
				Assert.True(child.Visible);
				Assert.Equal(drawn[new Point(1, 1)].Bottom, child.Top);
				Assert.Equal(drawn[new Point(1, 2)].Top, child.Bottom);
				Assert.Equal(drawn[new Point(1, 1)].Left, child.Left);
				Assert.Equal(3, grid.RowCount);

				grid.ExpandRow(1, true);
				Assert.False(child.Visible);
				Assert.Equal(drawn[new Point(1, 1)].Bottom, TopDrawn(grid)[new Point(1, 2)].Top);
				grid.DeleteChildAt(1);
				Assert.Null(grid.GetChildAt(1, false));
				Assert.True(child.IsDisposed);
				Assert.Equal(1, grid.Instantiated);
			}
		}

		// A click on a record's box shows its child grid, as ExpandRow does; a second click hides it.
		[Fact]
		public void ClickOnTheRecordBoxShowsAndHidesItsChild()
		{
			var grid = new ParentGrid { RowCount = 3 };
			using (new GridForm(grid))
			{
				var cell = TopDrawn(grid)[new Point(1, 2)];
				var box = new Rectangle(cell.Left - 10, cell.Top, 10, cell.Height);
				grid.Click(0x0201, box);
				GridControl child = grid.GetChildAt(2, false);
				Assert.True(child != null && child.Visible);
				grid.Click(0x0201, box);
				Assert.False(child.Visible);
			}
		}

		// A child is as high as GetChildGridHeight allows (200 at most); asking for a missing child
		// with creation forced expands its row; DeleteChildren destroys the children of a range.
		[Fact]
		public void ChildHeightForcedCreationAndDeleteChildren()
		{
			var grid = new ParentGrid { RowCount = 3, ChildRows = 30 };
			using (new GridForm(grid))
			{
				Assert.Null(grid.GetChildAt(2, false));
				GridControl tall = grid.GetChildAt(2, true);
				Assert.Equal(200, tall.Height);
				Assert.True(tall.Visible);
				grid.ChildRows = 1;
				grid.ExpandRow(3, true);
				Assert.True(grid.GetChildAt(3, false).Height < 60);
				Assert.Equal(2, grid.Instantiated);
				grid.DeleteChildren(1, 3);
				Assert.Null(grid.GetChildAt(2, false));
				Assert.Null(grid.GetChildAt(3, false));
				Assert.True(tall.IsDisposed && !grid.Controls.Contains(tall));
			}
		}

		// Sorting by a header moves whole records: each record keeps its child row, its expanded
		// state and its child grid.
		[Fact]
		public void SortingMovesRecordsWithTheirChildGrids()
		{
			var grid = new ParentGrid { RowCount = 4, ColCount = 2 };
			using (new GridForm(grid))
			{
				for (int r = 1; r <= 4; r++)
				{
					grid.CurrentCell = grid[r, 1];
					grid.Type("abdc".Substring(r - 1, 1));
					grid.TransferCurrentCell();
				}
				grid.ExpandRow(3, true);
				GridControl child = grid.GetChildAt(3, false);
				grid.Param.EnableVerticalSorting = true;
				grid.DoubleClick(0x0201, TopDrawn(grid)[new Point(1, 0)]);
				Assert.Equal("abcd", string.Concat(Enumerable.Range(1, 4).Select(r => grid.GetValueRowCol(r, 1))));
				Assert.Same(child, grid.GetChildAt(4, false));
				Assert.Null(grid.GetChildAt(3, false));
				Assert.Equal(TopDrawn(grid)[new Point(1, 4)].Bottom, child.Top);
				Assert.True(child.Visible);
			}
		}

		// The engine holds 2n+2 rows and n+2 columns while the counts read n; the map converts
		// logical and physical rows and columns both ways while it is enabled, and a value set at a
		// logical cell reads back there. A plain grid has no
		// mapping and expands no row.
		[Fact]
		public void CountsAndMapsOfTheHierarchyLayout()
		{
			var grid = new ParentGrid { RowCount = 3, ColCount = 4 };
			using (new GridForm(grid))
			{
				Assert.Equal(3, grid.RowCount);
				Assert.Equal(4, grid.ColCount);
				var drawn = TopDrawn(grid);
				Assert.True(drawn.ContainsKey(new Point(4, 3)));
				Assert.False(drawn.ContainsKey(new Point(1, 4)));
				Assert.Equal(7, grid.HgMap.LtoP.Row(3));
				Assert.Equal(3, grid.HgMap.PtoL.Row(7));
				Assert.Equal(3, grid.HgMap.PtoL.Row(8));
				Assert.Equal(5, grid.HgMap.LtoP.Col(4));
				Assert.Equal(4, grid.HgMap.PtoL.Col(5));
				grid.SetValueRange(Range.Cell(2, 3), new Style { Value = "v" });
				Assert.Equal("v", grid.GetValueRowCol(2, 3));
				grid.HgMap.Enable(false);
				Assert.Equal(3, grid.HgMap.LtoP.Row(3));
			}
			var plain = new ParentGrid { HierarchicalGrid = false };
			using (new GridForm(plain))
			{
				Assert.Equal(3, plain.HgMap.LtoP.Row(3));
				plain.ExpandRow(1, true);
				Assert.Null(plain.GetChildAt(1, false));
				Assert.Equal(0, plain.Instantiated);
			}
		}
	}
}
