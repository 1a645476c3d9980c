using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cyrodor.Grid.Tests
{
	/// <summary>Shows a grid on a form, as a program would, for the time of a test.</summary>
	internal sealed class GridForm : IDisposable
	{
		public readonly Form Form = new Form { Width = 640, Height = 480 };
		public readonly GridControl Grid;

		public GridForm(GridControl grid = null, Action<GridControl> beforeShow = null)
		{
			Grid = grid ?? new GridControl();
			Grid.Dock = DockStyle.Fill;
			Form.Controls.Add(Grid);
			if (beforeShow != null)
				beforeShow(Grid);
			Form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			Form.Close();
			Form.Dispose();
			Application.DoEvents();
		}
	}
}
