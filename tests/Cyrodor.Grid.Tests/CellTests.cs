using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class CellTests
	{
		/// <summary>The style cell (r, c) is drawn with, as the DrawGridItem event hands it out.</summary>
		internal static Style DrawnStyle(GridControl grid, int r, int c)
		{
			Style drawn = null;
			DrawGridItemEventHandler h = (s, e) => { if (e.Row == r && e.Col == c) drawn = (Style)e.Style.Clone(); };
			grid.DrawGridItem += h;
			grid.Refresh();
			grid.DrawGridItem -= h;
			return drawn;
		}

		// Values set through SetValueRange and a cell's Style read back; an expression reads
		// back verbatim and, with the formula engine on, gives its result.
		[Fact]
		public void ValuesAndFormulasReadBack()
		{
			var grid = new GridControl();
			grid.BeginInit();
			grid.Features.EnableFormulaEngine = true;
			grid.EndInit();
			using (new GridForm(grid))
			{
				grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "40" });
				grid[2, 1].Style = new Style { Value = "pear" };
				grid.SetExpressionRowCol(1, 2, "=A1+2");
				Assert.Equal("40", grid.GetValueRowCol(1, 1));
				Assert.Equal("pear", grid.GetValueRowCol(2, 1));
				Assert.Equal("=A1+2", grid.GetExpressionRowCol(1, 2));
				Assert.Equal("42", grid.GetValueRowCol(1, 2));
				Assert.Equal("", grid.GetValueRowCol(3, 3));
			}
		}

		// Without the formula engine an expression is only text; a feature set outside
		// BeginInit/EndInit changes nothing.
		[Fact]
		public void FormulaNeedsTheEngineSwitchedOnDuringInit()
		{
			var grid = new GridControl();
			grid.Features.EnableFormulaEngine = true;
			Assert.False(grid.Features.EnableFormulaEngine);
			using (new GridForm(grid))
			{
				grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "40" });
				grid.SetExpressionRowCol(1, 2, "=A1+2");
				Assert.Equal("=A1+2", grid.GetValueRowCol(1, 2));
			}
		}

		[Fact]
		public void OutOfRangeCellsThrowBeforeReachingTheEngine()
		{
			using (var f = new GridForm())
			{
				Assert.Throws<ArgumentOutOfRangeException>(() => f.Grid.GetValueRowCol(31, 1));
				Assert.Throws<ArgumentOutOfRangeException>(() => f.Grid.GetValueRowCol(1, -1));
				Assert.Throws<ArgumentOutOfRangeException>(() => f.Grid.SetValueRange(Range.Cells(1, 1, 2, 31), new Style { Value = "x" }));
				Assert.Throws<ArgumentOutOfRangeException>(() => f.Grid[0, 40]);
			}
		}

		// A formatted cell is drawn with the attributes it was given; ExcludeStyle removes only
		// those given, ClearValue keeps the style and ClearStyle drops both.
		[Fact]
		public void CellStyleAttributesComeBack()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				var font = new OGFont();
				font.SetBold(true);
				font.SetSize(12);
				var s = new Style
				{
					Value = "x", TextColor = Color.Red, Interior = new OGBrush(Color.Blue), TextFont = font,
					HorzAlign = HorizontalAlignment.Right, Control = ControlType.ComboBox, ChoiceList = "a\nb"
				};
				grid[2, 2].Style = s;
				Style d = DrawnStyle(grid, 2, 2);
				Assert.True(d.IncludeTextColor && d.IncludeInterior && d.IncludeTextFont && d.IncludeHorzAlign && d.IncludeControl && d.IncludeChoiceList);
				Assert.Equal(Color.Red.ToArgb(), d.TextColor.ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), d.Interior.ForeColor.ToArgb());
				Assert.True(d.TextFont.GetGdiPlusFont().Bold);
				Assert.Equal(12, (int)d.TextFont.GetGdiPlusFont().SizeInPoints);
				Assert.Equal(HorizontalAlignment.Right, d.HorzAlign);
				Assert.Equal(ControlType.ComboBox, d.Control);
				Assert.Equal("a\nb", d.ChoiceList);

				grid[2, 2].ExcludeStyle(new Style { TextColor = Color.Red });
				d = DrawnStyle(grid, 2, 2);
				Assert.Equal(SystemColors.WindowText.ToArgb(), d.TextColor.ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), d.Interior.ForeColor.ToArgb());
				Assert.Equal("x", d.Value);

				grid[2, 2].ClearValue();
				d = DrawnStyle(grid, 2, 2);
				Assert.Equal("", d.Value);
				Assert.Equal(Color.Blue.ToArgb(), d.Interior.ForeColor.ToArgb());

				grid[2, 2].ClearStyle();
				d = DrawnStyle(grid, 2, 2);
				Assert.NotEqual(Color.Blue.ToArgb(), d.Interior.ForeColor.ToArgb());
			}
		}

		// The control's BackColor, ForeColor and Font are the standard style: cells without their
		// own interior, colour or font show them; a cell's own attributes win.
		[Fact]
		public void ControlColorsAndFontAreTheStandardStyle()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				grid[1, 1].Style = new Style { Interior = new OGBrush(Color.Yellow) };
				grid.BackColor = Color.Green;
				grid.ForeColor = Color.Navy;
				grid.Font = new Font(FontFamily.GenericSansSerif, 14);
				Style plain = DrawnStyle(grid, 2, 2), own = DrawnStyle(grid, 1, 1);
				Assert.Equal(Color.Green.ToArgb(), plain.Interior.ForeColor.ToArgb());
				Assert.Equal(Color.Navy.ToArgb(), plain.TextColor.ToArgb());
				Assert.Equal(14, (int)Math.Round(plain.TextFont.GetGdiPlusFont().SizeInPoints));
				Assert.Equal(Color.Yellow.ToArgb(), own.Interior.ForeColor.ToArgb());
			}
		}

		// ApplyNewStyle adds only what a cell lacks; OverrideStyle replaces; CopyStyle makes the
		// cell's style equal to the one given.
		[Fact]
		public void StyleCompositionRules()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				grid[1, 1].Style = new Style { Value = "a", TextColor = Color.Red };
				grid[1, 1].ApplyNewStyle(new Style { Value = "b", HorzAlign = HorizontalAlignment.Center });
				Style d = DrawnStyle(grid, 1, 1);
				Assert.Equal("a", d.Value);
				Assert.Equal(HorizontalAlignment.Center, d.HorzAlign);
				grid[1, 1].OverrideStyle(new Style { Value = "c" });
				Assert.Equal("c", grid.GetValueRowCol(1, 1));
				grid[1, 1].CopyStyle(new Style { Value = "d" });
				d = DrawnStyle(grid, 1, 1);
				Assert.Equal("d", d.Value);
				Assert.Equal(SystemColors.WindowText.ToArgb(), d.TextColor.ToArgb());
				Assert.Equal(HorizontalAlignment.Left, d.HorzAlign);
			}
		}

		// A cell's user attributes (tool tip, bounds) go with CopyStyle and ClearStyle, and do not reach
		// the cells drawn after it.
		[Fact]
		public void ClearingDropsUserAttributes()
		{
			using (var f = new GridForm())
			{
				var grid = f.Grid;
				grid[1, 1].Style = new Style { Value = "a", ToolTip = "tip A", ValidMaximum = "10" };
				Assert.Equal("", DrawnStyle(grid, 1, 2).ToolTip);
				grid[1, 1].CopyStyle(new Style { Value = "b" });
				Assert.Equal("", DrawnStyle(grid, 1, 1).ValidMaximum);
				grid[1, 1].Style = new Style { ToolTip = "tip A" };
				grid[1, 1].ClearStyle();
				Assert.Equal("", DrawnStyle(grid, 1, 1).ToolTip);
			}
		}

		// A number shows (here as the tip of a cell too narrow for it) in its style's format with its
		// places; Hidden shows nothing, text that is not a number shows as it is, the value stays.
		[Fact]
		public void NumberFormatsShowInTheText()
		{
			var grid = new MessageGrid();
			grid.BeginInit();
			grid.Features.EnableCellTips = true;
			grid.EndInit();
			using (new GridForm(grid))
			{
				grid.SetColWidth(1, 1, 8, null);
				grid[1, 1].Style = new Style { Value = "1234.5", Format = NumericFormat.Dollars, Places = 2 };
				grid[2, 1].Style = new Style { Value = "pear", Format = NumericFormat.Fixed, Places = 2 };
				grid[3, 1].Style = new Style { Value = "7", Format = NumericFormat.Hidden };
				var cells = LayoutTests.Drawn(grid);
				Func<int, string> tip = r => { grid.Send(0x0200, 0, MessageGrid.Centre(cells[new Point(1, r)])); return ParamTests.Tips(grid).GetToolTip(grid); };
				Assert.Equal(new[] { "$1,234.50", "pear", "" }, new[] { tip(1), tip(2), tip(3) });
				Assert.Equal("1234.5", grid.GetValueRowCol(1, 1));
			}
		}

		// A disabled cell takes no typing.
		[Fact]
		public void DisabledCellTakesNoTyping()
		{
			var grid = new MessageGrid();
			using (new GridForm(grid))
			{
				grid[1, 1].Style = new Style { Value = "a", Enabled = false };
				grid.CurrentCell = grid[1, 1];
				grid.Type("x");
				grid.Key(Keys.Return);
				Assert.Equal("a", grid.GetValueRowCol(1, 1));
			}
		}

		// A click toggles a check box cell between "1" and "0"; the drop-down button of a combo cell
		// offers its choice list, and the line picked becomes the value.
		[Fact]
		public void CheckBoxAndComboCellsWork()
		{
			var grid = new MessageGrid();
			using (new GridForm(grid))
			{
				grid[1, 1].Style = new Style { Control = ControlType.Checkbox };
				grid[2, 1].Style = new Style { Control = ControlType.ComboBox, ChoiceList = "red\ngreen" };
				var cells = LayoutTests.Drawn(grid);
				grid.Click(0x0201, cells[new Point(1, 1)]);
				Assert.Equal("1", grid.GetValueRowCol(1, 1));
				grid.Click(0x0201, cells[new Point(1, 1)]);
				Assert.Equal("0", grid.GetValueRowCol(1, 1));
				Rectangle c = cells[new Point(1, 2)];
				grid.Click(0x0201, new Rectangle(c.Right - 8, c.Top, 2, c.Height));
				ListBox list = grid.Controls.OfType<ListBox>().Single();
				Assert.Equal(new object[] { "red", "green" }, list.Items.Cast<object>());
				list.SelectedIndex = 1;
				Assert.Equal("green", grid.GetValueRowCol(2, 1));
			}
		}

		// A value refused by the cell's bounds shows its ValidateMessage as a tip, and the cell stays in edit.
		[Fact]
		public void RefusedValueShowsValidateMessage()
		{
			var grid = new MessageGrid();
			grid.BeginInit();
			grid.Features.EnableToolTips = true;
			grid.EndInit();
			using (new GridForm(grid))
			{
				string shown = null;
				ToolTip tips = ParamTests.Tips(grid);
				tips.OwnerDraw = true;
				tips.Draw += (s, e) => shown = e.ToolTipText;
				grid[1, 1].Style = new Style { ValidMaximum = "10", ValidateMessage = "1 to 10" };
				grid.CurrentCell = grid[1, 1];
				grid.Type("50");
				grid.Key(Keys.Return);
				Application.DoEvents();
				Assert.Equal("1 to 10", shown);
				Assert.True(grid.IsCurrentCell(1, 1) && grid.IsActiveCurrentCell());
			}
		}

		// A formula that refers to itself shows one error value; a long chain without a loop shows its value.
		[Fact]
		public void SelfReferenceShowsOneError()
		{
			var grid = new GridControl();
			grid.BeginInit();
			grid.Features.EnableFormulaEngine = true;
			grid.EndInit();
			grid.RowCount = 300;
			using (new GridForm(grid))
			{
				grid.SetExpressionRowCol(8, 1, "=A8+1");
				Assert.Equal("#REF", grid.GetValueRowCol(8, 1));
				grid.SetExpressionRowCol(1, 2, "1");
				for (int r = 2; r <= 300; r++)
					grid.SetExpressionRowCol(r, 2, "=B" + (r - 1) + "+1");
				Assert.Equal("300", grid.GetValueRowCol(300, 2));
			}
		}

		// A style carries only the attributes set on it, and a clone is independent of its source.
		[Fact]
		public void IncludeBitsAndCloneIndependence()
		{
			var s = new Style();
			Assert.False(s.IncludeTextColor || s.IncludeValue || s.IncludeInterior || s.IncludeVertAlign || s.IncludeEnabled);
			s.Value = "x";
			s.VertAlign = VerticalAlignment.Bottom;
			s.Enabled = false;
			Assert.True(s.IncludeValue && s.IncludeVertAlign && s.IncludeEnabled);
			Assert.False(s.IncludeControl || s.IncludeTextColor);
			Assert.Equal(VerticalAlignment.Bottom, s.VertAlign);
			Assert.False(s.Enabled);
			var c = (Style)s.Clone();
			c.Value = "y";
			c.Enabled = true;
			Assert.Equal("x", s.Value);
			Assert.False(s.Enabled);
			Assert.Equal("y", c.Value);
			s.Dispose();
			Assert.Equal(VerticalAlignment.Bottom, c.VertAlign);
		}
	}
}
