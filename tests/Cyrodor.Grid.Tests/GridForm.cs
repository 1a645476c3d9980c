using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cyrodor.Grid.Tests
{
	/// <summary>A grid that takes window messages as a user's mouse and keyboard would send them.</summary>
	public class MessageGrid : GridControl
	{
		public const int WM_KEYDOWN = 0x0100, WM_CHAR = 0x0102;

		public void Send(int msg, int wParam, int lParam = 0)
		{
			Message m = Message.Create(Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
			WndProc(ref m);
		}

		public void Type(string text)
		{
			foreach (char ch in text)
				Send(WM_CHAR, ch);
		}

		public void Key(Keys key)
		{
			Send(WM_KEYDOWN, (int)key);
		}
	}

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
