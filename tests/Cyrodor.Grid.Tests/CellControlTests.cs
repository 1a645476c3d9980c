using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	/// <summary>A text box that takes keys as a user's keyboard would send them, through the message loop's preprocessing.</summary>
	internal class KeyBox : TextBox
	{
		public void Key(Keys key, char ch = '\0')
		{
			Message m = Message.Create(Handle, MessageGrid.WM_KEYDOWN, (IntPtr)key, IntPtr.Zero);
			if (PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
				WndProc(ref m);
			if (ch == '\0')
				return;
			m = Message.Create(Handle, MessageGrid.WM_CHAR, (IntPtr)ch, IntPtr.Zero);
			WndProc(ref m);
		}
	}

	public class CellControlTests
	{
		/// <summary>Shows a grid with a KeyBox registered as the control of (2,2) holding "old" and (3,2) holding "b", rows that fit it, and (2,2) current.</summary>
		private static GridForm Show(KeyBox box, out CellControl cc)
		{
			var f = new GridForm(new MessageGrid());
			int id = f.Grid.RegisterCellControl(box);
			f.Grid.SetRowHeight(2, 3, 24, null);
			f.Grid.SetValueRange(Range.Cell(2, 2), new Style { Value = "old", Control = (ControlType)id });
			f.Grid.SetValueRange(Range.Cell(3, 2), new Style { Value = "b", Control = (ControlType)id });
			cc = f.Grid.GetCellControl(id);
			f.Grid.CurrentCell = f.Grid[2, 2];
			f.Grid.Refresh();
			return f;
		}

		// A registered TextBox edits a cell: it shows over the current cell with its value,
		// typing raises ModifyCell, and leaving stores its text and hides it.
		[Fact]
		public void TextBoxEditsTheCurrentCell()
		{
			var box = new KeyBox();
			CellControl cc;
			using (var f = Show(box, out cc))
			{
				var grid = f.Grid;
				var log = new List<string>();
				cc.ModifyCell += (s, e) => log.Add("modify " + e.Row + "," + e.Col);
				cc.ValidateCell += (s, e) => log.Add("validate");
				cc.EndEditing += (s, e) => log.Add("end");
				cc.LeftCell += (s, e) => log.Add("left " + e.NewRow + "," + e.NewCol);
				Assert.Same(cc, grid.GetCellControl(60000));
				Assert.True(box.Visible);
				Assert.Equal("old", box.Text);
				var cell = LayoutTests.Drawn(grid)[new Point(2, 2)];
				Assert.True(cell.Contains(box.Bounds) && cell.Location == box.Location);

				box.Key(Keys.X, 'x');
				string typed = box.Text;
				Assert.NotEqual("old", typed);
				Assert.True(grid.MoveCurrentCell(DirectionType.Right));
				Assert.Equal(new[] { "modify 2,2", "validate", "end", "left 2,3" }, log);
				Assert.Equal(typed, grid.GetValueRowCol(2, 2));
				Assert.False(box.Visible);
			}
		}

		// With UseCellStyle the control takes the cell's font and colours; a cell that is not
		// current draws through DrawCellControl with its value.
		[Fact]
		public void CellStyleAndInactiveCells()
		{
			var box = new KeyBox();
			CellControl cc;
			using (var f = Show(box, out cc))
			{
				var font = new OGFont();
				font.SetBold(true);
				f.Grid.SetValueRange(Range.Cell(2, 2), new Style { TextColor = Color.Red, Interior = new OGBrush(Color.Yellow), TextFont = font });
				var drawn = new List<string>();
				cc.DrawCellControl += (s, e) => drawn.Add(e.Row + "," + e.Col + " " + e.Style.Value + " " + e.IsCurrent);
				f.Grid.Refresh();
				Assert.NotEqual(Color.Red.ToArgb(), box.ForeColor.ToArgb());
				cc.UseCellStyle = true;
				f.Grid.Refresh();
				Assert.Equal(Color.Red.ToArgb(), box.ForeColor.ToArgb());
				Assert.Equal(Color.Yellow.ToArgb(), box.BackColor.ToArgb());
				Assert.True(box.Font.Bold);
				Assert.Contains("3,2 b False", drawn);
				Assert.Contains("2,2 old True", drawn);
			}
		}

		// Escape cancels the edit and the control gets the old value back; a refusing ValidateCell
		// or StoreCurrentCell keeps the cell current and its value.
		[Fact]
		public void CancelAndRefusals()
		{
			var box = new KeyBox();
			CellControl cc;
			using (var f = Show(box, out cc))
			{
				var grid = f.Grid;
				var log = new List<string>();
				cc.CancelEditing += (s, e) => log.Add("cancel");
				cc.CanceledEditing += (s, e) => log.Add("canceled");
				box.Key(Keys.X, 'x');
				box.Key(Keys.Escape);
				Assert.Equal(new[] { "cancel", "canceled" }, log);
				Assert.Equal("old", box.Text);
				Assert.False(grid.IsActiveCurrentCell());

				bool valid = false, store = true;
				cc.ValidateCell += (s, e) => e.IsValid = valid;
				cc.StoreCurrentCell += (s, e) => e.CanStore = store;
				box.Key(Keys.X, 'x');
				Assert.False(grid.MoveCurrentCell(DirectionType.Down));
				valid = true;
				store = false;
				Assert.False(grid.MoveCurrentCell(DirectionType.Down));
				Assert.True(grid.IsCurrentCell(2, 2));
				Assert.Equal("old", grid.GetValueRowCol(2, 2));
			}
		}

		// The control hides while its cell is scrolled out, and the grid takes the keys; scrolled back, it shows again.
		[Fact]
		public void ControlHidesWhileScrolledOut()
		{
			var box = new KeyBox();
			CellControl cc;
			using (var f = Show(box, out cc))
			{
				var grid = (MessageGrid)f.Grid;
				box.Focus();
				grid.Send(0x0115, 1);
				grid.Send(0x0115, 1);
				grid.Refresh();
				Assert.False(box.Visible);
				Assert.True(grid.Focused);
				grid.Send(0x0115, 0);
				grid.Send(0x0115, 0);
				grid.Refresh();
				Assert.True(box.Visible);
			}
		}

		// After the control hides, the grid has the focus; a key that still reaches the hidden
		// control does not edit the new plain cell.
		[Fact]
		public void KeysAfterTheControlHides()
		{
			var box = new KeyBox();
			var grid = new MessageGrid();
			using (new GridForm(grid))
			{
				int id = grid.RegisterCellControl(box);
				grid.GetCellControl(id).ProcessVerticalArrows = true;
				grid.SetValueRange(Range.Cell(2, 2), new Style { Value = "one", Control = (ControlType)id });
				grid.SetValueRange(Range.Cell(3, 2), new Style { Value = "two" });
				grid.Click(0x0201, LayoutTests.Drawn(grid)[new Point(2, 2)]);
				grid.Refresh();
				box.Key(Keys.Down);
				Assert.True(grid.Focused);
				box.Key(Keys.Z, 'z');
				grid.Key(Keys.Down);
				Assert.Equal("two", grid.GetValueRowCol(3, 2));
			}
		}

		// Tab in the control stores its text and moves the current cell on, as in a plain cell.
		[Fact]
		public void TabLeavesTheControl()
		{
			var box = new KeyBox();
			CellControl cc;
			using (var f = Show(box, out cc))
			{
				box.Key(Keys.T, 't');
				string typed = box.Text;
				box.Key(Keys.Tab);
				Assert.True(f.Grid.IsCurrentCell(2, 3));
				Assert.Equal(typed, f.Grid.GetValueRowCol(2, 2));
			}
		}

		// Down reaches the control unless ProcessVerticalArrows hands it to the grid, which then
		// moves the current cell.
		[Fact]
		public void ProcessVerticalArrows()
		{
			var box = new KeyBox();
			CellControl cc;
			using (var f = Show(box, out cc))
			{
				box.Key(Keys.Down);
				Assert.True(f.Grid.IsCurrentCell(2, 2));
				cc.ProcessVerticalArrows = true;
				box.Key(Keys.Down);
				Assert.True(f.Grid.IsCurrentCell(3, 2));
			}
		}
	}
}
