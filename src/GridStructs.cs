using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
    /// <summary>
    /// Keyboard modifiers that are used when working with mouse input
    /// </summary>
	public enum KeyType  
	{ 
		/// <summary> Left mouse button modifier</summary>	
		LButton = 0x0001,	
		/// <summary> Right mouse button modifier</summary>	
		RButton = 0x0002,
		/// <summary> Shift key modifier</summary>	
		Shift   = 0x0004,
		/// <summary> Control key modifier</summary>	
		Control = 0x0008, 
		/// <summary> Middle mouse button modifier</summary>	
		MButton = 0x0010
	}

    /// <summary>
    /// Different types of hit test results
    /// </summary>
	public enum HitTestType 
	{ 
		/// <summary> No Hit test results</summary>	
		NoHit = 0, 
		/// <summary> Vertical line hit test results</summary>	
		VertLine = 1, 
		/// <summary> Horizontal line hit test results</summary>	
		HorzLine = 2,
		/// <summary> Cell hit test results</summary>	
		CellHit = 3,
		/// <summary> Header hit test results</summary>	
		HeaderHit = 4,
		/// <summary> Selection edge hit test results</summary>	
		SelEdgeHit = 5,
		/// <summary> Fill handle hit test results</summary>	
		FillHandleHit = 6,
		/// <summary> Column header vertical line hit test results</summary>	
		HdnColVertLine = 7,
		/// <summary> Row header horizontal line hit test results</summary>
		HdnRowHorzLine = 8
	};

	//=====================================================
    // Grid RowCol Events

	// Left Cell
    /// <summary>
	/// The method that will handle the GetLButtonDblClkRowCol event which occurs when
	/// the left mouse button is double clicked over the desired Cell.
    /// </summary>
	public delegate void LButtonDblClkRowColEventHandler(object sender, LButtonDblClkRowColEventArgs e);

	// Right Cell
	/// <summary>
	/// The method that will handle the GetRButtonDblClkRowCol event which occurs when
	/// the right mouse button is double clicked over the desired Cell.
	/// </summary>
	public delegate void RButtonDblClkRowColEventHandler(object sender, RButtonDblClkRowColEventArgs e);

	// Middle Cell
	/// <summary>
	/// The method that will handle the GetMButtonDblClkRowCol event which occurs when
	/// the middle mouse button is double clicked over the desired Cell.
	/// </summary>
	public delegate void MButtonDblClkRowColEventHandler(object sender, MButtonDblClkRowColEventArgs e);


	// Left Cell Hit
	/// <summary>
	/// The method that will handle the GetLButtonHitRowCol event which occurs when
	/// the left mouse button is clicked over the desired Cell.
	/// </summary>
	public delegate void LButtonHitRowColEventHandler(object sender, LButtonHitRowColEventArgs e);

	// Right Cell Hit
	/// <summary>
	/// The method that will handle the GetRButtonHitRowCol event which occurs when
	/// the right mouse button is clicked over the desired Cell.
	/// </summary>
	public delegate void RButtonHitRowColEventHandler(object sender, RButtonHitRowColEventArgs e);
	
	// Middle Cell Hit
	/// <summary>
	/// The method that will handle the GetMButtonHitRowCol event which occurs when
	/// the middle mouse button is clicked over the desired Cell.
	/// </summary>
	public delegate void MButtonHitRowColEventHandler(object sender, MButtonHitRowColEventArgs e);

	
	// Left Clicked Cell
	/// <summary>
	/// The method that will handle the GetLButtonClickedRowCol event which occurs when
	/// the left mouse button is clicked and released over the desired Cell.
	/// </summary>
	public delegate void LButtonClickedRowColEventHandler(object sender, LButtonClickedRowColEventArgs e);

	// Right Clicked Cell
	/// <summary>
	/// The method that will handle the GetRButtonClickedRowCol event which occurs when
	/// the right mouse button is clicked and released over the desired Cell.
	/// </summary>
	public delegate void RButtonClickedRowColEventHandler(object sender, RButtonClickedRowColEventArgs e);

	// Middle Clicked Cell
	/// <summary>
	/// The method that will handle the GetMButtonClickedRowCol event which occurs when
	/// the middle mouse button is clicked and released over the desired Cell.
	/// </summary>
	public delegate void MButtonClickedRowColEventHandler(object sender, MButtonClickedRowColEventArgs e);
	//=====================================================

	//=====================================================
	// Validate Cell
	/// <summary>
	/// The method that will handle the ValidateCell event which occurs when
	/// the user attempts to leave a Cell.
	/// </summary>
	public delegate void ValidateCellEventHandler(object sender, ValidateCellEventArgs e);
	//=====================================================

	//=====================================================
	// Modify Cell
	/// <summary>
	/// The method that will handle the ModifyCell event which occurs when
	/// the user attempts to stop editing the current cell.
	/// </summary>
	public delegate void ModifyCellEventHandler(object sender, ModifyCellEventArgs e);
	//=====================================================

	//=====================================================
	// Start Editing
	/// <summary>
	/// The method that will handle the StartEditing event which occurs when
	/// editing is started in a cell.
	/// </summary>
	public delegate void StartEditingEventHandler(object sender, StartEditingEventArgs e);
	//=====================================================

	//=====================================================
    // Hit states
	/// <summary>
    /// Hit test states.   InPlaceEdit uses this enum.   Some of these values
	/// are obsolete.
    /// </summary>
    public enum HitState
    {
        /// <summary> Obsolete </summary>
        Hit             = 0x0001, 
        /// <summary> Obsolete </summary>
        Select          = 0x0002,
        /// <summary> Obsolete </summary>
        HitStart        = 0x0004, 
        /// <summary> Obsolete </summary>
        HitMove         = 0x0008,
        /// <summary> Obsolete </summary>
        HitEnd          = 0x0010, 
        /// <summary> Obsolete </summary>
        HitLeave        = 0x0020,
        /// <summary> Obsolete </summary>
        HitInCell       = 0x0040, 
        /// <summary> Obsolete </summary>
        CtrlPressed     = 0x0080,
        /// <summary> Obsolete </summary>
        HitCurrentCell  = 0x0100,
        /// <summary> Obsolete </summary>
        FillDrag        = 0x0200
    }

	//=====================================================
    // Init Current Cell
	/// <summary>
	/// The method that will handle the InitCurrentCell event which occurs when
	/// a new current cell is about to be made.
	/// </summary>
	public delegate void InitCurrentCellEventHandler(object sender, InitCurrentCellEventArgs e);
	//=====================================================

	//=====================================================
    // Refresh Current Cell (Repaint verion of InitCurrentCell)
	/// <summary>
	/// The method that will handle the RefreshCurrentCell event which occurs when
	/// the current cell needs to be refreshed (painted over).
	/// </summary>
	public delegate void RefreshCurrentCellEventHandler(object sender, RefreshCurrentCellEventArgs e);
	//=====================================================

	//=====================================================
    // Reset Current Cell
	/// <summary>
	/// The method that will handle ResetCurrentCell event which occurs when
	/// the current cell should be reset (repainted)
	/// </summary>
	public delegate void ResetCurrentCellEventHandler(object sender, ResetCurrentCellEventArgs e);
	//=====================================================

	//=====================================================
    // Process keys 
	/// <summary>
	/// The method that will handle ProcessKeys event which occurs whenever
	/// a key is pressed.
	/// </summary>
	public delegate void ProcessKeysEventHandler(object sender, ProcessKeysEventArgs e);
	//=====================================================


	//=====================================================
    // Left cell 
	/// <summary>
	/// The method that will handle LeftCell event which occurs when the
	/// grid goes out of focus.
	/// </summary>
	public delegate void LeftCellEventHandler(object sender, LeftCellEventArgs e);
	//=====================================================

	//=====================================================
    // Moved Current Cell
	/// <summary>
	/// The method that will handle MovedCurrentCell event which occurs when
	/// the current cell has been moved.
	/// </summary>
	public delegate void MovedCurrentCellEventHandler(object sender, MovedCurrentCellEventArgs e);
	//=====================================================
	
	//=====================================================
	// Paste
	/// <summary>
	/// The method that will handle Paste event which occurs when
	/// data has been pasted into the grid.
	/// </summary>
	public delegate void PasteEventHandler(object sender, EventArgs e);
	//=====================================================


	//=====================================================
	// Undo/Redo

	/// <summary>
	/// The method that will handle Undo event which occurs when
	/// undo has been called.
	/// </summary>
	public delegate void UndoEventHandler(object sender, EventArgs e);

	/// <summary>
	/// The method that will handle Redo event which occurs when
	/// redo has been called.
	/// </summary>
	public delegate void RedoEventHandler(object sender, EventArgs e);
	//=====================================================


	//=====================================================
    // GridState Events

	/// <summary>
	/// The method that will handle StoreCurrentCell event which occurs when
	/// the current cell has changed.
	/// </summary>
	public delegate void StoreCurrentCellEventHandler(object sender, StoreCurrentCellEventArgs e);

	/// <summary>
	/// The method that will handle StoreRowHeight event which occurs after the
	/// row height has changed.
	/// </summary>
	public delegate void StoreRowHeightEventHandler(object sender, StoreRowHeightEventArgs e);

	/// <summary>
	/// The method that will handle StoreColWidth event which occurs after the
	/// column width has changed.
	/// </summary>
	public delegate void StoreColWidthEventHandler(object sender, StoreColWidthEventArgs e);

	/// <summary>
	/// The method that will handle StoreDefaultRowHeight event which occurs after the
	/// default row height has changed.
	/// </summary>
	public delegate void StoreDefaultRowHeightEventHandler(object sender, StoreDefaultRowHeightEventArgs e);

	/// <summary>
	/// The method that will handle StoreDefaultColWidth event which occurs after the
	/// default column width has changed.
	/// </summary>
	public delegate void StoreDefaultColWidthEventHandler(object sender, StoreDefaultColWidthEventArgs e);

	/// <summary>
	/// The method that will handle StoreZoom event which occurs after the
	/// grid has been zoomed.
	/// </summary>
	public delegate void StoreZoomEventHandler(object sender, StoreZoomEventArgs e);

	/// <summary>
	/// The method that will handle StoreHideRow event which occurs after rows
	/// have become hidden.
	/// </summary>
	public delegate void StoreHideRowEventHandler(object sender, StoreHideRowEventArgs e);
	
	/// <summary>
	/// The method that will handle StoreHideCol event which occurs after columns
	/// have become hidden.
	/// </summary>
	public delegate void StoreHideColEventHandler(object sender, StoreHideColEventArgs e);

	/// <summary>
	/// The method that will handle StoreFrozenRows event which occurs after frozen
	/// rows have changed.
	/// </summary>
	public delegate void StoreFrozenRowsEventHandler(object sender, StoreFrozenRowsEventArgs e);
	
	/// <summary>
	/// The method that will handle StoreFrozenCols event which occurs after frozen
	/// columns have changed.
	/// </summary>
	public delegate void StoreFrozenColsEventHandler(object sender, StoreFrozenColsEventArgs e);

	/// <summary>
	/// The method that will handle StoreRemoveRows event which occurs after
	/// rows have been removed.
	/// </summary>
	public delegate void StoreRemoveRowsEventHandler(object sender, StoreRemoveRowsEventArgs e);

	/// <summary>
	/// The method that will handle StoreRemoveCols event which occurs after
	/// columns have been removed.
	/// </summary>

	public delegate void StoreRemoveColsEventHandler(object sender, StoreRemoveColsEventArgs e);

	/// <summary>
	/// The method that will handle StoreInsertRows event which occurs after
	/// rows have been inserted.
	/// </summary>
	public delegate void StoreInsertRowsEventHandler(object sender, StoreInsertRowsEventArgs e);

	/// <summary>
	/// The method that will handle StoreInsertCols event which occurs after
	/// column have been inserted.
	/// </summary>
	public delegate void StoreInsertColsEventHandler(object sender, StoreInsertColsEventArgs e);

	/// <summary>
	/// The method that will handle StoreMoveRows event which occurs
	/// after rows have been moved.
	/// </summary>
	public delegate void StoreMoveRowsEventHandler(object sender, StoreMoveRowsEventArgs e);

	/// <summary>
	/// The method that will handle StoreMoveCols event which occurs
	/// after columns have been moved.
	/// </summary>
	public delegate void StoreMoveColsEventHandler(object sender, StoreMoveColsEventArgs e);

	/// <summary>
	/// The method that will handle StoreStyleRowCol event which occurs
	/// after a style has change in a given cells.
	/// </summary>
	public delegate void StoreStyleRowColEventHandler(object sender, StoreStyleRowColEventArgs e);

	/// <summary>
	/// The method that will handle StoreReadOnly event which occurs
	/// after a grid has been put in or out of read only mode.
	/// </summary>
	public delegate void StoreReadOnlyEventHandler(object sender, StoreReadOnlyEventArgs e);

	/// <summary>
	/// The method that will handle StoreCopyCells event which occurs
	/// after cells have been copied to a new location.
	/// </summary>
	public delegate void StoreCopyCellsEventHandler(object sender, StoreCopyCellsEventArgs e);

	//=====================================================
	// UserAttributeID   UserAttribute identifiers
	/// <summary>
    /// Identifies the type of user attribute object.  In many cases you don't
    /// need to use this value when creating a GridUserAttributes object.  Use the plural
    /// form of the name you need ie.  GridUserAttributesRowColFloat. 
	/// </summary>
	public enum UserAttributeID
    {
        /// <summary> Numeric Value Accessor </summary>    			
		NUMERICVALUE                            = 51010,

        /// <summary> Valid Min Accessor </summary>    			
		VALID_MIN                               = 51011,

        /// <summary> Valid Max Accessor </summary>            
		VALID_MAX                               = 51012,

        /// <summary> Valid Message Accessor </summary>            
		VALID_MSG                               = 51013,

        /// <summary> Spin Edit Min Boundary </summary>            
		SPINBOUND_MIN                           = 51014,

        /// <summary> Spin Edit Max Boundary </summary>            
		SPINBOUND_MAX                           = 51015,

        /// <summary> Spin Edit Wrap </summary>            
		SPINBOUND_WRAP                          = 51016,    

        /// <summary> ODBC Field Number </summary>            
		ODBCFIELDNO                             = 51018,    

        /// <summary> CheckBox Checked Value </summary>            
		CHECKBOX_CHECKED                        = 51019,    

        /// <summary> CheckBox UnChecked Value </summary>            
		CHECKBOX_UNCHECKED                      = 51020,

        /// <summary> Spin Edit Min and Max Currently </summary>            
		SPINSTART                               = 51021,    

        /// <summary> Toolbar user defined tool tip in GridMessages </summary>            
		NMTTDISPINFOW                           = 51022,
        
        /// <summary> In Place Edit Mask </summary>            
		INPUTMASK                               = 51023,
        
        /// <summary> In Place Edit Prompt </summary>            
		INPUTPROMPT                             = 51024,
        
        /// <summary> Progress Bar Minimum </summary>            
		PROGRESS_MIN                            = 51025,
        
        /// <summary> Progress Bar Maximum </summary>            
		PROGRESS_MAX                            = 51026,
        
        /// <summary> Progress Bar Caption Mask </summary>            
		PROGRESS_CAPTIONMASK                    = 51027,
        
        /// <summary> Table List Key Column </summary>            
		TABLIST_KEYCOL                          = 51028,

        /// <summary> Table List Text Column </summary>            
        TABLIST_TEXTCOL                         = 51029,
        
        /// <summary> Table List Show All Columns </summary>            
		TABLIST_SHOWALLCOLS                     = 51030,
        
        /// <summary> Table List Title Row </summary>            
		TABLIST_TITLEROW                        = 51031,
        
        /// <summary> Table List Column Widths </summary>            
		TABLIST_COLWIDTHS                       = 51032,

        /// <summary> Table List Sort Column </summary>            
      	TABLIST_SORTCOL                         = 51033,
        
        /// <summary> Date/Time Cell No Mask </summary>            
		DATENOEDIT	                            = 51034,

        /// <summary> Date/Time Cell Minimum </summary>            
		DATEMIN                                 = 51035,

        /// <summary> Date/Time Cell Maximum </summary>            
		DATEMAX                                 = 51036,
        
        /// <summary> Date/Time Cell Valid Mode </summary>            
		DATEVALIDMODE                           = 51037,

        /// <summary> Date/Time Cell Format </summary>            
		DATEFORMATTYPE                          = 51038,

        /// <summary> Date/Time Cell Custom Format </summary>            
		CUSTOMFORMAT                            = 51039,
        
        /// <summary> Date/Time Fast Input Dropdown </summary>            
		FASTINPUT                               = 51044,

        /// <summary> Currency Cell Separator </summary>            
		CURSEP                                  = 51045,
        
        /// <summary> Currency Cell Definition </summary>            
		CURRENCYDEF	                            = 51046,
		
        /// <summary> Currency Cell Positive Format </summary>            
		CURPOSFORMAT                            = 51047,
        
        /// <summary> Currency Cell Negative Format </summary>            
		CURNEGFORMAT                            = 51048,
        
        /// <summary> Currency Cell Number of Decimals </summary>            
		CURNUMDECIMALS                          = 51049,
        
        /// <summary> Currency Cell Number of Fractions </summary>            
		CURNUMFRACT                             = 51050,
        
        /// <summary> Currency Cell Calculator Dropdown </summary>            
		CURSHOWCALC                             = 51051,

        /// <summary> Currency Cell Fraction Character </summary>            
		CURMON                                  = 51054,
        
        /// <summary> Table List ChoiceList ID </summary>            
		TABLIST_CHOICELISTID                    = 51055,

        /// <summary> Radio Button Text Alignment </summary>            
		RADIOBUTTON_ALIGN                       = 51057,

        /// <summary> Radio Button Text Alignment </summary>            
		RADIOBUTTONTEXTALIGN                    = 52568,
        
        /// <summary> Button Face Color </summary>            
		BUTTONFACECOLOR                         = 52569,

        /// <summary> Right to Left Layout </summary>            
		RTLREADING                              = 52570,

        /// <summary> ForceStringValueAsNumber </summary>            
		FORCESTRVALUEASNUMBER                   = 52571,
        
        /// <summary> Precision </summary>            
		PRECISION                               = 52572,
        
        /// <summary> DAO - OLE Bitmap </summary>            
		DAOOLEBMP                               = 52794, 

        /// <summary> OLE Viewer ID </summary>            
		OLEVIEWERID                             = 52801, 
        
        /// <summary> Negative Text </summary>            
		NEGATIVE_TEXT                           = 52797, 
		
        /// <summary> Ellipsis Type </summary>            
		ELLIPSISTYPE                            = 52792,
	}
    
    //=====================================================
	// Listbox info
	
    /// <summary>
    /// Used internal by cell type listbox.   In some cases you might be able to
	/// use this value.   If the grid uses CCellTypeListBox as a grid property value
	/// then you can query the grid via the GetListBoxMode and SetListBoxMode functions
	/// to change modes.
    /// </summary>
    public enum ListBoxMode
	{
		/// <summary> No listbox mode </summary>					
		None,
		/// <summary> Single selection </summary>					
		SingleSelection,
		/// <summary> Multiple selection </summary>					
		MultipleSelection
	};

	//=====================================================
	//	Cell merging

	/// <summary>
	/// Cell merging modes
	/// </summary>
	public enum MergeCellsMode
	{
		/// <summary> Cell merging disabled</summary>
		Disable			= 0,
		/// <summary> Delay evaluation</summary>
		DelayEval		= 1,
		/// <summary> Evaluate on display</summary>
		EvalOnDisplay	= 2,
		/// <summary> Horizontal merging only</summary>
		HorizontalOnly	= 4,
		/// <summary> Vertical merging only</summary>
		VerticalOnly	= 8,
		/// <summary> Merge over hidden cells</summary>
		MergeOverHidden	= 16
	}
	
	//=====================================================
	//	For tracking column and row resizing
    
	/// <summary>
	/// Use values to improve the resizing user interface.
	/// </summary>
	public enum RowColTracking
	{
		/// <summary> Turn off tracking.</summary>
		Disable			= (0),
		/// <summary> Turn on guide line for every cell.</summary>
		All				= (1 << 0),
		/// <summary> Only resize the cell you are clicking on.</summary>
		Individual		= (1 << 1),
		/// <summary> Don't render extended pressed state for header.</summary>
		ExHitTest		= (1 << 2),	
		/// <summary> Track edge of header not cells themselves.</summary>
		NotHeader		= (1 << 3),
		/// <summary> Use pressed style of header.</summary>
		NoPressedHeader	= (1 << 4),
		/// <summary> Do not mark inverted guide line.</summary>
		NoMarkTrackLine	= (1 << 5),
		/// <summary> Do not use inverted guide line.</summary>
		NoInvertLine	= (1 << 6),
		/// <summary> User can resize with smooth tracking.</summary>
		SmoothHeader	= (1 << 7),
		/// <summary> User can resize with smooth tracking.</summary>
		SmoothCells		= (1 << 8),
		/// <summary> Default tracking.</summary>
		Default			= (Individual | NoPressedHeader | NoMarkTrackLine | SmoothHeader)
	}

    
	//=====================================================
	// 	CRowCol Constants 

	/// <summary> Special Row/Col values. Used to indicate grid limits.</summary> 
	public enum RowCol
	{
		/// <summary> Invalid value </summary>
		 Invalid = -1,
		/// <summary> Maximum value </summary>
		 MaxRowCol = -2
	};


	//=====================================================
	// Grid Document Methods

	/// <summary>
	/// Redraw flags
	/// </summary>
	public enum RedrawFlags
	{
		/// <summary> No redraw</summary>
		NoRedraw		= 0x0000,
		/// <summary> Invalidate the cell</summary>
		Invalidate 		= 0x0001,
		/// <summary> Invalidate and update the cell</summary>
		UpdateNow		= 0x0002,
		/// <summary> Invalidate the cell smartly</summary>
		Smart			= 0x0004,
		/// <summary> Do not shrink grid size</summary>
		NoShrinkSize	= 0x0008
	}

	//=====================================================
	//	Numeric formats

	/// <summary>
	/// Numeric format constants
	/// </summary>
	public enum NumericFormat
	{ 
		/// <summary> Remove formatting </summary>			
		Default		= 0,  
		/// <summary> Floating point </summary>			
		Float		= 1,
		/// <summary> Fixed point </summary>			
		Fixed		= 2, 
		/// <summary> General </summary>			
		General		= 3,  
		/// <summary> Dollars and Cents format </summary>			
		Dollars		= 4,  
		/// <summary> Comma format </summary>			
		Comma		= 5,
		/// <summary> Hexadecimal format </summary>			
		Hex			= 6,
		/// <summary> Logical, true or false </summary>			
		Logic		= 7,
        /// <summary> Day Month Year </summary>			
		DayMonthYear= 8,
        /// <summary> Day Month </summary>			
		DayMonth	= 9,
		/// <summary> Month Year </summary>			
		MonthYear	= 10,
		/// <summary> Date, no time </summary>			
		Date		= 11,
		/// <summary> Hidden </summary>			
		Hidden		= 12,		
		/// <summary> Date, time </summary>			
		DateTime	= 18,
		/// <summary> Time </summary>			
		Time        = 13,
		/// <summary> International Time </summary>			
		TimeHourMinute= 0x1B,
		/// <summary> International Time </summary>			
		TimeHourMinuteAMPM = 0x19,
		/// <summary> International Time </summary>			
		TimeHourMinuteSecondAMPM = 0x1A,
		/// <summary> Percentage </summary>			
		Percent		= 14,
		/// <summary> Text type (no formatting) </summary>			
		Text		= 15,
		/// <summary> International Date </summary>			
		InternationalDate = 16,
		/// <summary> ISO8061 Date Format (1997-02-05) </summary>			
		ISO8061Date = 17,
		/// <summary> Fixed point within parentheses </summary>			
		FixedParens = 23,
        /// <summary> Fractions format 1/4th 1/8th (not implemented)</summary>			
		Fractions   = 24
	};

	//=====================================================
	// Style enums. Each has a twin of the same name in Cyrodor.Grid.Design with identical member
	// values; GridControl.EnumConvert casts between them.

	/// <summary> Horizontal text alignment constants </summary>
	public enum HorizontalAlignment { Left = 0, Center = 1, Right = 2 }

	/// <summary> Vertical text alignment constants </summary>
	public enum VerticalAlignment { Top = 0, Center = 4, Bottom = 8 }

	/// <summary> Type of a cell value </summary>
	public enum StyleValueType { String = 0, Number = 1, Expression = 2, Error = 3 }

	/// <summary> Ellipsis type constants </summary>
	public enum EllipseType { NoEllipse = 0, DotEllipse = 1, PoundEllipse = 2 }

	/// <summary> 3D frame type constants </summary>
	public enum Draw3dFrameType { Normal = 0, Raised = 1, Inset = 2 }

	/// <summary> MergeCellType constants </summary>
	public enum MergeCellType
	{
		Disabled = 0, HorizontalAndSameStyle = 1, VerticalAndSameStyle = 2, BothDirectionsAndSameStyle = 3,
		HorizontalAndSameValue = 5, VerticalAndSameValue = 6, BothDirectionsAndSameValue = 7
	}

	/// <summary> Cell control types </summary>
	public enum ControlType
	{
		TextBox = 0xCD20, Label = 0xCD21, Button = 0xCD22, RadioButton = 0xCD23, Checkbox = 0xCD24,
		ComboBox = 0xCD25, HotSpotEdit = 0xCD26, SpinEdit = 0xCD27, ScrollEdit = 0xCD29, Header = 0xCD28,
		RichEdit = 0xCD36, MaskEdit = 0xCD37, ListBox = 0xCD2A, ProgressBar = 0xCD38, DropDownList = 0xCD31,
		DropDown = 0xCD30, Password = 0xCD39, ZeroBasedComboBox = 0xCD2D, OneBasedComboBox = 0xCD2E,
		ZeroBasedComboBoxEx = 0xCD34, OneBasedComboBoxEx = 0xCD33, ValidatedComboBox = 0xCD2F,
		TabbedDropDown = 0xCD3B, TabbedDropDownList = 0xCD3C, TabbedComboBox = 0xCD3D,
		CheckListComboBox = 0xCD3E, DateTime = 0xCD3F, DateTimeNoCalendar = 0xCD40, Currency = 0xCD41
	}

	/// <summary> Kind of a Range; the values are the native range codes. </summary>
	public enum RangeType { BlockRange = 0, RowRange = 1, ColRange = 2, TableRange = 3 }

	/// <summary> Brush style of an OGBrush; the values are the native brush style codes. </summary>
	public enum BrushStyle { gxBrushSolid = 0, gxBrushNull = 1, gxBrushHatch = 2 }

	/// <summary> Scroll bar selector for SetScrollBarMode </summary>
	public enum ScrollBarId { HORZ = 0, VERT = 1, BOTH = 3 }

	/// <summary> Scroll bar visibility for SetScrollBarMode </summary>
	public enum ScrollBarVisibility { Normal = 0, Never = 1 }
}
