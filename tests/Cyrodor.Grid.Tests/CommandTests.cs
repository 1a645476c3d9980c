using System;
using System.Collections.Generic;
using System.Linq;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class CommandTests
	{
		private static GridForm Rows(int count = 5)
		{
			var f = new GridForm(null, g => { g.RowCount = count; g.ColCount = 3; });
			for (int r = 1; r <= count; r++)
				f.Grid.SetValueRange(Range.Cell(r, 1), new Style { Value = "r" + r });
			return f;
		}

		private static string Col(GridControl grid, int col = 1)
		{
			return string.Join(",", Enumerable.Range(1, grid.RowCount).Select(r => grid.GetValueRowCol(r, col)));
		}

		// Rows and columns are inserted, removed and moved as in a list, cells are copied and
		// moved, and each store is announced once with its rows.
		[Fact]
		public void RowsColumnsAndCellsMoveAsAList()
		{
			using (var f = Rows())
			{
				var grid = f.Grid;
				var stores = new List<string>();
				grid.StoreInsertRows += (s, e) => stores.Add("insert " + e.Row + " " + e.Count);
				grid.StoreRemoveRows += (s, e) => stores.Add("remove " + e.FromRow + " " + e.ToRow);
				grid.StoreMoveRows += (s, e) => stores.Add("move " + e.FromRow + " " + e.ToRow + " " + e.DestinationRow);
				grid.StoreCopyCells += (s, e) => stores.Add("copy " + e.Range.Top + " " + e.Row + " " + e.Col);
				grid.SetRowHeight(2, 2, 30, null);
				Assert.True(grid.InsertRows(2, 1, null));
				Assert.Equal("r1,,r2,r3,r4,r5", Col(grid));
				Assert.Equal(30, grid.GetRowHeight(3));
				Assert.True(grid.RemoveRows(4, 4));
				Assert.Equal("r1,,r2,r4,r5", Col(grid));
				Assert.True(grid.MoveRows(1, 1, 3));
				Assert.Equal(",r2,r1,r4,r5", Col(grid));
				Assert.True(grid.CopyCells(Range.Cell(3, 1), 1, 2));
				Assert.Equal("r1", grid.GetValueRowCol(1, 2));
				Assert.True(grid.MoveCells(Range.Cell(2, 1), 5, 3));
				Assert.Equal("r2", grid.GetValueRowCol(5, 3));
				Assert.Equal("", grid.GetValueRowCol(2, 1));
				Assert.Equal(new[] { "insert 2 1", "remove 4 4", "move 1 1 3", "copy 3 1 2", "copy 2 5 3" }, stores);

				grid.InsertCols(1, 2, new[] { 20, 40 });
				Assert.Equal(5, grid.ColCount);
				Assert.Equal(new[] { 20, 40 }, new[] { grid.GetColWidth(1), grid.GetColWidth(2) });
				Assert.Equal("r1", grid.GetValueRowCol(3, 3));
				grid.MoveCols(3, 3, 5);
				Assert.Equal("r1", grid.GetValueRowCol(3, 5));
				grid.RemoveCols(1, 2);
				Assert.Equal(3, grid.ColCount);
				Assert.Equal("r1", grid.GetValueRowCol(3, 3));
			}
		}

		// A handler that refuses a store vetoes the command; one that stores it itself keeps the
		// engine out.
		[Fact]
		public void StoreHandlersVetoOrTakeOver()
		{
			using (var f = Rows())
			{
				var grid = f.Grid;
				StoreRemoveRowsEventHandler refuse = (s, e) => e.CanStore = false;
				grid.StoreRemoveRows += refuse;
				Assert.False(grid.RemoveRows(1, 2));
				Assert.Equal(5, grid.RowCount);
				grid.StoreRemoveRows -= refuse;
				grid.StoreInsertRows += (s, e) => e.Stored = true;
				Assert.True(grid.InsertRows(1, 2, null));
				Assert.Equal(5, grid.RowCount);
				Assert.Equal("r1,r2,r3,r4,r5", Col(grid));
			}
		}

		// Undo brings back what a command changed and redo does it again; with undo off, or
		// for what Initialize set, there is nothing to undo.
		[Fact]
		public void UndoAndRedo()
		{
			using (var f = Rows())
			{
				var grid = f.Grid;
				int undos = 0, redos = 0;
				grid.Undo += (s, e) => undos++;
				grid.Redo += (s, e) => redos++;
				grid.InsertRows(2, 1, null);
				grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "new" });
				grid.HideRows(3, 3, true);
				Assert.True(grid.OnUndo());
				Assert.False(grid.IsRowHidden(3));
				Assert.True(grid.OnUndo());
				Assert.Equal("r1", grid.GetValueRowCol(1, 1));
				Assert.True(grid.OnUndo());
				Assert.Equal(5, grid.RowCount);
				Assert.Equal("r1,r2,r3,r4,r5", Col(grid));
				Assert.True(grid.OnRedo());
				Assert.Equal("r1,,r2,r3,r4,r5", Col(grid));
				Assert.Equal(new[] { 3, 1 }, new[] { undos, redos });

				grid.EnableUndo = false;
				Assert.False(grid.OnUndo());
				Assert.Equal(6, grid.RowCount);
			}
			using (var f = new GridForm(null, g => g.RowCount = 7))
			{
				Assert.False(f.Grid.OnUndo());
				Assert.Equal(7, f.Grid.RowCount);
			}
		}

		// A command a Store handler refuses leaves nothing to undo, and a change made with undo
		// off stays after an undo.
		[Fact]
		public void UndoKeepsWhatItDidNotRecord()
		{
			using (var f = new GridForm(null, g => g.RowCount = 5))
			{
				var grid = f.Grid;
				grid.StoreInsertRows += (s, e) => e.CanStore = false;
				grid.StoreColWidth += (s, e) => e.CanStore = false;
				Assert.False(grid.InsertRows(1, 1, null));
				grid.SetColWidth(1, 1, 99, null);
				Assert.False(grid.OnUndo());
				grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "new" });
				grid.StoreStyleRowCol += (s, e) => e.CanStore = e.Row != 3;
				grid.CurrentCell = grid[3, 1];
				System.Windows.Forms.Clipboard.SetText("x");
				Assert.False(grid.OnPaste());
				grid.OnUndo();
				Assert.Equal("", grid.GetValueRowCol(1, 1));
				grid.EnableUndo = false;
				grid.SetValueRange(Range.Cell(2, 1), new Style { Value = "off" });
				grid.EnableUndo = true;
				grid.OnUndo();
				Assert.Equal("off", grid.GetValueRowCol(2, 1));
			}
		}

		private class ThousandRows : GridControl
		{
			protected override int GetRowCount() { return 1000; }
		}

		// The data can live outside the engine: a subclass gives the row count, a
		// GetStyleRowCol handler gives values and a StoreStyleRowCol handler takes them.
		[Fact]
		public void VirtualDataModel()
		{
			var data = new Dictionary<string, string>();
			var grid = new ThousandRows();
			grid.GetStyleRowCol += (s, e) =>
			{
				string v;
				if (e.Row > 0 && e.Col > 0 && data.TryGetValue(e.Row + "," + e.Col, out v))
				{
					e.Style.Value = v;
					e.Stored = true;
				}
			};
			grid.StoreStyleRowCol += (s, e) =>
			{
				data[e.Row + "," + e.Col] = e.Style.Value;
				e.Stored = true;
			};
			using (new GridForm(grid))
			{
				Assert.Equal(1000, grid.RowCount);
				grid.SetValueRange(Range.Cell(500, 2), new Style { Value = "r500c2" });
				Assert.Equal("r500c2", data["500,2"]);
				Assert.Equal("r500c2", grid.GetValueRowCol(500, 2));
				data["3,3"] = "outside";
				Assert.Equal("outside", grid.GetValueRowCol(3, 3));
			}
		}
	}
}
