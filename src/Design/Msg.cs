namespace Cyrodor.Grid.Design
{
	/// <summary>
	/// The window messages the designer traps.
	/// </summary>
	internal enum Msg
	{
		WM_SETFOCUS = 0x0007,
		WM_KILLFOCUS = 0x0008,
		WM_LBUTTONDOWN = 0x0201,
		WM_LBUTTONUP = 0x0202
	}
}
