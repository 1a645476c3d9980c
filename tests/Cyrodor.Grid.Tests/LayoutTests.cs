using System;
using System.Collections.Generic;
using System.Drawing;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class LayoutTests
	{
		/// <summary>The cells drawn by one paint, with their rectangles.</summary>
		internal static Dictionary<Point, Rectangle> Drawn(GridControl grid)
		{
			var cells = new Dictionary<Point, Rectangle>();
			DrawGridItemEventHandler h = (s, e) => cells[new Point(e.Col, e.Row)] = e.WindowRect;
			grid.DrawGridItem += h;
			grid.Refresh();
			grid.DrawGridItem -= h;
			return cells;
		}

		// Counts, single and array sizes, and sizes that fit the text.
		[Fact]
		public void CountsAndSizes()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				grid.RowCount = 50;
				grid.ColCount = 8;
				Assert.Equal(50, grid.RowCount);
				Assert.Equal(8, grid.ColCount);
				var drawn = Drawn(grid);
				Assert.True(drawn.ContainsKey(new Point(8, 1)));
				Assert.False(drawn.ContainsKey(new Point(9, 1)));

				grid.SetColWidth(2, 2, 120, null);
				grid.SetRowHeight(3, 4, 40, null);
				grid.SetColWidth(5, 6, 0, new[] { 30, 90 });
				Assert.Equal(120, grid.GetColWidth(2));
				Assert.Equal(40, grid.GetRowHeight(3));
				Assert.Equal(40, grid.GetRowHeight(4));
				Assert.Equal(15, grid.GetRowHeight(5));
				Assert.Equal(new[] { 30, 90 }, new[] { grid.GetColWidth(5), grid.GetColWidth(6) });
				Assert.Equal(120, Drawn(grid)[new Point(2, 1)].Width);

				grid.SetValueRange(Range.Cell(1, 3), new Style { Value = "a much longer text than the other" });
				grid.SetValueRange(Range.Cell(1, 4), new Style { Value = "ab" });
				grid.ResizeColWidthsToFit(Range.Cols(3, 4));
				Assert.True(grid.GetColWidth(3) > grid.GetColWidth(4));
				int small = grid.GetFontHeight();
				grid.Font = new Font(grid.Font.FontFamily, 20);
				Assert.True(grid.GetFontHeight() > small);
			}
		}

		// Frozen and header rows and columns and the zoom read back, each store is announced
		// once, a handler can store the value itself or refuse it, frozen rows stay in view and the
		// zoom scales what is drawn.
		[Fact]
		public void FrozenHeadersAndZoom()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				var stores = new List<string>();
				grid.StoreFrozenRows += (s, e) => stores.Add("rows " + e.FrozenRows + " " + e.HeaderRows);
				grid.StoreZoom += (s, e) => stores.Add("zoom " + e.Zoom);
				grid.FrozenRows = 2;
				grid.FrozenCols = 1;
				grid.HeaderRows = 1;
				grid.HeaderCols = 1;
				grid.Zoom = 150;
				Assert.Equal(new[] { 2, 1, 1, 1, 150 }, new[] { grid.FrozenRows, grid.FrozenCols, grid.HeaderRows, grid.HeaderCols, grid.Zoom });
				Assert.Equal(new[] { "rows 2 0", "rows 2 1", "zoom 150" }, stores);
				Assert.Equal(105, Drawn(grid)[new Point(1, 1)].Width);

				grid.ScrollCellInView(25, 1);
				var drawn = Drawn(grid);
				Assert.True(drawn.ContainsKey(new Point(1, 1)) && drawn.ContainsKey(new Point(1, 2)) && drawn.ContainsKey(new Point(1, 25)));
				Assert.False(drawn.ContainsKey(new Point(1, 3)));
			}
		}

		// Frozen and header rows and columns set between BeginInit and EndInit, before the grid
		// shows, are kept.
		[Fact]
		public void HeadersSetBeforeShowing()
		{
			var grid = new GridControl();
			grid.BeginInit();
			grid.FrozenRows = 3;
			grid.HeaderRows = 2;
			grid.FrozenCols = 2;
			grid.HeaderCols = 1;
			using (new GridForm(grid, g => g.EndInit()))
				Assert.Equal(new[] { 3, 2, 2, 1 }, new[] { grid.FrozenRows, grid.HeaderRows, grid.FrozenCols, grid.HeaderCols });
		}

		[Fact]
		public void StoreHandlersCanStoreOrRefuse()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				StoreDefaultColWidthEventHandler stored = (s, e) => e.Stored = true;
				grid.StoreDefaultColWidth += stored;
				grid.DefaultColWidth = 50;
				Assert.Equal(70, grid.GetColWidth(3));
				grid.StoreDefaultColWidth -= stored;
				grid.StoreFrozenRows += (s, e) => e.CanStore = false;
				grid.FrozenRows = 3;
				Assert.Equal(0, grid.FrozenRows);
				grid.DefaultColWidth = 50;
				Assert.Equal(50, grid.GetColWidth(3));
				grid.StoreZoom += (s, e) => e.Stored = true;
				grid.Zoom = 200;
				Assert.Equal(100, grid.Zoom);
			}
		}

		// Hidden rows and columns are not drawn and keep their sizes for when they show again;
		// a range whose rows may not be hidden reports failure.
		[Fact]
		public void HideRowsAndColumns()
		{
			var grid = new GridControl();
			Assert.False(grid.IsRowHidden(2));
			Assert.False(grid.IsColHidden(2));
			using (var f = new GridForm(grid))
			{
				int announced = 0;
				grid.StoreHideRow += (s, e) => announced++;
				grid.SetRowHeight(2, 2, 33, null);
				grid.HideRows(2, 3, true);
				grid.HideRange(Range.Cols(4, 5), true);
				Assert.Equal(2, announced);
				Assert.True(grid.IsRowHidden(2));
				Assert.False(grid.IsRowHidden(4));
				Assert.True(grid.IsColHidden(5));
				var drawn = Drawn(grid);
				Assert.False(drawn.ContainsKey(new Point(1, 2)) || drawn.ContainsKey(new Point(4, 1)));
				Assert.Equal(drawn[new Point(1, 1)].Bottom, drawn[new Point(1, 4)].Top);
				grid.HideRows(2, 3, false);
				Assert.False(grid.IsRowHidden(2));
				Assert.Equal(33, grid.GetRowHeight(2));
				grid.StoreHideRow += (s, e) => e.CanStore = false;
				Assert.False(grid.HideRange(Range.Cells(6, 6, 7, 7), true));
			}
		}
	}
}
