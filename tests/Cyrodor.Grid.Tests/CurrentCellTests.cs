/*
 * Tests for the current cell, range selection and the clipboard and undo commands. Each test opens
 * a grid in a GridForm and drives it by direct calls or through MessageGrid's mouse and key
 * messages. It then checks the result through GetSelectedRows/GetSelectedCols, GetValueRowCol, or
 * a list that logs event names in order. The drawn-cell map from LayoutTests.Drawn is keyed by
 * Point(column, row), while IsCurrentCell and GetValueRowCol take (row, column). ClipboardAndClear
 * checks the text that its own copy and cut put on the system clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class CurrentCellTests
	{
		// Ranges are selected and deselected, and a kind of selection switched off is refused.
		[Fact]
		public void SelectRanges()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				grid.SelectRange(Range.Cells(1, 1, 3, 2), true);
				Assert.Equal(new[] { 1, 2, 3 }, grid.GetSelectedRows());
				Assert.Equal(new[] { 1, 2 }, grid.GetSelectedCols());
				// The true flag counts only whole rows, so a block of cells gives none here, while
				// Range.Rows(4, 5) below does.
				Assert.Empty(grid.GetSelectedRows(true));
				grid.SelectRange(Range.Cells(1, 1, 3, 2), false);
				// The plain call also counts the current cell's row (rows 6 below), so the
				// two-false form is used where only real selections may count.
				Assert.Empty(grid.GetSelectedRows(false, false));
				grid.SelectRange(Range.Rows(4, 5), true);
				Assert.Equal(new[] { 4, 5 }, grid.GetSelectedRows(true));
				grid.SelectRange(Range.Cell(4, 2), false);
				// Deselecting one cell of the selected rows 4 and 5 leaves both rows in the plain
				// result, but neither is whole any more.
				Assert.Equal(new[] { 4, 5 }, grid.GetSelectedRows());
				Assert.Empty(grid.GetSelectedRows(true));
				grid.SelectRange(Range.Rows(4, 5), false);
				// With row selection switched off, selecting whole rows 2 to 3 does nothing.
				grid.Param.Selections.EnableSelectRow = false;
				grid.SelectRange(Range.Rows(2, 3), true);
				Assert.Empty(grid.GetSelectedRows(false, false));
				grid.CurrentCell = grid[6, 2];
				Assert.Equal(new[] { 6 }, grid.GetSelectedRows());
			}
		}

		// A drag over cells or column headers selects them, Shift+click and Shift+Down extend the
		// selection from the current cell, Ctrl+click adds a range; with SelectShift off Shift+click
		// only moves the current cell.
		[Fact]
		public void SelectWithMouseAndKeys()
		{
			// Win32 mouse message numbers and wParam flags; the wParam 1 passed below is
			// MK_LBUTTON, and WM_LBUTTONDOWN + 1 is WM_LBUTTONUP.
			const int WM_LBUTTONDOWN = 0x0201, WM_MOUSEMOVE = 0x0200, MK_SHIFT = 4, MK_CONTROL = 8;
			var grid = new MessageGrid();
			using (new GridForm(grid))
			{
				var cells = LayoutTests.Drawn(grid);
				// Presses at the centre of the first cell, moves there with the button held and
				// releases over the second, as a drag would.
				Action<int, int, int, int> drag = (c1, r1, c2, r2) =>
				{
					grid.Send(WM_LBUTTONDOWN, 1, MessageGrid.Centre(cells[new Point(c1, r1)]));
					grid.Send(WM_MOUSEMOVE, 1, MessageGrid.Centre(cells[new Point(c2, r2)]));
					grid.Send(WM_LBUTTONDOWN + 1, 0, MessageGrid.Centre(cells[new Point(c2, r2)]));
				};
				drag(2, 2, 3, 4);
				Assert.Equal(new[] { 2, 3, 4 }, grid.GetSelectedRows());
				Assert.Equal(new[] { 2, 3 }, grid.GetSelectedCols());
				// The current cell (2,2) is the anchor: Shift+click at column 3, row 5 extends to
				// row 5, Shift+Down adds row 6, and the current cell does not move.
				grid.Send(WM_LBUTTONDOWN, 1 | MK_SHIFT, MessageGrid.Centre(cells[new Point(3, 5)]));
				grid.Key(Keys.Down, Keys.ShiftKey);
				Assert.Equal(new[] { 2, 3, 4, 5, 6 }, grid.GetSelectedRows());
				Assert.True(grid.IsCurrentCell(2, 2));
				// Ctrl+click adds the cell at column 5, row 8 as its own range, so row 8 and
				// column 5 join without dropping the earlier rows.
				grid.Send(WM_LBUTTONDOWN, 1 | MK_CONTROL, MessageGrid.Centre(cells[new Point(5, 8)]));
				Assert.Equal(new[] { 2, 3, 4, 5, 6, 8 }, grid.GetSelectedRows());
				Assert.Equal(new[] { 2, 3, 5 }, grid.GetSelectedCols());
				// Row 0 is the column header row, so this drag selects columns 2 to 4 as whole
				// columns.
				drag(2, 0, 4, 0);
				Assert.Equal(new[] { 2, 3, 4 }, grid.GetSelectedCols(true));

				grid.Param.Selections.EnableSelectShift = false;
				// Point(1, 9) is column 1, row 9, which is why the current cell is then checked as
				// (9, 1).
				grid.Send(WM_LBUTTONDOWN, 1 | MK_SHIFT, MessageGrid.Centre(cells[new Point(1, 9)]));
				Assert.Empty(grid.GetSelectedRows(false, false));
				Assert.True(grid.IsCurrentCell(9, 1));
			}
		}

		// Moving and editing the current cell raise their events in order, a typed value is
		// stored when the cell is left, and a refusing ValidateCell or a cancel keeps the old value.
		[Fact]
		public void MoveAndEditTheCurrentCell()
		{
			var grid = new MessageGrid();
			var log = new List<string>();
			grid.LeftCell += (s, e) => log.Add("left " + e.Row + "," + e.Col);
			grid.MovedCurrentCell += (s, e) => log.Add("moved " + e.Row + "," + e.Col);
			grid.InitCurrentCell += (s, e) => log.Add("init " + e.Row + "," + e.Col);
			grid.StartEditing += (s, e) => log.Add("start");
			grid.ModifyCell += (s, e) => log.Add("modify");
			// Refusing row 3 lets the second half of the test check a refused store.
			grid.ValidateCell += (s, e) => { log.Add("validate"); e.IsValid = e.Row != 3; };
			grid.EndEditing += (s, e) => log.Add("end");
			grid.CancelEditing += (s, e) => log.Add("cancel");
			grid.CanceledEditing += (s, e) => log.Add("canceled");
			using (new GridForm(grid))
			{
				grid.CurrentCell = grid[2, 2];
				Assert.True(grid.IsCurrentCell(2, 2));
				grid.Type("ab");
				Assert.True(grid.IsActiveCurrentCell());
				Assert.True(grid.MoveCurrentCell(DirectionType.Down));
				Assert.Equal("ab", grid.GetValueRowCol(2, 2));
				Assert.True(grid.IsCurrentCell(3, 2));
				Assert.False(grid.IsActiveCurrentCell());
				// Setting CurrentCell raises moved then init; each typed character raises one
				// modify after start; moving on validates, ends and leaves the old cell before the
				// new one's moved and init.
				Assert.Equal(new[] { "moved 2,2", "init 2,2", "start", "modify", "modify", "validate", "end", "left 2,2", "moved 3,2", "init 3,2" }, log);

				grid.SetValueRange(Range.Cell(3, 2), new Style { Value = "old" });
				grid.Type("x");
				// Both calls fail because ValidateCell refuses row 3, so the cell stays current
				// and keeps "old".
				Assert.False(grid.TransferCurrentCell());
				Assert.False(grid.MoveCurrentCell(DirectionType.Down));
				Assert.True(grid.IsCurrentCell(3, 2));
				Assert.Equal("old", grid.GetValueRowCol(3, 2));
				log.Clear();
				// Escape raises cancel then canceled, ends the edit and leaves the stored value as
				// it was.
				grid.Key(Keys.Escape);
				Assert.Equal(new[] { "cancel", "canceled" }, log);
				Assert.False(grid.IsActiveCurrentCell());
				Assert.Equal("old", grid.GetValueRowCol(3, 2));

				grid.ResetCurrentCell();
				Assert.False(grid.IsCurrentCell());
			}
		}

		// The edit keys copy, paste, cut, undo and redo through the grid's commands and
		// raise their events; Delete clears the selected cells.
		[Fact]
		public void EditKeys()
		{
			var grid = new MessageGrid();
			var log = new List<string>();
			grid.Copy += (s, e) => log.Add("copy");
			grid.Paste += (s, e) => log.Add("paste");
			grid.Cut += (s, e) => log.Add("cut");
			grid.Undo += (s, e) => log.Add("undo");
			grid.Redo += (s, e) => log.Add("redo");
			using (new GridForm(grid))
			{
				grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "a" });
				grid.SetValueRange(Range.Cell(1, 2), new Style { Value = "b" });
				grid.SelectRange(Range.Cells(1, 1, 1, 2), true);
				// The second argument is the modifier key held with the first.
				grid.Key(Keys.C, Keys.ControlKey);
				Assert.Equal("a\tb", Clipboard.GetText());
				grid.SelectRange(Range.Cells(1, 1, 1, 2), false);
				grid.CurrentCell = grid[5, 1];
				grid.Key(Keys.V, Keys.ControlKey);
				Assert.Equal("a,b", grid.GetValueRowCol(5, 1) + "," + grid.GetValueRowCol(5, 2));
				// One Ctrl+Z undoes the whole two-cell paste.
				grid.Key(Keys.Z, Keys.ControlKey);
				Assert.Equal(",", grid.GetValueRowCol(5, 1) + "," + grid.GetValueRowCol(5, 2));
				grid.Key(Keys.Y, Keys.ControlKey);
				Assert.Equal("a,b", grid.GetValueRowCol(5, 1) + "," + grid.GetValueRowCol(5, 2));
				grid.SelectRange(Range.Cells(1, 1, 1, 2), true);
				grid.Key(Keys.X, Keys.ControlKey);
				Assert.Equal(",", grid.GetValueRowCol(1, 1) + "," + grid.GetValueRowCol(1, 2));
				grid.SelectRange(Range.Cells(1, 1, 1, 2), false);
				grid.SelectRange(Range.Cells(5, 1, 5, 2), true);
				// Delete raises none of the logged events, so the log ends with cut.
				grid.Key(Keys.Delete);
				Assert.Equal(",", grid.GetValueRowCol(5, 1) + "," + grid.GetValueRowCol(5, 2));
				Assert.Equal(new[] { "copy", "paste", "undo", "redo", "cut" }, log);
			}
		}

		// Copy puts the selection on the clipboard as tab-separated text, paste writes it at the
		// current cell, cut empties the source, and clear removes values or styles and values.
		[Fact]
		public void ClipboardAndClear()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				// Nothing is selected yet, so there is nothing to copy.
				Assert.False(grid.CanCopy());
				grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "a", TextColor = System.Drawing.Color.Red });
				grid.SetValueRange(Range.Cell(1, 2), new Style { Value = "b" });
				grid.SelectRange(Range.Cells(1, 1, 1, 2), true);
				Assert.True(grid.OnCopy());
				Assert.Equal("a\tb", Clipboard.GetText());
				grid.SelectRange(Range.Cells(1, 1, 1, 2), false);
				grid.CurrentCell = grid[5, 1];
				Assert.True(grid.CanPaste());
				Assert.True(grid.OnPaste());
				Assert.Equal(new[] { "a", "b" }, new[] { grid.GetValueRowCol(5, 1), grid.GetValueRowCol(5, 2) });
				// A read-only cell in the range keeps its value.
				grid.SetValueRange(Range.Cell(6, 2), new Style { Value = "ro", ReadOnly = true });
				grid.CurrentCell = grid[6, 1];
				// The paste writes to (6,1), but the read-only (6,2) keeps "ro", and the clear
				// that follows leaves it too.
				Assert.True(grid.OnPaste());
				grid.SelectRange(Range.Cells(6, 1, 6, 2), true);
				Assert.True(grid.OnClear(false));
				Assert.Equal("ro", grid.GetValueRowCol(6, 2));
				grid.SelectRange(Range.Cells(6, 1, 6, 2), false);
				grid.CurrentCell = grid[5, 2];
				// With no selection, cut works on the current cell alone: (5,2) is emptied and its
				// "b" replaces the clipboard text.
				Assert.True(grid.OnCut());
				Assert.Equal("", grid.GetValueRowCol(5, 2));
				Assert.Equal("b", Clipboard.GetText());

				grid.CurrentCell = grid[1, 1];
				// OnClear(false) empties the value but keeps the red text colour; OnClear(true)
				// then drops the style as well.
				Assert.True(grid.OnClear(false));
				Style kept = CellTests.DrawnStyle(grid, 1, 1);
				Assert.Equal("", kept.Value);
				Assert.Equal(System.Drawing.Color.Red.ToArgb(), kept.TextColor.ToArgb());
				Assert.True(grid.OnClear(true));
				Assert.NotEqual(System.Drawing.Color.Red.ToArgb(), CellTests.DrawnStyle(grid, 1, 1).TextColor.ToArgb());
			}
		}
	}
}
