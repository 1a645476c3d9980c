/*
 * Defines the argument objects the grid passes with its events. Most cell events derive from
 * CellEventArgs, which holds a settable row and column. Subclasses add settable flags such as
 * CanCancel, CanDelete, IsValid, Handled, Cancel and Refresh, all of which start false, and mouse
 * events add raw flags and a point. Drawing arguments carry a Graphics, a rectangle and the cell's
 * Style, while arguments tied to native drawing or key state hold a CDCPointer or CWndPointer that
 * only code inside the assembly can reach. None of the classes checks the values it stores.
 */
namespace Cyrodor.Grid
{
	using System;
	using System.Drawing;
	
	using System.Drawing.Printing;
	
	//* Convert c++ pointer obj to a type we can pass by value
	//* You don't need this if you use just a copy of say, a device context
	//* or style.
	//*
	//* Always make sure to delete the struct after the underlying
	//* c++ obj is deleted, or to set the object null.
	internal class CDCPointer
	{
		/// <summary>
		/// The handle is only copied in and out and nothing here frees it, so this value goes stale
		/// once the native object is deleted.
		/// </summary>
		private IntPtr cdc_;

		//* Create copy of c++ pointer
		public CDCPointer(IntPtr cdc)
		{
			cdc_ = cdc;
		}

		public IntPtr CDC
		{
			get
			{
				return this.cdc_;
			}
			set
			{
				this.cdc_ = value;
			}
		}
	}

	/// <summary>
	/// Same shape as CDCPointer, but for a window pointer; ProcessKeysEventArgs holds one
	/// internally.
	/// </summary>
	internal class CWndPointer
	{
		private IntPtr cWnd_;

		public CWndPointer(IntPtr cWnd)
		{
			cWnd_ = cWnd;
		}

		public IntPtr CWnd
		{
			get
			{
				return this.cWnd_;
			}
			set
			{
				this.cWnd_ = value;
			}
		}
	}

	/// <summary>
	/// Row and Col are stored as given, with no range check, and stay writable, so a handler can
	/// change them on the object it receives.
	/// </summary>
	public class CellEventArgs: EventArgs 
	{
		public CellEventArgs(int row, int col) 
		{
			m_Row = row;
			m_Col = col;
		}

		public int Row 
		{
			get 
			{
				return m_Row;
			}

			set 
			{
				m_Row = value;
			}
		}

		public int Col 
		{
			get 
			{
				return m_Col;
			}

			set 
			{
				m_Col = value;
			}
		}
	
		/// <summary>
		/// Protected, so derived argument classes can read or set the position without going
		/// through the properties.
		/// </summary>
		protected int m_Row;
		protected int m_Col;
	}

	/// <summary>
	/// The constructor does not set CanCancel, so it reads false until a handler assigns it;
	/// CanDelete in DeleteCellEventArgs behaves the same way.
	/// </summary>
	public class CancelEditingEventArgs: CellEventArgs 
	{
		public CancelEditingEventArgs(int row, int col) : base(row, col)
		{
		}

		public bool CanCancel
		{
			get 
			{
				return canCancel_;
			}
			set 
			{
				canCancel_ = value;
			}
		}

		private bool canCancel_;
	}

	public class DeleteCellEventArgs: CellEventArgs 
	{
		public DeleteCellEventArgs(int row, int col) : base(row, col)
		{
		}

		public bool CanDelete
		{
			get 
			{
				return canDelete_;
			}
			set 
			{
				canDelete_ = value;
			}
		}

		private bool canDelete_;
	}

	/// <summary>
	/// Only assembly code can build one, through the internal constructor. Handlers can reassign
	/// Row, Col and WindowRect but can only read Graphics and Style.
	/// </summary>
	public class DrawGridItemEventArgs: EventArgs 
	{
		public System.Drawing.Graphics Graphics
		{
			get
			{
				// Returns the Graphics passed to the constructor; the cdc_ field here holds that
				// managed Graphics, not a CDCPointer.
				return (cdc_);
			}
		}

		public int Row
		{
			get
			{
				return row_;
			}
			set
			{
				row_ = value;
			}
		} 


		public int Col
		{
			get
			{
				return col_;
			}
			set
			{
				col_ = value;
			}
		}

		public System.Drawing.Rectangle WindowRect 
		{
			get 
			{
				return windowRect_;
			}
			set 
			{
				windowRect_ = value;
			}
		}

		/// <summary>
		/// Returns the Style object passed in, not a copy, so setting its properties changes the
		/// native style it wraps.
		/// </summary>
		public Style Style
		{
			get 
			{
				return style_;
			}
		}

		internal DrawGridItemEventArgs(System.Drawing.Graphics cdc, int row, int col, System.Drawing.Rectangle windowRect, Style style) 
		{
			cdc_ = cdc;
			row_ = row;
			col_ = col;
			windowRect_ = windowRect;
			style_ = style;
		}

		private System.Drawing.Graphics cdc_;
		private int row_;
		private int col_;
		private System.Drawing.Rectangle windowRect_; 
		private Style style_;
	}


	/// <summary>
	/// Adds IsCurrent to the drawing arguments; it is fixed at construction and read-only.
	/// </summary>
	public class DrawCellControlEventArgs: DrawGridItemEventArgs 
	{
		internal DrawCellControlEventArgs(System.Drawing.Graphics cdc, int row, int col, System.Drawing.Rectangle windowRect, Style style, bool isCurrent) : base(cdc, row, col, windowRect, style)
		{
			this.isCurrent = isCurrent;
		}

		public bool IsCurrent
		{
			get
			{
				return this.isCurrent;
			}
		}
		private bool isCurrent;
	}


	/// <summary>
	/// The four bounds are stored as given, with no check that top is at most bottom or that left
	/// is at most right. The device context wrapper is visible only inside the assembly.
	/// </summary>
	public class DrawTopLeftBottomRightEventArgs: EventArgs 
	{	
		private int top_;
		private int left_;
		private int bottom_;
		private int right_;

		public int Top
		{
			get
			{
				return top_;
			}
			set
			{
				top_ = value;
			}
		}

		public int Left
		{
			get
			{
				return left_;
			}
			set
			{
				left_ = value;
			}
		}

		
		public int Bottom
		{
			get
			{
				return bottom_;
			}
			set
			{
				bottom_ = value;
			}
		}

		public int Right 
		{
			get
			{
				return right_;
			}
			set
			{
				right_ = value;
			}
		}

		internal DrawTopLeftBottomRightEventArgs(int top, int left, int bottom, int right, CDCPointer cdc) 
		{
			top_ = top;
			left_ = left;
			bottom_ = bottom;
			right_ = right;
			cdc_ = cdc;
		}

		internal CDCPointer CDC
		{
			get
			{
				return cdc_;
			}
			set
			{
				cdc_ = value;
			}
		}

		private CDCPointer cdc_;
	}


	/// <summary>
	/// The constructor does not set IsValid, so it starts false.
	/// </summary>
	public class EndEditingEventArgs: CellEventArgs 
	{
		public EndEditingEventArgs(int row, int col) : base(row, col)
		{
		}

		public bool IsValid
		{
			get
			{
				return isValid_;
			}
			set
			{
				isValid_ = value;
			}
		}

		private bool isValid_;
	}

	/// <summary>
	/// Its only data is the internal device context wrapper, so handlers outside the assembly get
	/// nothing from it beyond the event itself.
	/// </summary>
	public class GridDrawEventArgs: EventArgs 
	{
		 internal GridDrawEventArgs(CDCPointer cdc) 
		{
			cdc_ = cdc;
		}

		internal CDCPointer CDC
		{
			get
			{
				return cdc_;
			}
			set
			{
				cdc_ = value;
			}
		}

		private CDCPointer cdc_;
	}


	/// <summary>
	/// Adds no members; Cancel and PrintAction come from PrintEventArgs.
	/// </summary>
	public class GridBeginPrintEventArgs: PrintEventArgs 
	{
		public GridBeginPrintEventArgs()
		{
		}
	}

	public class GridEndPrintEventArgs: PrintEventArgs 
	{
		public GridEndPrintEventArgs()
		{
		}
	}

	/// <summary>
	/// Cancel is set to false explicitly, and CurrentPage has no setter, so the page number passed
	/// in stays fixed.
	/// </summary>
	public class GridPrintPageEventArgs: EventArgs 
	{
		public GridPrintPageEventArgs(int newCurrentPage)
		{
			cancel = false;
			currentPage = newCurrentPage;
		}

		public bool Cancel 
		{
			get
			{
				return cancel;
			}
			set
			{
				cancel = value;
			}
		}

		public int CurrentPage
		{
			get
			{
				return currentPage;
			}
		}

		private bool cancel;
		private int currentPage;
	}

	/// <summary>
	/// Base class for the mouse-button arguments. Flags and Point are kept raw, and Handled starts
	/// false. Apart from the hit variants, the L and M subclasses add no data, so a handler tells
	/// the event kind by the argument's type.
	/// </summary>
	public class ButtonClickedRowColEventArgs: CellEventArgs 
	{
		public ButtonClickedRowColEventArgs(int row, int col, int flags, Point point) : base(row, col)
		{
			flags_ = flags;
			point_ = point;
		}

		public int Flags
		{
			get
			{
				return flags_;
			}
			set
			{
				flags_ = value;
			}
		}

		public Point Point
		{
			get
			{
				return point_;
			}
			set
			{
				point_ = value;
			}
		}

		public bool Handled
		{
			get
			{
				return handled_;
			}
			set
			{
				handled_ = value;
			}
		}

		private int flags_;
		private Point point_;
		private bool handled_;

	}


	public class LButtonClickedRowColEventArgs: ButtonClickedRowColEventArgs 
	{
		public LButtonClickedRowColEventArgs(int row, int col, int flags, Point point) : base(row, col, flags, point)
		{
		}
	}

	public class LButtonDblClkRowColEventArgs: ButtonClickedRowColEventArgs 
	{
		public LButtonDblClkRowColEventArgs(int row, int col, int flags, Point point) : base(row, col, flags, point)
		{
		}
	}

	/// <summary>
	/// DragRow, DragCol and HitState are not constructor parameters, so they read 0 until assigned
	/// after construction.
	/// </summary>
	public class LButtonHitRowColEventArgs: ButtonClickedRowColEventArgs 
	{
		public LButtonHitRowColEventArgs(int row, int col, int flags, Point point) : base(row, col, flags, point)
		{
		}

		public int DragRow
		{
			get
			{
				return dragRow_;
			}
			set
			{
				dragRow_ = value;
			}
		}

		public int DragCol
		{
			get
			{
				return dragCol_;
			}
			set
			{
				dragCol_ = value;
			}
		}

		public int HitState
		{
			get
			{
				return hitState_;
			}
			set
			{
				hitState_ = value;
			}
		}

		private int dragRow_;
		private int dragCol_;
		private int hitState_;
	}

	/// <summary>
	/// The constructor does not set NewRow, NewCol or Refresh, so they read 0, 0 and false until
	/// assigned.
	/// </summary>
	public class LeftCellEventArgs: CellEventArgs 
	{
		public LeftCellEventArgs(int row, int col) : base(row, col)
		{
		}

		public int NewRow
		{
			get
			{
				return newRow_;
			}
			set
			{
				newRow_ = value;
			}
		}

		public int NewCol
		{
			get
			{
				return newCol_;
			}
			set
			{
				newCol_ = value;
			}
		}

		public bool Refresh
		{
			get
			{
				return refresh_;
			}
			set
			{
				refresh_ = value;
			}
		}

		private int newRow_;
		private int newCol_;
		private bool refresh_;
	}

	public class MButtonClickedRowColEventArgs: ButtonClickedRowColEventArgs 
	{
		public MButtonClickedRowColEventArgs(int row, int col, int flags, Point point) : base(row, col, flags, point)
		{		
		}
	}

	public class MButtonDblClkRowColEventArgs: ButtonClickedRowColEventArgs 
	{
		public MButtonDblClkRowColEventArgs(int row, int col, int flags, Point point) : base(row, col, flags, point)
		{
		}
	}

	/// <summary>
	/// Repeats the drag and hit members of LButtonHitRowColEventArgs instead of sharing a base
	/// class, so a change to one has to be mirrored in the other.
	/// </summary>
	public class MButtonHitRowColEventArgs: ButtonClickedRowColEventArgs 
	{
		public MButtonHitRowColEventArgs(int row, int col, int flags, Point point) : base(row, col, flags, point)
		{
		}

		public int DragRow
		{
			get
			{
				return dragRow_;
			}
			set
			{
				dragRow_ = value;
			}
		}

		public int DragCol
		{
			get
			{
				return dragCol_;
			}
			set
			{
				dragCol_ = value;
			}
		}

		public int HitState
		{
			get
			{
				return hitState_;
			}
			set
			{
				hitState_ = value;
			}
		}

		private int dragRow_;
		private int dragCol_;
		private int hitState_;
	}


	/// <summary>
	/// Message, Char, RepCount and Flags are kept as raw ints with no translation. Only assembly
	/// code can construct one, and only that code can reach the window wrapper.
	/// </summary>
	public class ProcessKeysEventArgs: EventArgs 
	{
		public int Message
		{
			get
			{
				return nMessage_;
			}
			set 
			{
				nMessage_ = value;
			}
		}

		public int Char
		{
			get
			{
				return nChar_;
			}
			set
			{
				nChar_ = value;
			}
		}

		public int RepCount
		{
			get
			{
				return nRepCount_;
			}
			set
			{
				nRepCount_ = value;
			}
		}

		public int Flags
		{
			get
			{
				return flags_;
			}
			set
			{
				flags_ = value;
			}
		}

		public bool Handled
		{
			get
			{
				return handled_;
			}
			set
			{
				handled_ = value;
			}
		}

		internal ProcessKeysEventArgs(CWndPointer cWnd, int nMessage, int nChar, int nRepCnt, int flags) 
		{
			cWnd_ = cWnd;
			nMessage_ = nMessage;
			nChar_ = nChar;
			nRepCount_ = nRepCnt;
			flags_ = flags;
			handled_ = false;
		}

		internal CWndPointer CWnd
		{
			get
			{
				return cWnd_;
			}
			set
			{
				cWnd_ = value;
			}
		}

		private CWndPointer cWnd_;
		private int nMessage_;
		private int nChar_;
		private int nRepCount_;
		private int flags_;
		private bool handled_;
	}
}
