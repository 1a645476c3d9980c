using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class FindSortTests
	{
		const int WM_LBUTTONDOWN = 0x0201;

		private static GridForm Filled(GridControl grid, params string[] values)
		{
			var f = new GridForm(grid, g => { g.RowCount = 4; g.ColCount = 3; });
			for (int i = 0; i < values.Length; i++)
				grid.SetValueRange(Range.Cell(i / 3 + 1, i % 3 + 1), new Style { Value = values[i] });
			return f;
		}

		private static GridControl WithFindReplace(GridControl grid)
		{
			grid.BeginInit();
			grid.Features.EnableFindReplace = true;
			grid.EndInit();
			return grid;
		}

		/// <summary>Types the texts into the open dialog's boxes and presses one of its buttons.</summary>
		private static void Press(GridForm f, string button, params string[] texts)
		{
			Form dialog = f.Form.OwnedForms.Single();
			var boxes = dialog.Controls.OfType<TextBox>().ToArray();
			for (int i = 0; i < texts.Length; i++)
				boxes[i].Text = texts[i];
			dialog.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
		}

		private static string Rows(GridControl grid)
		{
			return string.Join(";", Enumerable.Range(1, grid.RowCount).Select(r => string.Join(",", Enumerable.Range(1, grid.ColCount).Select(c => grid.GetValueRowCol(r, c)))));
		}

		// Find opens the dialog; Find Next goes from match to match and stays where it is when
		// nothing matches; Replace changes the current match and goes on, Replace All changes every
		// match, and undo brings the old values back.
		[Fact]
		public void FindAndReplaceThroughTheDialog()
		{
			var grid = WithFindReplace(new GridControl());
			int finds = 0, replaces = 0;
			grid.Find += (s, e) => finds++;
			grid.Replace += (s, e) => replaces++;
			using (var f = Filled(grid, "", "abc", "", "xabcx", "", "", "", "", "", "", "abcabc", "abd"))
			{
				grid.OnFind();
				Assert.Equal(1, finds);
				Press(f, "Find Next", "abc");
				Assert.True(grid.IsCurrentCell(1, 2));
				Press(f, "Find Next");
				Assert.True(grid.IsCurrentCell(2, 1));
				Press(f, "Find Next", "zzz");
				Assert.True(grid.IsCurrentCell(2, 1));

				grid.OnReplace();
				Assert.Equal(1, replaces);
				Press(f, "Replace", "abc", "Q");
				Assert.Equal("xQx", grid.GetValueRowCol(2, 1));
				Assert.True(grid.IsCurrentCell(4, 2));
				Press(f, "Replace All");
				Assert.Equal(",Q,;xQx,,;,,;,QQ,abd", Rows(grid));
				Assert.True(grid.OnUndo());
				Assert.Equal(",abc,;xQx,,;,,;,abcabc,abd", Rows(grid));
				Assert.True(grid.OnUndo());
				Assert.Equal("xabcx", grid.GetValueRowCol(2, 1));
			}
		}

		// Without the feature OnFind raises Find and opens no dialog; Replace leaves a cell that
		// does not match, and Replace All a read-only one.
		[Fact]
		public void FindReplaceRules()
		{
			var plain = new GridControl();
			int finds = 0;
			plain.Find += (s, e) => finds++;
			using (var f = Filled(plain, "abc"))
			{
				plain.OnFind();
				Assert.Equal(1, finds);
				Assert.Empty(f.Form.OwnedForms);
			}
			var grid = WithFindReplace(new GridControl());
			using (var f = Filled(grid, "abc", "no", "abc"))
			{
				grid[1, 1].Style = new Style { ReadOnly = true };
				grid[1, 2].IsCurrent = true;
				grid.OnReplace();
				Press(f, "Replace", "abc", "Q");
				Assert.Equal("abc,no,abc", Rows(grid).Split(';')[0]);
				Assert.True(grid.IsCurrentCell(1, 3));
				Press(f, "Replace All", "abc", "Z");
				Assert.Equal("abc,no,Z", Rows(grid).Split(';')[0]);
			}
		}

		// A double-click on the header of column 2 sorts the rows by its values, numbers as
		// numbers, the other columns moving with their rows; undo brings the old order back.
		// Horizontal sorting orders the columns by a row header's row.
		[Fact]
		public void DoubleClickOnAHeaderSorts()
		{
			var grid = new MessageGrid();
			using (Filled(grid, "a", "10", "x", "b", "9", "y", "c", "", "z", "d", "b", "w"))
			{
				grid.Param.EnableVerticalSorting = true;
				grid.DoubleClick(WM_LBUTTONDOWN, LayoutTests.Drawn(grid)[new Point(2, 0)]);
				Assert.Equal("c,,z;b,9,y;a,10,x;d,b,w", Rows(grid));
				Assert.True(grid.OnUndo());
				Assert.Equal("a,10,x;b,9,y;c,,z;d,b,w", Rows(grid));

				grid.DoubleClick(WM_LBUTTONDOWN, LayoutTests.Drawn(grid)[new Point(0, 4)]);
				Assert.Equal("a,10,x;b,9,y;c,,z;d,b,w", Rows(grid));
				grid.Param.EnableHorizontalSorting = true;
				grid.DoubleClick(WM_LBUTTONDOWN, LayoutTests.Drawn(grid)[new Point(0, 4)]);
				Assert.Equal("10,a,x;9,b,y;,c,z;b,d,w", Rows(grid));
			}
		}
	}
}
