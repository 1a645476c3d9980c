using System;
using System.Windows.Forms;
using System.Reflection;		// For Assembly

namespace Cyrodor.Grid.Design
{
    /// <summary>
    /// Horizontal text alignment constants
    /// </summary> 
    public enum HorizontalAlignment
    {
		/// <summary> Alignment Left</summary>
		Left     = 0x0000,
		/// <summary> Alignment Center</summary>
		Center   = 0x0001,
		/// <summary> Alignment Right</summary>
		Right    = 0x0002
	}
    
    /// <summary>
    /// Vertical text alignment constants
    /// </summary> 
    public enum VerticalAlignment
    {
		/// <summary> Alignment Top</summary>
		Top      = 0x0000,
		/// <summary> Alignment Center</summary>
		Center   = 0x0004,
		/// <summary> Alignment Bottom</summary>
		Bottom   = 0x0008
	}

	/// <summary>
	/// Internal use only
	/// </summary>	
    public enum StyleValueType
    {
	    /// <summary> String type</summary>
		typeString = 0,
	    /// <summary> Numeric type</summary>
		typeNumeric,
	    /// <summary> Expression type</summary>
		typeExpression,
	    /// <summary> Error type</summary>
		typeError
	}
    
	/// <summary>
	/// CCellTypeEllipsis ellipsis type constants
	/// </summary> 
    public enum EllipseType
    {
		/// <summary> No ellipsis</summary>			
		NoEllipse           = 0,
        /// <summary> Dot ellipsis</summary>			
		DotEllipse          = 1,
	    /// <summary> Pound sign ellipsis</summary>			
		PoundEllipse        = 2
	}

    /// <summary>
	/// CCellTypeStaticFrame.drawframe3d type constants
	/// </summary> 
    public enum Draw3dFrameType
    {
		/// <summary> Normal frame</summary>			
		Normal              = 0,
        /// <summary> Raised frame</summary>			
		Raised              = 1,
	    /// <summary> Inset frame</summary>			
		Inset               = 2
	}

	/// <summary>
	/// MergeCellType constants
	/// </summary> 
    public enum MergeCellType
    {
		/// <summary> Cell merging disabled</summary>			
		Disabled                         = 0,
        /// <summary> Horizontal and same cell style </summary>			
		HorizontalAndSameStyle           = 1,
	    /// <summary> Vertical and same cell style</summary>			
		VerticalAndSameStyle             = 2,
        /// <summary> Both direction and same cell style</summary>			
		BothDirectionsAndSameStyle       = 3,
        /// <summary> Horizontal and same cell value</summary>			
		HorizontalAndSameValue           = 5,
	    /// <summary> Vertical and same cell value</summary>			
		VerticalAndSameValue             = 6,
        /// <summary> Both directions and same cell value</summary>			
		BothDirectionsAndSameValue       = 7
	}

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
		/// <summary> Fractions format 1/4th 1/8th </summary>			
		Fractions   = 24
	}

	/// <summary>
	/// ControlType constants
	/// </summary> 
    public enum ControlType
    {
		/// <summary> Text cell type</summary>			
		TextBox                 = 0xCD20,
        /// <summary> Label cell type - No data entry allowed</summary>			
		Label                   = (TextBox + 1),
	    /// <summary> Button cell type</summary>			
		Button                  = (Label + 1),
        /// <summary> Radio button cell type</summary>			
		RadioButton             = (Button + 1),
	    /// <summary> Checkbox cell type</summary>			
		Checkbox                = (RadioButton + 1),
        /// <summary> ComboBox cell type</summary>			
		ComboBox                = (Checkbox + 1),
	    /// <summary> Hot spot edit cell type</summary>			
		HotSpotEdit             = (ComboBox + 1),
        /// <summary> Spin edit cell type</summary>			
		SpinEdit                = (HotSpotEdit + 1),
	    /// <summary> Scroll edit cell type</summary>			
		ScrollEdit              = 0xCD29,
        /// <summary> Header cell type</summary>			
		Header                  = 0xCD28,
	    /// <summary> Rich edit cell type</summary>			
		RichEdit                = 0xCD36,
        /// <summary> Masked edit cell type</summary>			
		MaskEdit                = 0xCD37,
		/// <summary> ListBox cell type </summary>
		ListBox                 = 0xCD2A,
		/// <summary> ProgressBar cell type </summary>
		ProgressBar             = 0xCD38,
		/// <summary> Dropdown list cell type </summary>
		DropDownList            = 0xCD31,
		/// <summary> Dropdown cell type </summary>
		DropDown                = 0xCD30,
		/// <summary> Password cell type </summary>
		Password                = 0xCD39,
		/// <summary> Zero based .NET combobox cell type </summary> 
		ZeroBasedComboBox       = 0xCD2D,
		/// <summary> One based .NET combobox cell type </summary> 
		OneBasedComboBox        = 0xCD2E,
		/// <summary> Zero based .NET combobox ex cell type </summary> 
		ZeroBasedComboBoxEx     = 0xCD34,
		/// <summary> One based .NET combobox ex cell type </summary> 
		OneBasedComboBoxEx      = 0xCD33,
		/// <summary> Validated combobox cell type </summary> 
		ValidatedComboBox       = 0xCD2F,
		/// <summary> Tabbed dropdown cell type </summary> 
		TabbedDropDown          = 0xCD3B,
		/// <summary> Tabbed dropdown list cell type </summary> 
		TabbedDropDownList      = 0xCD3C,
		/// <summary> Tabbed combobox cell type </summary> 
		TabbedComboBox          = 0xCD3D,
		/// <summary> Check list combobox cell type </summary> 
		CheckListComboBox       = 0xCD3E,
		/// <summary> Date/time cell type </summary> 
		DateTime                = 0xCD3F,
		/// <summary> Date/time cell type without calendar </summary> 
		DateTimeNoCalendar      = 0xCD40,
		/// <summary> Currency cell type </summary> 
		Currency                = 0xCD41
    }
}
