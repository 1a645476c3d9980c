/*
 * Defines the event-argument classes that carry data between the grid and its event handlers:
 * right-button mouse events, cell editing and validation, and a family of "Store" requests for
 * layout and style changes. Each class only holds values and adds no logic beyond its accessors.
 * Most Store classes derive from StoreEventArgs and share its two flags, CanStore and Stored.
 * Where a class has a constructor, it fills the values the request is about. Where it has none,
 * every field starts at its type's default until the raiser sets it through a property.
 */
namespace Cyrodor.Grid
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    #region class RButtonClickedRowColEventArgs
    /// <summary>
    /// Adds nothing to its base. The constructor hands row, col, flags and point to
    /// ButtonClickedRowColEventArgs unchanged, so only the type itself separates this event from
    /// the other right-button events.
    /// </summary>
    public class RButtonClickedRowColEventArgs : ButtonClickedRowColEventArgs
	{
        public RButtonClickedRowColEventArgs(int row, int col, int flags, Point point):base(row, col, flags, point)
        {
        }
	}
    #endregion
}

namespace Cyrodor.Grid 
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    #region class RButtonDblClkRowColEventArgs
    /// <summary>
    /// Has the same shape as RButtonClickedRowColEventArgs: the constructor passes all four values
    /// to the base unchanged, and only the class type differs.
    /// </summary>
    public class RButtonDblClkRowColEventArgs : ButtonClickedRowColEventArgs
	{
        public RButtonDblClkRowColEventArgs(int row, int col, int flags, Point point):base(row, col, flags, point)
        {
        }
	}
    #endregion
}

namespace Cyrodor.Grid 
{
    using System;
    using System.Drawing;
    using System.ComponentModel;

    #region Class RButtonHitRowColEventArgs
    /// <summary>
    /// Adds three writable integers to the base click data. The constructor does not set them, so
    /// DragRow, DragCol and HitState read 0 until someone assigns them.
    /// </summary>
    public class RButtonHitRowColEventArgs : ButtonClickedRowColEventArgs
    {
        public RButtonHitRowColEventArgs(int row, int col, int flags, System.Drawing.Point point) : base(row, col, flags, point) { }
        public int DragRow
        {
            get { 
                return dragRow_ ; 
            }
            set
            {
                dragRow_ = value;
            }
        }

        public int DragCol
        {
            get { 
                return dragCol_ ; 
            }
            set
            {
                dragCol_ = value;
            }
        }

        public int HitState
        {
            get { 
                return hitState_ ; 
            }
            set
            {
                hitState_ = value;
            }
        }

        /// <summary>
        /// These are plain value fields with no range checks, so any int, negative ones included,
        /// is kept as given.
        /// </summary>
        private int dragRow_, dragCol_;
        private int hitState_;
    }
    #endregion
}

namespace Cyrodor.Grid {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	#region Class StartEditingEventArgs
	/// <summary>
	/// CanStart is never initialised, so it reads false after construction. It reads true only if a
	/// handler or the raiser sets it.
	/// </summary>
	public class StartEditingEventArgs : CellEventArgs
	{
		public StartEditingEventArgs(int row, int col) : base(row, col) { }
        public bool CanStart
		{
			get { 
				return canStart_ ; 
			}
			set
			{
				canStart_ = value;
			}
		}

		bool canStart_;
	}
	#endregion
}

namespace Cyrodor.Grid {
    using System.ComponentModel;
    #region Class ValidateCellEventArgs
    /// <summary>
    /// IsValid is never initialised, so a new instance reports false until a handler sets it to
    /// true.
    /// </summary>
    public class ValidateCellEventArgs : CellEventArgs
    {
        public ValidateCellEventArgs(int row, int col) : base(row, col) { }
        public bool IsValid
        {
            get
            { 
                return isValid_ ; 
            }
            set
            {
                isValid_ = value;
            }
        }

        bool isValid_;
    }
    #endregion
}

namespace Cyrodor.Grid {
    using System;
    using System.ComponentModel;
    #region Class StoreEventArgs
    /// <summary>
    /// Base for the Store classes below and for GetStyleRowColEventArgs. It holds two independent
    /// flags that handlers may read and overwrite during the event.
    /// </summary>
    public class StoreEventArgs : EventArgs 
    {
        /// <summary>
        /// Every subclass shown calls this parameterless constructor, either implicitly or through
        /// its own constructor without a base call. So each one starts with CanStore true and
        /// Stored false, whatever other values it takes.
        /// </summary>
        public StoreEventArgs()
        {
            canStore_ = true;
            stored_ = false;
        }

        public bool CanStore
        {
            get { 
                return canStore_ ; 
            }
            set
            {
                canStore_ = value;
            }
        }

        public bool Stored
        {
            get { 
                return stored_ ; 
            }
            set
            {
                stored_ = value;
            }
        }

        /// <summary>
        /// The fields are protected, so a subclass could change the flags without going through the
        /// properties, but none of the subclasses shown does.
        /// </summary>
        protected bool canStore_, stored_;
    }
    #endregion
    #region Class StoreColWidthEventArgs
    /// <summary>
    /// Has no constructor, so Col and Width start at 0, while CanStore and Stored start at true and
    /// false from the base. The values must be set through the properties, for example with an
    /// object initializer.
    /// </summary>
    public class StoreColWidthEventArgs : StoreEventArgs
    {
        public int Col
        {
            get { 
                return col_ ; 
            }
            set
            {
                col_ = value;
            }
        }
        
        public int Width
        {
            get { 
                return width_ ; 
            }
            set
            {
                width_ = value;
            }
        }

        private int col_, width_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreCopyCellsEventArgs
    /// <summary>
    /// Range starts at the default value of the Range type and Row and Col start at 0. Nothing here
    /// checks that the range and the row and column agree with each other.
    /// </summary>
    public class StoreCopyCellsEventArgs : StoreEventArgs
    {
        public Range Range
        {
            get
            { 
                return range_; 
            }
            set
            {
                range_ = value;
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

        private Range range_;
        private int row_,col_;
    }
    #endregion
}

namespace Cyrodor.Grid {
    using System.Drawing;
    using System.ComponentModel;
    #region Class StoreCurrentCellEventArgs
    /// <summary>
    /// Derives from CellEventArgs, not StoreEventArgs. As a result it has no Stored flag, and its
    /// CanStore starts false, the opposite of the Store classes, until a handler sets it.
    /// </summary>
    public class StoreCurrentCellEventArgs : CellEventArgs
    {
        public StoreCurrentCellEventArgs(int row, int col) : base(row, col) { }
        public bool CanStore
        {
            get {
                return canStore_;
            }
            set {
                canStore_ = value;
            }
        }

        protected bool canStore_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreDefaultColWidthEventArgs
    /// <summary>
    /// The constructor records the width it is given. The setter lets a handler replace that value
    /// before the raiser reads it back.
    /// </summary>
    public class StoreDefaultColWidthEventArgs : StoreEventArgs
    {
        public StoreDefaultColWidthEventArgs(int width) { width_ = width; }
        public int Width
        {
            get 
            { 
                return width_ ; 
            }
            set
            {
                width_ = value;
            }
        }

        int width_;
    }
    #endregion
}


namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreDefaultRowHeightEventArgs
    /// <summary>
    /// The height passed to the constructor is the initial value, and a handler may overwrite it
    /// through Height.
    /// </summary>
    public class StoreDefaultRowHeightEventArgs : StoreEventArgs
    {
        public StoreDefaultRowHeightEventArgs(int height) { height_ = height; }
        public int Height
        {
            get 
            { 
                return height_ ; 
            }
            set
            {
                height_ = value;
            }
        }

        private int height_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreFrozenColsEventArgs
    /// <summary>
    /// Both counts come from the constructor and can be replaced independently. Nothing here
    /// relates FrozenCols to HeaderCols or checks that either one is non-negative.
    /// </summary>
    public class StoreFrozenColsEventArgs : StoreEventArgs
    {
        public StoreFrozenColsEventArgs(int frozenCols, int headerCols) { frozenCols_ = frozenCols; headerCols_ = headerCols; }
        public int FrozenCols
        {
            get 
            { 
                return frozenCols_ ; 
            }
            set
            {
                frozenCols_ = value;
            }
        }
    
        public int HeaderCols
        {
            get 
            { 
                return headerCols_ ; 
            }
            set
            {
                headerCols_ = value;
            }
        }
    
        private int frozenCols_, headerCols_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreFrozenRowsEventArgs
    /// <summary>
    /// Same shape as StoreFrozenColsEventArgs, for rows. FrozenRows and HeaderRows are set together
    /// in the constructor and can each be changed afterwards.
    /// </summary>
    public class StoreFrozenRowsEventArgs : StoreEventArgs
    {
        public StoreFrozenRowsEventArgs(int frozenRows, int headerRows) { frozenRows_ = frozenRows; headerRows_ = headerRows; }
        public int FrozenRows
        {
            get 
            { 
                return frozenRows_ ; 
            }
            set
            {
                frozenRows_ = value;
            }
        }
    
        public int HeaderRows
        {
            get 
            { 
                return headerRows_ ; 
            }
            set
            {
                headerRows_ = value;
            }
        }
    
        private int frozenRows_, headerRows_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreHideColEventArgs
    /// <summary>
    /// Has no constructor, so Col starts at 0 and Hide starts false. A raiser that leaves Hide
    /// unset therefore describes a show request for column 0.
    /// </summary>
    public class StoreHideColEventArgs : StoreEventArgs
    {
        public int Col
        {
            get
            { 
                return col_ ; 
            }
            set
            {
                col_ = value;
            }
        }

        public bool Hide
        {
            get
            { 
                return hide_; 
            }
            set
            {
                hide_ = value;
            }
        }

        private int col_;
        private bool hide_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreHideRowEventArgs
    /// <summary>
    /// Same defaults as StoreHideColEventArgs: Row is 0 and Hide is false until assigned.
    /// </summary>
    public class StoreHideRowEventArgs : StoreEventArgs
    {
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
        
        public bool Hide
        {
            get
            { 
                return hide_; 
            }
            set
            {
                hide_ = value;
            }
        }

        private int row_;
        private bool hide_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreInsertColsEventArgs
    /// <summary>
    /// Processed is a third flag beside the inherited CanStore and Stored. It starts false, as do
    /// Col and Count at 0.
    /// </summary>
    public class StoreInsertColsEventArgs : StoreEventArgs
    {
        public int Col
        {
            get
            { 
                return col_ ; 
            }
            set
            {
                col_ = value;
            }
        }

        public int Count
        {
            get
            { 
                return count_; 
            }
            set
            {
                count_ = value;
            }
        }

        /// <summary>
        /// Processed is independent of Stored, so setting one does not change the other.
        /// </summary>
        public bool Processed
        {
            get
            { 
                return processed_; 
            }
            set
            {
                processed_ = value;
            }
        }

        private int col_, count_;
        private bool processed_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreInsertRowsEventArgs
    /// <summary>
    /// Mirrors StoreInsertColsEventArgs for rows: Row and Count start at 0 and Processed starts
    /// false.
    /// </summary>
    public class StoreInsertRowsEventArgs : StoreEventArgs
    {
        public int Row
        {
            get { 
                return row_ ; 
            }
            set
            {
                row_ = value;
            }
        }

        public int Count
        {
            get { 
                return count_; 
            }
            set
            {
                count_ = value;
            }
        }

        public bool Processed
        {
            get { 
                return processed_; 
            }
            set
            {
                processed_ = value;
            }
        }

        private int row_, count_;
        private bool processed_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreMoveColsEventArgs
    /// <summary>
    /// FromCol, ToCol and DestinationCol all start at 0. No ordering is enforced here, so FromCol
    /// may be greater than ToCol and DestinationCol may fall inside that span.
    /// </summary>
    public class StoreMoveColsEventArgs : StoreEventArgs
    {
        public int FromCol
        {
            get { 
                return fromCol_ ; 
            }
            set
            {
                fromCol_ = value;
            }
        }

        public int ToCol
        {
            get { 
                return toCol_; 
            }
            set
            {
                toCol_ = value;
            }
        }

        public int DestinationCol
        {
            get { 
                return destCol_; 
            }
            set
            {
                destCol_ = value;
            }
        }

        public bool Processed
        {
            get
            { 
                return processed_; 
            }
            set
            {
                processed_ = value;
            }
        }

        private int fromCol_, toCol_, destCol_;
        private bool processed_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreMoveRowsEventArgs
    /// <summary>
    /// Row counterpart of StoreMoveColsEventArgs. Its three indices start at 0, and no relation
    /// between them is checked.
    /// </summary>
    public class StoreMoveRowsEventArgs : StoreEventArgs
    {
        public int FromRow
        {
            get { 
                return fromRow_ ; 
            }
            set
            {
                fromRow_ = value;
            }
        }

        public int ToRow
        {
            get { 
                return toRow_; 
            }
            set
            {
                toRow_ = value;
            }
        }

        public int DestinationRow
        {
            get { 
                return destRow_; 
            }
            set
            {
                destRow_ = value;
            }
        }

        public bool Processed
        {
            get { 
                return processed_; 
            }
            set
            {
                processed_ = value;
            }
        }

        private int fromRow_, toRow_, destRow_;
        private bool processed_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreReadOnlyEventArgs
    /// <summary>
    /// The constructor takes the initial read-only state, and a handler can flip it through
    /// ReadOnly.
    /// </summary>
    public class StoreReadOnlyEventArgs : StoreEventArgs
    {
        public StoreReadOnlyEventArgs(bool readOnly) { readOnly_ = readOnly; }
        public bool ReadOnly
        {
            get
            { 
                return readOnly_; 
            }
            set
            {
                readOnly_ = value;
            }
        }

        private bool readOnly_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreRemoveColsEventArgs
    /// <summary>
    /// FromCol and ToCol start at 0, so a raiser that sets neither describes the single column 0.
    /// Processed starts false.
    /// </summary>
    public class StoreRemoveColsEventArgs : StoreEventArgs
    {
        public int FromCol
        {
            get { 
                return fromCol_ ; 
            }
            set
            {
                fromCol_ = value;
            }
        }

        public int ToCol
        {
            get { 
                return toCol_; 
            }
            set
            {
                toCol_ = value;
            }
        }

        public bool Processed
        {
            get { 
                return processed_; 
            }
            set
            {
                processed_ = value;
            }
        }

        private int fromCol_, toCol_;
        private bool processed_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreRemoveRowsEventArgs
    /// <summary>
    /// Row counterpart of StoreRemoveColsEventArgs, with the same zero defaults and a Processed
    /// flag that starts false.
    /// </summary>
    public class StoreRemoveRowsEventArgs : StoreEventArgs
    {
        public int FromRow
        {
            get { 
                return fromRow_; 
            }
            set
            {
                fromRow_ = value;
            }
        }

        public int ToRow
        {
            get { 
                return toRow_; 
            }
            set
            {
                toRow_ = value;
            }
        }

        public bool Processed
        {
            get { 
                return processed_; 
            }
            set
            {
                processed_ = value;
            }
        }

        private int fromRow_, toRow_;
        private bool processed_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreRowHeightEventArgs
    /// <summary>
    /// No constructor: Row and Height start at 0, and no check keeps Height positive.
    /// </summary>
    public class StoreRowHeightEventArgs : StoreEventArgs
    {
        public int Row
        {
            get { 
                return row_ ; 
            }
            set
            {
                row_ = value;
            }
        }

        public int Height
        {
            get { 
                return height_ ; 
            }
            set
            {
                height_ = value;
            }
        }

        private int row_;

        private int height_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreStyleRowColEventArgs
    /// <summary>
    /// Style starts null, and ModifyType and RetrievalType start at their enum's zero value, until
    /// the raiser assigns them. Apart from the way its member types are written, it matches
    /// GetStyleRowColEventArgs field for field.
    /// </summary>
    public class StoreStyleRowColEventArgs : StoreEventArgs
    {
        public int Row
        {
            get { 
                return row_ ; 
            }
            set
            {
                row_ = value;
            }
        }

        public int Col
        {
            get { 
                return col_ ; 
            }
            set
            {
                col_ = value;
            }
        }

        public Cyrodor.Grid.Style Style
        {
            get { 
                return style_ ; 
            }
            set
            {
                style_ = value;
            }
        }

        public Cyrodor.Grid.CellModifyType ModifyType
        {
            get { 
                return cellModifyType_; 
            }
            set
            {
                cellModifyType_ = value;
            }
        }

        public Cyrodor.Grid.CellValueType RetrievalType
        {
            get { 
                return retrievalType_; 
            }
            set
            {
                retrievalType_ = value;
            }
        }

        private int row_, col_;
        private Cyrodor.Grid.Style style_;
        private Cyrodor.Grid.CellModifyType cellModifyType_;
        private Cyrodor.Grid.CellValueType retrievalType_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class StoreZoomEventArgs
    /// <summary>
    /// Both the zoom value and CreateHint are taken from the constructor, and either can be
    /// replaced by a handler.
    /// </summary>
    public class StoreZoomEventArgs : StoreEventArgs
    {
        public StoreZoomEventArgs(int zoom, bool createHint) { zoom_ = zoom; createHint_ = createHint; }
        public int Zoom
        {
            get 
            { 
                return zoom_ ; 
            }
            set
            {
                zoom_ = value;
            }
        }

        public bool CreateHint
        {
            get 
            { 
                return createHint_ ; 
            }
            set
            {
                createHint_ = value;
            }
        }

        int zoom_;
        bool createHint_;
    }
    #endregion
}

namespace Cyrodor.Grid 
{
    using System.ComponentModel;
    #region Class GetStyleRowColEventArgs
    /// <summary>
    /// Although named for getting a style, it derives from StoreEventArgs, so it also carries
    /// CanStore (initially true) and Stored (initially false). Style starts null until a handler or
    /// the raiser supplies one.
    /// </summary>
    public class GetStyleRowColEventArgs : StoreEventArgs
    {
        public int Row
        {
            get { 
                return row_ ; 
            }
            set
            {
                row_ = value;
            }
        }

        public int Col
        {
            get { 
                return col_ ; 
            }
            set
            {
                col_ = value;
            }
        }

        public Style Style
        {
            get { 
                return style_ ; 
            }
            set
            {
                style_ = value;
            }
        }

        public CellModifyType ModifyType
        {
            get { 
                return cellModifyType_; 
            }
            set
            {
                cellModifyType_ = value;
            }
        }

        public CellValueType RetrievalType
        {
            get { 
                return retrievalType_; 
            }
            set
            {
                retrievalType_ = value;
            }
        }

        private int row_, col_;
        private Style style_;
        private CellModifyType cellModifyType_;
        private CellValueType retrievalType_;
    }

    #endregion

}
