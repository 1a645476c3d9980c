using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cyrodor.Grid;

namespace GridExample
{
	/// <summary>
	/// The library's example: a form with a grid of a few rows and columns and some values.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			var form = new Form { Text = "Cyrodor.Grid example", Width = 640, Height = 400 };
			var grid = new GridControl { Dock = DockStyle.Fill };
			((ISupportInitialize) grid).BeginInit();
			grid.RowCount = 10;
			grid.ColCount = 5;
			grid.Features.EnableFormulaEngine = true;
			grid.Features.EnableFindReplace = true;
			grid.Param.EnableVerticalSorting = true;
			grid.Features.EnableToolTips = true;
			grid.Features.EnableMouseWheel = true;
			grid.MergeCells = MergeCellsMode.EvalOnDisplay;
			grid.FloatCells = FloatCellsMode.EvalOnDisplay;
			form.Controls.Add(grid);
			// Ctrl+F finds, Ctrl+H replaces and Ctrl+P previews the printed pages; a double-click on a column header sorts by it.
			form.KeyPreview = true;
			form.KeyDown += (s, e) =>
			{
				if (e.Control && e.KeyCode == Keys.F)
					grid.OnFind();
				if (e.Control && e.KeyCode == Keys.H)
					grid.OnReplace();
				if (e.Control && e.KeyCode == Keys.P)
					grid.OnPrintPreview();
			};
			((ISupportInitialize) grid).EndInit();
			// A hierarchical grid under it: its row 1 expanded shows a child grid.
			var tree = new GridControl { Dock = DockStyle.Bottom, Height = 160, HierarchicalGrid = true, RowCount = 3, ColCount = 3 };
			form.Controls.Add(tree);
			form.Shown += (s, e) => tree.ExpandRow(1, true);
			form.Load += (s, e) =>
			{
				string[] fruit = { "Apple", "Banana", "Cherry", "Date", "Elderberry" };
				for (int r = 1; r <= fruit.Length; r++)
				{
					grid.SetValueRange(Range.Cell(r, 1), new Style { Value = fruit[r - 1] });
					grid.SetValueRange(Range.Cell(r, 2), new Style { Value = (r * 1.25).ToString("0.00") });
				}
				grid[6, 1].Style = new Style { Value = "Total", TextColor = Color.White, Interior = new OGBrush(Color.SteelBlue), ToolTip = "The sum of the prices" };
				grid[6, 2].Formula = "=B1+B2+B3+B4+B5";
				for (int r = 1; r <= 3; r++)
					grid.SetValueRange(Range.Cell(r, 3), new Style { Value = "fresh", MergeCell = MergeCellType.VerticalAndSameValue });
				grid.SetValueRange(Range.Cell(7, 1), new Style { Value = "A long note floats into the empty cells on its right" });
				grid.SetValueRange(Range.Cell(7, 5), new Style { Value = "stop" });
				grid.SetValueRange(Range.Cell(8, 2), new Style { Value = "One cell over 3 columns and 2 rows", Interior = new OGBrush(Color.LightYellow) });
				grid.SetCoveredCellsRowCol(8, 2, 9, 4);
				// A TextBox edits the cells of column 4, in the cells' colours; Up and Down leave it.
				int editor = grid.RegisterCellControl(new TextBox { BorderStyle = BorderStyle.None });
				grid.GetCellControl(editor).UseCellStyle = true;
				grid.GetCellControl(editor).ProcessVerticalArrows = true;
				for (int r = 1; r <= 5; r++)
					grid.SetValueRange(Range.Cell(r, 4), new Style { Value = "note " + r, Control = (ControlType)editor, Interior = new OGBrush(Color.Honeydew) });
				grid.CurrentCell = grid[2, 4];
			};
			Application.Run(form);
		}
	}
}
