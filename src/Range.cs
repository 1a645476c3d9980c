namespace Cyrodor.Grid
{
	/// <summary>
	/// A block of cells, whole rows, whole columns or the whole table. Rows and columns are
	/// numbered from 1; row and column 0 are the headers.
	/// </summary>
	public class Range
	{
		protected RangeType rangeType;
		protected int top;
		protected int left;
		protected int bottom;
		protected int right;
		protected bool bValid;

		protected Range()
		{
		}

		private Range(RangeType type, int nTop, int nLeft, int nBottom, int nRight)
		{
			rangeType = type;
			top = nTop;
			left = nLeft;
			bottom = nBottom;
			right = nRight;
			bValid = true;
		}

		/// <summary>One cell.</summary>
		public static Range Cell(int nRow, int nCol)
		{
			return new Range(RangeType.BlockRange, nRow, nCol, nRow, nCol);
		}

		/// <summary>A block of cells from (nTop, nLeft) to (nBottom, nRight).</summary>
		public static Range Cells(int nTop, int nLeft, int nBottom, int nRight)
		{
			return new Range(RangeType.BlockRange, nTop, nLeft, nBottom, nRight);
		}

		/// <summary>Whole rows from nFromRow to nToRow.</summary>
		public static Range Rows(int nFromRow, int nToRow)
		{
			return new Range(RangeType.RowRange, nFromRow, 0, nToRow, 0);
		}

		/// <summary>Whole columns from nFromCol to nToCol.</summary>
		public static Range Cols(int nFromCol, int nToCol)
		{
			return new Range(RangeType.ColRange, 0, nFromCol, 0, nToCol);
		}

		/// <summary>The whole table.</summary>
		public static Range Table()
		{
			return new Range(RangeType.TableRange, 0, 0, 0, 0);
		}

		public RangeType RangeType { get { return rangeType; } }
		public int Top { get { return top; } }
		public int Left { get { return left; } }
		public int Bottom { get { return bottom; } }
		public int Right { get { return right; } }
		public bool IsValid { get { return bValid; } }
	}
}
