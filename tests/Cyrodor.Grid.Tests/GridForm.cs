using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cyrodor.Grid.Tests
{
	/// <summary>A grid that takes window messages as a user's mouse and keyboard would send them.</summary>
	public class MessageGrid : GridControl
	{
		public const int WM_KEYDOWN = 0x0100, WM_KEYUP = 0x0101, WM_CHAR = 0x0102;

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

		/// <summary>Presses a key while a modifier key (Keys.ShiftKey, Keys.ControlKey) is held down.</summary>
		public void Key(Keys key, Keys modifier)
		{
			Key(modifier);
			Key(key);
			Send(WM_KEYUP, (int)modifier);
		}

		/// <summary>The lParam of a mouse message at the centre of a rectangle.</summary>
		public static int Centre(System.Drawing.Rectangle rect)
		{
			return (rect.Left + rect.Width / 2) | (rect.Top + rect.Height / 2) << 16;
		}

		/// <summary>Presses and releases a mouse button (msg is its WM_xBUTTONDOWN) at the centre of a rectangle.</summary>
		public void Click(int msg, System.Drawing.Rectangle rect)
		{
			Send(msg, 1, Centre(rect));
			Send(msg + 1, 0, Centre(rect));
		}

		public void DoubleClick(int msg, System.Drawing.Rectangle rect)
		{
			Click(msg, rect);
			Send(msg + 2, 1, Centre(rect));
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
