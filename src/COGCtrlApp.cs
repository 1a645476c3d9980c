using System.Runtime.InteropServices;

/// <summary>
/// The application object of the grid library (a CWinApp); Module's InitAppInstance and
/// TermAppInstance set the process up and down through it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct COGCtrlApp
{
}
