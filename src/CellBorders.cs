namespace Cyrodor.Grid
{
	/// <summary>
	/// The borders of a cell.
	/// </summary>
	public class CellBorders
	{
	}
}
