using System;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class LifecycleTests
	{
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
