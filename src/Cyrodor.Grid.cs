using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;

namespace Cyrodor.Grid
{
	/// <summary>
	/// Wraps a window message with a flag recording whether the native side handled it. The
	/// constructor copies the message out of the ref parameter, so later changes go through the
	/// Message property, not the caller's variable.
	/// </summary>
	class WMessage
	{
      private Message        m_message;
      private bool           m_handledByMFC;

      public WMessage(ref Message message)
      {
        m_message       = message;
        m_handledByMFC  = false;
      }

      public Message Message 
      {
        set {m_message = value;}
        get {return m_message;}
      }

      public bool HandledByMFC 
      {
        set {m_handledByMFC = value;}
        get {return m_handledByMFC;}
      }
    }

  /// <summary>
  ///  Used to create inplace cell controls like dropdown lists
  /// </summary>
	public partial class CellControl
	{
    // Operations
    public event InitCurrentCellEventHandler InitCurrentCell;

    public event ResetCurrentCellEventHandler ResetCurrentCell;
    protected virtual void OnReset(ResetCurrentCellEventArgs e)
    {
      if (ResetCurrentCell != null) 
        ResetCurrentCell(this, e);
    }

    public event StoreCurrentCellEventHandler StoreCurrentCell;
    /// <summary>
    /// Handlers veto by clearing CanStore on the shared args; with no handlers the default value of
    /// CanStore is returned unchanged.
    /// </summary>
    protected virtual bool OnStore(StoreCurrentCellEventArgs e)
    {
      if (StoreCurrentCell != null) 
        StoreCurrentCell(this, e);
      return e.CanStore;
    }

    public event ValidateCellEventHandler ValidateCell;
    /// <summary>
    /// IsValid is read back after all handlers run, so the last handler to set it wins.
    /// </summary>
    protected virtual bool OnValidate(ValidateCellEventArgs e)
    {
      if (ValidateCell != null) 
        ValidateCell(this, e);
      return e.IsValid;
    }

    public event StartEditingEventHandler StartEditing;
    /// <summary>
    /// Returning CanStart lets a handler refuse to begin editing; the grid reads this result
    /// through InvokeOnStartEditing.
    /// </summary>
    protected virtual bool OnStartEditing(StartEditingEventArgs e)
    {
      if (StartEditing != null) 
        StartEditing(this, e);
      return e.CanStart;
    }
    
    public event ModifyCellEventHandler ModifyCell;
    protected virtual void OnModifyCell(ModifyCellEventArgs e)
    {
      if (ModifyCell != null) 
        ModifyCell(this, e);
    }

    public event CancelEditingEventHandler CancelEditing;
    /// <summary>
    /// A handler may clear CanCancel to keep the edit open; CanceledEditing is the separate
    /// notification raised after a cancel goes through.
    /// </summary>
    protected virtual bool OnCancelEditing(CancelEditingEventArgs e)
    {
      if (CancelEditing != null) 
        CancelEditing(this, e);
      return e.CanCancel;
    }
    
    public event CanceledEditingEventHandler CanceledEditing;
    protected virtual void OnCanceledEditing(CanceledEditingEventArgs e)
    {
      if (CanceledEditing != null) 
        CanceledEditing(this, e);
    }

    public event EndEditingEventHandler EndEditing;
    /// <summary>
    /// The result is the IsValid flag left by handlers, so a handler can block ending the edit.
    /// </summary>
    protected virtual bool OnEndEditing(EndEditingEventArgs e)
    {
      if (EndEditing != null) 
        EndEditing(this, e);
      return e.IsValid;
    }

    public event LeftCellEventHandler LeftCell;
    protected virtual bool OnLeftCell(LeftCellEventArgs e)
    {
      if (LeftCell != null) 
        LeftCell(this, e);
      // Handlers run before the grid redraw and before the control is deactivated and hidden, so
      // they still see the control in its active, visible state. The return value is whatever a
      // handler left in Refresh. A control that had the focus gives it back to the grid, so keys
      // reach the new current cell.
      grid_.RedrawGridItems();
      SetActive(false);
      if (control_.ContainsFocus)
        grid_.Focus();
      control_.Visible = false;
      return e.Refresh;
    }
 
    public event DrawCellControlEventHandler DrawCellControl;

    public event HideCurrentCellEventHandler HideCurrentCell;
    /// <summary>
    /// The control is hidden even when no handler is attached; one that had the focus gives it
    /// back to the grid.
    /// </summary>
    protected virtual void OnHide(HideCurrentCellEventArgs e)
    {
      if (HideCurrentCell != null) 
        HideCurrentCell(this, e);
      if (control_.ContainsFocus)
        grid_.Focus();
      control_.Visible = false;
    }

    public event RefreshCurrentCellEventHandler RefreshCurrentCell;
    protected virtual void OnRefresh(RefreshCurrentCellEventArgs e)
    {
      if (RefreshCurrentCell != null) 
        RefreshCurrentCell(this, e);
    }

    protected virtual void SetActive(bool bActive)
    {
      active_ = bActive;
    }
    protected virtual bool IsActive()
    {
      return active_;
    }

    /// <summary>
    /// Returning false means the control is shown only while active; overrides return true to keep
    /// it always active.
    /// </summary>
    protected virtual bool IsActiveAlways()
    {
      return false;
    }

    protected virtual void SetModify(bool bModified)
    {
      modified_ = bModified;
    }
    protected virtual bool GetModify()
    {
      return modified_;
    }

    // expression control
    protected virtual bool CanFloatCell(
      int    nRow,        // cell row number 
      int    nCol,        // cell col number
      Style  style,       // cell style
      bool   bFloatOrFlood         // float cell (no display) or flood fill (display)
      )
    {
      return false;
    }

    /// <summary>
    /// Default refuses merging for every cell and merge type.
    /// </summary>
    protected virtual bool CanMergeCell(
      int    nRow,        // cell row number
      int    nCol,        // cell col number
      Style  style,       // cell style
      int    mtType       // merge type
      )
    {
      return false;
    }

    protected virtual bool IsReadOnly()
    {
      return false;
    }

    protected virtual bool IsWindowlessControl()
    {
      return false;
    }

    /// <summary>
    /// The current text and the value both read the hosted control's Text by default; subclasses
    /// can override them to tell the two apart.
    /// </summary>
    protected virtual string GetCurrentText()
    {
      return control_.Text;
    }
    protected virtual void SetCurrentText(string value)
    {
      control_.Text = value;
    }

    protected virtual string GetValue()
    {
      return control_.Text;
    }
    protected virtual void SetValue(string value)
    {
      control_.Text = value;
    }

    /// <summary>
    /// Font and colors are copied only when UseCellStyle is on, and each one is assigned only when
    /// it differs, so an unchanged style never triggers a property change on the control.
    /// </summary>
    private void ApplyGridStyles(Style composedCellStyle)
    {
      if (useCellStyle_)
      {
        Font cellFont = composedCellStyle.TextFont.GetGdiPlusFont();
        if (!control_.Font.Equals(cellFont))
          control_.Font = cellFont;

        // The control's background is taken from the interior's ForeColor, not its BackColor.
        Color backColor = composedCellStyle.Interior.ForeColor;
        // Colors are compared by ARGB value because Color.Equals also compares names, so a named
        // and an unnamed color with the same value would count as different.
        if (control_.BackColor.ToArgb() != backColor.ToArgb())
          control_.BackColor = backColor; 
      
        Color foreColor = composedCellStyle.TextColor;
        if (control_.ForeColor.ToArgb() != foreColor.ToArgb())
          control_.ForeColor = foreColor;
      }
    }


    // drawInactiveCell_ - redraw the cell when the focus is lost. This is
    // useful when the control has a transparent background
    private bool            drawInactiveCell_;

    // processHorizontalArrows_ - Tell the control not to let the arrow keys cause it to move
    // to a different cell. Handle the arrow key events in the SDK Grid
    // and pass all other events to this control.
    private bool           processHorizontalArrows_;

    // Tell the control not to let the arrow keys cause it to move
    // to a different cell. Handle the arrow key events in the SDK Grid
    // and pass all other events to this control.
    private bool           processVerticalArrows_;

    // should the font and colors of the cell be combined and be used for the control
    private bool          useCellStyle_;

      private int row_, col_;
      private GridControl grid_;
      private Control control_;
      private Rectangle rect_;
      private int id_;
      private unsafe MFCCellControl* mfcControl_;
      private bool active_;
      private bool modified_;
      private bool relinquishFocus_;

      /// <summary>
      /// Defaults: inactive, unmodified, focus kept, inactive cell redrawn, arrow keys not taken
      /// over, cell style not applied.
      /// </summary>
      internal unsafe CellControl(GridControl grid, Control control, int id)
      {
        grid_ = grid;
        control_ = control;
        id_ = id;
        active_ = false;
        modified_ = false;
        relinquishFocus_ = false;
        drawInactiveCell_ = true;
        processHorizontalArrows_ = false;
        processVerticalArrows_ = false;
        useCellStyle_ = false;

        // The control starts hidden; it is shown only while its cell is being edited, and
        // OnLeftCell and OnHide hide it again.
        control.Visible = false;

        // The native peer is allocated first and then constructed in place; if construction
        // throws, the raw allocation is freed before rethrowing so it is not leaked. A null
        // allocation skips construction and leaves the pointer null.
        mfcControl_ = ((MFCCellControl*)MFCCellControl.Alloc());
        try
        {
          if (mfcControl_ != null)
            mfcControl_ = MFCCellControl.ctor(mfcControl_, this);
        }
        catch
        {
          MFCCellControl.Free(mfcControl_);
          throw;
        }

        // subscribe events
        control_.KeyDown +=new KeyEventHandler(HandleKeyDownEvent);
        control_.PreviewKeyDown += new PreviewKeyDownEventHandler(HandlePreviewKeyDownEvent);
        control_.Enter += new System.EventHandler(HandleEnterEvent);
      }

      public bool DrawInactiveCell
      {
        set {drawInactiveCell_ = value;}
        get {return drawInactiveCell_;}
      }

      public bool ProcessHorizontalArrows
      {
        set {processHorizontalArrows_ = value;}
        get {return processHorizontalArrows_;}
      }

      public bool ProcessVerticalArrows
      {
        set {processVerticalArrows_ = value;}
        get {return processVerticalArrows_;}
      }

      public bool UseCellStyle
      {
        set {useCellStyle_ = value;}
        get {return useCellStyle_;}
      }

      public GridControl Grid { get {return grid_;} }
      internal int Row{get{return row_;}}
      internal int Col{get{return col_;}}
      internal Control Control{get{return control_;}}
      internal int ID{get{return id_;}}
      internal unsafe MFCCellControl* MFCControl{get{return mfcControl_;}}

      /// <summary>
      /// The Invoke methods let internal grid code reach the protected virtual hooks, so overrides
      /// in subclasses are honored.
      /// </summary>
      internal void InvokeOnInit(InitCurrentCellEventArgs e)
      {
        OnInit(e);
      }

      internal void InvokeOnReset(ResetCurrentCellEventArgs e)
      {
        OnReset(e);
      }

      internal bool InvokeOnStore(StoreCurrentCellEventArgs e)
      {
        return OnStore(e);
      }

      internal bool InvokeOnValidate(ValidateCellEventArgs e)
      {
        return OnValidate(e);
      }

      internal bool InvokeOnStartEditing(StartEditingEventArgs e)
      {
        return OnStartEditing(e);
      }

      internal void InvokeOnModifyCell(ModifyCellEventArgs e)
      {
        OnModifyCell(e);
      }

      internal bool InvokeOnCancelEditing(CancelEditingEventArgs e)
      {
        return OnCancelEditing(e);
      }

      internal void InvokeOnCanceledEditing(CanceledEditingEventArgs e)
      {
        OnCanceledEditing(e);
      }

      internal bool InvokeOnEndEditing(EndEditingEventArgs e)
      {
        return OnEndEditing(e);
      }

      internal bool InvokeOnLeftCell(LeftCellEventArgs e)
      {
        return OnLeftCell(e);
      }

      internal void InvokeOnDraw(DrawCellControlEventArgs e)
      {
        OnDraw(e);
      }

      internal void InvokeOnHide(HideCurrentCellEventArgs e)
      {
        OnHide(e);
      }

      internal void InvokeOnRefresh(RefreshCurrentCellEventArgs e)
      {
        OnRefresh(e);
      }

      internal void InvokeSetActive(bool bActive)
      {
        SetActive(bActive);
      }

      internal bool InvokeIsActive()
      {
        return IsActive();
      }

      internal bool InvokeIsActiveAlways()
      {
        return IsActiveAlways();
      }

      internal void InvokeSetModify(bool bModified)
      {
        SetModify(bModified);
      }

      internal bool InvokeGetModify()
      {
        return GetModify();
      }

      internal bool InvokeCanFloatCell(
        int    nRow,        // cell row number 
        int    nCol,        // cell col number
        Style  style,       // cell style
        bool   bFloatOrFlood         // float cell (no display) or flood fill (display)
        )
      {
        return CanFloatCell(nRow, nCol, style, bFloatOrFlood);
      }

      internal bool InvokeCanMergeCell(
        int    nRow,        // cell row number
        int    nCol,        // cell col number
        Style  style,       // cell style
        int    mtType       // merge type
        )
      {
        return CanMergeCell(nRow, nCol, style, mtType);
      }

      internal bool InvokeIsReadOnly()
      {
        return IsReadOnly();
      }

      internal bool InvokeIsWindowlessControl()
      {
        return IsWindowlessControl();
      }

      internal string InvokeGetCurrentText()
      {
        return GetCurrentText();
      }

      internal void InvokeSetCurrentText(string value)
      {
        SetCurrentText(value);
      }

      internal string InvokeGetValue()
      {
        return GetValue();
      }

      internal void InvokeSetValue(string value)
      {
        SetValue(value);
      }

      internal string InvokeGetControlText(int nRow, int nCol, string sValue, Style style)
      {
        return GetControlText(nRow, nCol, sValue, style);
      }

      /// <summary>
      /// The control now serves the cell; Reset, Validate, Hide and the other steps name it.
      /// </summary>
      protected virtual void OnInit(InitCurrentCellEventArgs e)
      {
        row_ = e.Row;
        col_ = e.Col;
        if (InitCurrentCell != null)
          InitCurrentCell(this, e);
      }

      /// <summary>
      /// For the current cell, while the control is active, the control is shown in the cell's
      /// rectangle, with the cell's font and colors when UseCellStyle is on, and takes the focus from
      /// the grid; then the handlers draw.
      /// </summary>
      protected virtual void OnDraw(DrawCellControlEventArgs e)
      {
        if (e.IsCurrent && IsActive())
        {
          rect_ = e.WindowRect;
          ApplyGridStyles(e.Style);
          control_.Bounds = rect_;
          control_.Visible = true;
          if (grid_.ContainsFocus)
            control_.Focus();
        }
        if (DrawCellControl != null)
          DrawCellControl(this, e);
      }

      /// <summary>
      /// The text a cell shows for its value: the value itself.
      /// </summary>
      public virtual string GetControlText(int nRow, int nCol, string sValue, Style style)
      {
        return sValue;
      }

      /// <summary>
      /// The arrow keys that the grid processes (ProcessVerticalArrows, ProcessHorizontalArrows) move
      /// its current cell instead of reaching the control; the other arrows and the modifier keys are
      /// the control's own. Any other key goes to the grid, which cancels on Escape, stores the edit
      /// and moves on Tab and Return, and otherwise takes the key for an edit of the cell, and keeps
      /// it from the control when editing is refused.
      /// </summary>
      private unsafe void HandleKeyDownEvent(object sender, KeyEventArgs e)
      {
        bool vertical = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down, horizontal = e.KeyCode == Keys.Left || e.KeyCode == Keys.Right;
        if (vertical && processVerticalArrows_ || horizontal && processHorizontalArrows_)
        {
          e.Handled = true;
          grid_.MoveCurrentCell(e.KeyCode == Keys.Up ? DirectionType.Up : e.KeyCode == Keys.Down ? DirectionType.Down : e.KeyCode == Keys.Left ? DirectionType.Left : DirectionType.Right);
        }
        else if (!vertical && !horizontal && (e.KeyCode < Keys.ShiftKey || e.KeyCode > Keys.Menu))
          e.SuppressKeyPress = global::Module.OnControlKey(mfcControl_, e.KeyCode);
      }

      /// <summary>
      /// Tab and Return reach the control's KeyDown, and so the grid, instead of moving the focus or
      /// pressing a button of the form.
      /// </summary>
      private void HandlePreviewKeyDownEvent(object sender, PreviewKeyDownEventArgs e)
      {
        if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
          e.IsInputKey = true;
      }

      /// <summary>
      /// A control that takes the focus makes its cell the grid's current cell.
      /// </summary>
      private void HandleEnterEvent(object sender, EventArgs e)
      {
        if (!grid_.IsCurrentCell(row_, col_))
          grid_[row_, col_].IsCurrent = true;
      }
    }

    /// <summary>
    /// Starts with Previewing true; the preview controller clears it only between OnStartPrint and
    /// OnEndPrint.
    /// </summary>
    internal class GridPreviewPrintDocument : PrintDocument
    {
      private GridControl                     grid;
      private unsafe CDC*                     dcPrint;
      private unsafe CPrintInfo*              printInfo;

      private uint pages;
      private bool previewing;
      public unsafe GridPreviewPrintDocument(GridControl pGrid)
      {
        grid = pGrid;
        dcPrint = null;
        printInfo = null;
        pages = 0;
        previewing = true;
      }

      public bool Previewing 
      {
        set {previewing = value;}
        get {return previewing;}
      }

      // While Previewing is true the document raises the grid's print preview events, otherwise its
      // print events.
      protected override void OnBeginPrint(PrintEventArgs e)
      {
        base.OnBeginPrint(e);
        GridBeginPrintEventArgs args = new GridBeginPrintEventArgs();
        if (previewing)
          grid.InvokeGridBeginPrintPreview(args);
        else
          grid.InvokeGridBeginPrint(args);
      }

      /// <summary>
      /// The first page wraps the job's Graphics as dcPrint and lays the grid out on pages of its
      /// margin bounds; each page then draws the next one. A page handler that sets Cancel ends the
      /// job after its page.
      /// </summary>
      protected override unsafe void OnPrintPage(PrintPageEventArgs e)
      {
        base.OnPrintPage(e);
        if (dcPrint == null)
        {
          dcPrint = CDC.FromGraphics(e.Graphics);
          printInfo = (CPrintInfo*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(CPrintInfo));
          *printInfo = default(CPrintInfo);
          printInfo->m_rectDraw.left = e.MarginBounds.Left;
          printInfo->m_rectDraw.top = e.MarginBounds.Top;
          printInfo->m_rectDraw.right = e.MarginBounds.Right;
          printInfo->m_rectDraw.bottom = e.MarginBounds.Bottom;
          Module.OnBeginPrinting(grid.MFCGrid, dcPrint, printInfo);
          pages = printInfo->m_nMaxPage;
        }
        CDC.Attach(dcPrint, e.Graphics);
        printInfo->m_nCurPage++;
        Module.OnPrint(grid.MFCGrid, dcPrint, printInfo);
        GridPrintPageEventArgs args = new GridPrintPageEventArgs((int)printInfo->m_nCurPage);
        if (previewing)
          grid.InvokeGridPrintPreviewPage(args);
        else
          grid.InvokeGridPrintPage(args);
        e.HasMorePages = !args.Cancel && printInfo->m_nCurPage < pages;
      }

      protected override unsafe void OnEndPrint(PrintEventArgs e)
      {
        if (dcPrint != null)
        {
          Module.OnEndPrinting(grid.MFCGrid, dcPrint, printInfo);
          CDC.Delete(dcPrint);
          System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)printInfo);
          dcPrint = null;
          printInfo = null;
        }
        GridEndPrintEventArgs args = new GridEndPrintEventArgs();
        if (previewing)
          grid.InvokeGridEndPrintPreview(args);
        else
          grid.InvokeGridEndPrint(args);
        base.OnEndPrint(e);
      }
    }

    internal class GridPreviewPrintController : PreviewPrintController
    {
      private GridPreviewPrintDocument doc;
    
      public GridPreviewPrintController(GridPreviewPrintDocument pDoc)
      {
        doc = pDoc;
      }

      /// <summary>
      /// Previewing is cleared before the base class starts the print job.
      /// </summary>
      public override void OnStartPrint(
        PrintDocument document,
        PrintEventArgs e)
      {
        doc.Previewing = false;
        base.OnStartPrint (document, e);
      }

      public override void OnEndPrint(
        PrintDocument document,
        PrintEventArgs e)
      {
        // Previewing is set back to true before the base class finishes the print job.
        doc.Previewing = true;
        base.OnEndPrint (document, e);
      }
    }

  public enum ActivateFlags
  {
    OnDoubleClick = 3,
    OnSetCurrentCell = 2,
    OnClick = 1,
    OnClickInText = 0
  }
  public delegate void CancelEditingEventHandler(object sender, CancelEditingEventArgs e);
  public delegate void CanceledEditingEventHandler(object sender, CanceledEditingEventArgs e);
  public enum CellModifyType
  {
    Remove = 4,
    Exclude = 3,
    Copy = 2,
    ApplyNew = 1,
    Override = 0
  }
  /// <summary>
  /// Values are bit flags that can be combined; SelectFull sets all eight low bits, which covers
  /// the seven named flags plus one more bit.
  /// </summary>
  public enum CellSelections
  {
    SelectKeyboard = 64,
    SelectShift = 32,
    SelectMultiple = 16,
    SelectCell = 8,
    SelectTable = 4,
    SelectCol = 2,
    SelectRow = 1,
    SelectNone = 0,
    SelectFull = 255
  }
  public enum CellValueType
  {
    Expression = 1,
    Text = 0,
    /// <summary>
    /// BaseStyle is negative, so it is outside the range of the two cell content kinds.
    /// </summary>
    BaseStyle = -1
  }
  public delegate void ClearEventHandler (object sender, EventArgs e);
  public delegate void DeleteCellEventHandler(object sender, DeleteCellEventArgs e);
  /// <summary>
  /// The values are not in declaration order: Down is 3 and Left is 2, and no member has the value
  /// 0.
  /// </summary>
  public enum DirectionType
  {
    BottomRight = 12,
    TopLeft = 11,
    MostRight = 10,
    MostLeft = 9,
    Bottom = 8,
    Top = 7,
    PgUp = 6,
    PgDown = 5,
    Right = 4,
    Left = 2,
    Up = 1,
    Down = 3
  }
  public enum DisplayExpression
  {
    Always = 1,
    ActiveCell = 0
  }
  public delegate void DrawGridItemEventHandler (object sender, DrawGridItemEventArgs e);
  public delegate void DrawCellControlEventHandler(object sender, DrawCellControlEventArgs e);
  public delegate void DrawTopLeftBottomRightEventHandler (object sender, DrawTopLeftBottomRightEventArgs e);
  public delegate void EndEditingEventHandler(object sender, EndEditingEventArgs e);
  public delegate void FindReplaceEventHandler (object sender, EventArgs e);

  // How expression cells should be floated
  public enum FloatCellsMode
  {
    EvalOnDisplay = 2,
    DelayEval = 1,
    Disable = 0
  }
  public delegate void GetStyleRowColEventHandler (object sender, GetStyleRowColEventArgs e);
  public delegate void GridBeginPrintEventHandler(object sender, GridBeginPrintEventArgs e);
  public delegate void CopyEventHandler (object sender, EventArgs e);
  public delegate void CutEventHandler (object sender, EventArgs e);
  public delegate void ClickedButtonRowColEventHandler (object sender, ClickedButtonRowColEventArgs e);
  public enum HideCellMode
  {
    InActiveFrame = 2,
    Always = 1,
    Never = 0
  }
  public delegate void HideCurrentCellEventHandler(object sender, HideCurrentCellEventArgs e);
  public enum GridDrawOrder
  {
    ColumnsFirst = 1,
    RowsFirst = 0
  };
  public delegate void GridDrawEventHandler (object sender, GridDrawEventArgs e);
  /// <summary>
  /// Do is 0 and Rollback 1, with Undo and Redo after them, even though they are listed in a
  /// different order.
  /// </summary>
  public enum CmdType
  {
    Redo = 3,
    Do = 0,
    Rollback = 1,
    Undo = 2
  }
  public delegate void GridEndPrintEventHandler(object sender, GridEndPrintEventArgs e);
  public enum GridLineStyle
  {
    DashDotDot = 4,
    DashDot = 3,
    Dot = 2,
    Dash = 1,
    Solid = 0
  }
  public delegate void GridPrintEventHandler (object sender, EventArgs e);
  public delegate void GridPrintPageEventHandler(object sender, GridPrintPageEventArgs e);
  public delegate void GridPrintPreviewEventHandler (object sender, EventArgs e);
} // end namespace
