using System;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class LifecycleTests
	{
		// A grid put on a form starts with its defaults, keeps what was set before it showed,
		// tells once that it is ready, and paints through its GridDraw event.
		[Fact]
		public void GridStartsOnAFormAndPaints()
		{
			int initialized = 0, drawn = 0;
			var grid = new GridControl();
			grid.GridInitialized += (s, e) => initialized++;
			grid.GridDraw += (s, e) => drawn++;
			using (var f = new GridForm(grid, g => g.ColCount = 5))
			{
				Assert.Equal(30, grid.RowCount);
				Assert.Equal(5, grid.ColCount);
				Assert.Equal(70, grid.DefaultColWidth);
				Assert.Equal(15, grid.DefaultRowHeight);
				Assert.Equal(1, initialized);
				drawn = 0;
				grid.Refresh();
				Assert.Equal(1, drawn);
			}
		}

		// A disposed grid has freed its native side; its methods refuse to reach it.
		[Fact]
		public void DisposedGridThrowsObjectDisposed()
		{
			var grid = new GridControl();
			grid.Dispose();
			Assert.Throws<ObjectDisposedException>(() => grid.GetValueRowCol(1, 1));
			grid.Dispose();
		}
	}
}
