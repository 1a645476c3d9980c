namespace Cyrodor.GridUtils
{
	/// <summary>
	/// Marks the assembly whose resources hold the toolbox bitmap of the GridControl.
	/// </summary>
	internal class OGUtilities
	{
	}
}
