using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class RangeTests
	{
		// A range handed to the engine and read back keeps its kind and corners: the writer
		// (Module.op_Assign) and the reader (_reversemarshal.Range) share one numbering.
		[Fact]
		public unsafe void RangeKeepsItsKindThroughTheEngine()
		{
			IntPtr p = Marshal.AllocHGlobal(24);
			try
			{
				foreach (Range r in new[] { Range.Cells(2, 3, 4, 5), Range.Rows(2, 4), Range.Cols(3, 5), Range.Table() })
				{
					global::Module.op_Assign((Cyrodor.Grid._marshal.CGXRange*) p, r);
					var back = new Cyrodor.Grid._reversemarshal.Range((CGXRange*) p);
					Assert.Equal(r.RangeType, back.RangeType);
					Assert.Equal(new[] { r.Top, r.Left, r.Bottom, r.Right }, new[] { back.Top, back.Left, back.Bottom, back.Right });
					Assert.True(back.IsValid);
				}
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
		}
	}
}
