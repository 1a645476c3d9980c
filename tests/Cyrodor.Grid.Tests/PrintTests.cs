using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class PrintTests
	{
		/// <summary>The print and preview events of the grid, in order, and between them each cell drawn on a page.</summary>
		static List<string> Record(GridControl grid)
		{
			var log = new List<string>();
			bool job = false;
			grid.PrintPreview += (s, e) => log.Add("PrintPreview");
			grid.GridBeginPrintPreview += (s, e) => { log.Add("BeginPrintPreview"); job = true; };
			grid.GridPrintPreviewPage += (s, e) => log.Add("PrintPreviewPage " + e.CurrentPage);
			grid.GridEndPrintPreview += (s, e) => { log.Add("EndPrintPreview"); job = false; };
			grid.Print += (s, e) => log.Add("Print");
			grid.GridBeginPrint += (s, e) => { log.Add("BeginPrint"); job = true; };
			grid.GridPrintPage += (s, e) => log.Add("PrintPage " + e.CurrentPage);
			grid.GridEndPrint += (s, e) => { log.Add("EndPrint"); job = false; };
			grid.DrawGridItem += (s, e) => { if (job) log.Add("cell " + e.Row + " " + e.Col + " " + e.WindowRect); };
			return log;
		}

		static string[] Events(List<string> log)
		{
			return log.Where(s => !s.StartsWith("cell")).ToArray();
		}

		/// <summary>Runs a command that shows a modal dialog and, as the user would, acts on the dialog once act says it has.</summary>
		static T Modal<T>(Func<T> command, Func<Form, bool> act)
		{
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms)
						if (f.Modal && act(f))
						{
							timer.Stop();
							break;
						}
				};
				timer.Start();
				return command();
			}
		}

		/// <summary>Shows the grid's print preview and closes it once the preview is made.</summary>
		static void Preview(GridControl grid, List<string> log, bool landscape = false)
		{
			Modal(() => grid.OnPrintPreview(landscape), f =>
			{
				if (!log.Contains("EndPrintPreview"))
					return false;
				f.Close();
				return true;
			});
		}

		static string[] PreviewEvents(int pages)
		{
			return new[] { "PrintPreview", "BeginPrintPreview" }.Concat(Enumerable.Range(1, pages).Select(i => "PrintPreviewPage " + i)).Concat(new[] { "EndPrintPreview" }).ToArray();
		}

		// A preview of 200 rows makes as many pages as the rows that fit below the header of
		// a page give, in portrait and, with fewer rows a page, in landscape.
		[Fact]
		public void PreviewMakesAPageForEachPageOfRows()
		{
			using (var f = new GridForm(null, g => { g.RowCount = 200; g.ColCount = 3; }))
			{
				var log = Record(f.Grid);
				PageSettings page = new PrintDocument().DefaultPageSettings;
				int portrait = (page.PaperSize.Height - page.Margins.Top - page.Margins.Bottom) / 15 - 1;
				int landscape = (page.PaperSize.Width - page.Margins.Top - page.Margins.Bottom) / 15 - 1;
				Preview(f.Grid, log);
				Assert.Equal(PreviewEvents((200 + portrait - 1) / portrait), Events(log));
				var first = log.TakeWhile(s => s != "PrintPreviewPage 1").ToList();
				Assert.Contains(first, s => s.StartsWith("cell " + portrait + " 1 "));
				Assert.DoesNotContain(first, s => s.StartsWith("cell " + (portrait + 1) + " 1 "));
				log.Clear();
				Preview(f.Grid, log, true);
				Assert.Equal(PreviewEvents((200 + landscape - 1) / landscape), Events(log));
			}
		}

		// A page handler that sets Cancel ends the preview after its page.
		[Fact]
		public void CancelEndsThePreview()
		{
			using (var f = new GridForm(null, g => { g.RowCount = 200; g.ColCount = 3; }))
			{
				var log = Record(f.Grid);
				f.Grid.GridPrintPreviewPage += (s, e) => e.Cancel = e.CurrentPage == 2;
				Preview(f.Grid, log);
				Assert.Equal(PreviewEvents(2), Events(log));
			}
		}

		static Bitmap FirstPage(GridControl grid, bool bGridLines)
		{
			grid.SetGridRect(bGridLines);
			var doc = new GridPreviewPrintDocument(grid);
			var controller = new PreviewPrintController();
			doc.PrintController = controller;
			doc.Print();
			return new Bitmap(controller.GetPreviewPageInfo()[0].Image);
		}

		// A page shows the cell values as painting draws them, and grid lines only after SetGridRect(true).
		[Fact]
		public void PagesShowValuesAndGridLinesOnRequest()
		{
			using (var f = new GridForm())
			{
				f.Grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "WWWW", TextColor = Color.Red });
				Rectangle cell = Rectangle.Empty;
				f.Grid.DrawGridItem += (s, e) => { if (e.Row == 1 && e.Col == 1) cell = e.WindowRect; };
				Bitmap lined = FirstPage(f.Grid, true), plain = FirstPage(f.Grid, false);
				bool red = false;
				for (int x = cell.Left; x < cell.Right; x++)
					for (int y = cell.Top; y < cell.Bottom; y++)
					{
						Color c = plain.GetPixel(x, y);
						red |= c.R > 200 && c.G < 100 && c.B < 100;
					}
				Assert.True(red);
				var edge = new Point(cell.Right - 1, cell.Top + cell.Height / 2);
				Assert.Equal(Color.Silver.ToArgb(), lined.GetPixel(edge.X, edge.Y).ToArgb());
				Assert.NotEqual(Color.Silver.ToArgb(), plain.GetPixel(edge.X, edge.Y).ToArgb());
			}
		}

		// Printing through the print dialog raises Print, GridBeginPrint, GridPrintPage for each
		// page and GridEndPrint, and draws the pages of the preview; a cancelled dialog prints nothing.
		[Fact]
		public void PrintThroughTheDialog()
		{
			using (var f = new GridForm(null, g => g.RowCount = 100))
			{
				var log = Record(f.Grid);
				Preview(f.Grid, log);
				var preview = log.Select(s => s.Replace("Preview", "")).ToList();
				log.Clear();
				Assert.True(Modal(() => f.Grid.OnPrint(), d => { d.AcceptButton.PerformClick(); return true; }));
				Assert.Equal(preview, log);
				log.Clear();
				Assert.False(Modal(() => f.Grid.OnPrint(), d => { d.CancelButton.PerformClick(); return true; }));
				Assert.Equal(new[] { "Print" }, log);
			}
		}
	}
}
