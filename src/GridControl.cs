using System.Diagnostics;
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Printing;
using Cyrodor.GridUtils;
using Cyrodor.Grid.Design;
using module = global::Module;

namespace Cyrodor.Grid
{
	/// <summary>Provides access to Grid methods and controls the behavior of the Grid.</summary>
	/// <remarks>The Grid uses a Virtual Data Model that allows the Grid to support almost any projection of the data, and
	/// to allow easy migration to new data models. Data stored in objects are referenced by their Cartesian coordinates
	/// (Rows and Columns). The most basic unit of data in the Grid is a <i>data value</i>. Each cell has an associated data
	/// value. The data value of a cell doesn't have to refer to a memory buffer storing the value - it could be data hard-coded
	/// in the application, a computed field, or even a value stored in a file or database. A cell can be configured to prompt for
	/// input before modifying its value.<br><br>
	/// You can display and edit both hierarchical and non-hierarchical data such as text files and database content. Additionally,
	/// the Grid provides common user interface functions such as sorting, drag-and-drop, and printing.
	/// The look and feel of the Grid can be customized through <i>themes</i>, which can be defined either globally,
	/// for a particular grid, a specific cell, or for any range in the grid. The Grid supports a flyweight style. It has a long
	/// list of style attributes that can be initialized to a default value. Changes in the value of attributes can then be
	/// overridden by the Data Model, display logic, or by the user through the user interface.
	/// <br><br>
	/// The Grid can be configured to support various user-level functions such as drag-and-drop ranges of cells 
	/// within a grid or between grids, automatic sort on column header button, and much more.
	/// </remarks>
	[
	ToolboxItem(true), 
	Designer(typeof(GridControlDesigner)),
	DesignerSerializer(typeof(GridControlSerializer),typeof(CodeDomSerializer)),
	ToolboxBitmap(typeof(OGUtilities),"GridControl.ico")
	]
	public partial class GridControl: System.Windows.Forms.Panel, ISupportInitialize
	{
#region fields

		private System.Collections.Stack m_mStack;
		/// <summary>
		/// Native grid behind this control. Each method that uses it throws ObjectDisposedException
		/// when it is null, so null marks a grid that can no longer be used. OnHandleCreated
		/// asserts it is already set before the window exists.
		/// </summary>
		private unsafe MFCGridControl* m_pCtrl;
		/// <summary>
		/// Set to true only at the end of EndInit. DesignTimeInitialize checks it so that
		/// BeginInit/EndInit do not run a second time.
		/// </summary>
		private bool m_bInit;
		private Param innerParam;
		private GridFeatures innerFeatures;
		private unsafe tagRECT* oldSize_;
		/// <summary>
		/// Changed only in design mode, because the CurrentCellDirty setter ignores writes at run
		/// time.
		/// </summary>
		private bool currentCellDirty;
		/// <summary>
		/// Set only in design mode through SetDesignerModifyCellHandler. OnModifyCell calls it
		/// before the public ModifyCell event.
		/// </summary>
		private ModifyCellEventHandler dmcDelegate;
		/// <summary>
		/// True when a scroll bar mode was requested before the window existed. Initialize then
		/// replays m_sbmId and m_sbmVisibility instead of the default of both bars with normal
		/// visibility.
		/// </summary>
		private bool m_bSbmPreInitialized;
		private ScrollBarId m_sbmId;
		private ScrollBarVisibility m_sbmVisibility;
		/// <summary>
		/// These backing fields hold values assigned before the handle exists. Initialize pushes
		/// them into the native grid. A zero count, width or height there means "not set" and is
		/// replaced by a default.
		/// </summary>
		protected FloatCellsMode m_nFloatCells;
		protected MergeCellsMode m_nMergeCells;
		/// <summary>
		/// Once the handle exists, the RowCount and ColCount getters reload these from the native
		/// grid on every read, so they are only authoritative before handle creation.
		/// </summary>
		protected int rowCount;
		protected int colCount;
		protected int m_nDefaultColWidth;
		protected int m_nDefaultRowHeight;
		protected int m_nFrozenCols;
		protected int m_nFrozenRows;
		protected int m_nHeaderCols;
		protected int m_nHeaderRows;
		protected bool m_bReadOnly;
		protected int m_nZoom;
		protected bool acclerateArrowKey;
		protected bool acclerateScrollBars;
		protected System.Collections.Hashtable designerCells;
		protected System.Collections.Hashtable cellStatements;
		/// <summary>
		/// Keyed by an int handle. GetCellControl returns null for any handle not stored here.
		/// </summary>
		private System.Collections.Hashtable cellControls;
		private int currentCustomControl;
		protected HierGridMap m_hgMap;

#endregion fields

		/// <summary>Sets the process up for the grid once, before any grid or static method is used.</summary>
		static GridControl()
		{
			COGCtrlApp.InitInstance();
		}

		/// <summary>
		/// Creates the grid with its native side: the MFCGridControl, which holds a GCHandle to
		/// this control, and the managed wrappers of its parameters, features and hierarchy map.
		/// </summary>
		public unsafe GridControl()
		{
			MFCGridControl* p = (MFCGridControl*) MFCGridControl.Alloc();
			try
			{
				m_pCtrl = MFCGridControl.ctor(p, this);
			}
			catch
			{
				MFCGridControl.Free(p);
				throw;
			}
			InitParamObject();
			innerParam = new Param(m_pCtrl->CGXGridCore.m_pParam);
			innerFeatures = new GridFeatures(this);
			m_hgMap = new HierGridMap(m_pCtrl);
			m_mStack = new System.Collections.Stack();
			designerCells = new System.Collections.Hashtable();
			cellControls = new System.Collections.Hashtable();
		}

		/// <summary>
		/// Frees the native grid and its GCHandle. m_pCtrl is null afterwards, so every method
		/// that checks it throws ObjectDisposedException.
		/// </summary>
		protected override unsafe void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (m_pCtrl != null)
			{
				MFCGridControl.Free(m_pCtrl);
				m_pCtrl = null;
			}
		}

#region designer

		/// <summary>
		/// Redeclared only to give the designer a Fixed3D default and the Appearance category. Both
		/// accessors forward straight to the Panel.
		/// </summary>
		[
		DefaultValue(BorderStyle.Fixed3D),
		Browsable(true),
		Category("Appearance")
		]
		public new BorderStyle BorderStyle
		{
			set
			{
				base.BorderStyle = value;
			}
			get
			{
				return base.BorderStyle;
			}
		}

		//Calls BeginInit() and EndInit() if they haven't been called already. We need a different
		//initialization for the designer because we want to use the CurrentCellDirty behavior
		//to update the code-gen the first time the grid it dropped onto a form.
		public virtual void DesignTimeInitialize()
		{
			// EndInit sets m_bInit, so once the grid has been initialized a designer call here
			// does nothing.
			if(!m_bInit)
			{
				BeginInit();
				EndInit();
			}
		}

#endregion designer

		/// <summary>
		/// Called by serialization code or designer to initialize grid.  In the event that you call
		/// ISupportInitialize.BeginInit, call ISupportInitialize.EndInit to initialize the grid.
		/// </summary>
		/// <remarks>Call ISupportInitialize.EndInit to signal the end of the grid initialization.</remarks> 
		public virtual void Initialize()
		{
			// m_bInitializing of the native parameter block is set to 1 here and cleared
			// after InitParamObject below. Every property replay in between runs while it is set,
			// so any new step belongs inside that bracket.
			unsafe
			{
				innerParam.GridParam->m_bInitializing = 1;
				this.EnableUndo = false;
				// A count of zero means nothing was assigned before the handle existed. Such a
				// grid starts with 30 rows and 30 columns.
				this.RowCount = (this.rowCount == 0)? 30: this.rowCount;
				this.ColCount = (this.colCount == 0)? 30: colCount;
				// The frozen setters read HeaderCols and HeaderRows, which take the grid's values,
				// so the header counts set before are kept aside first.
				int nHeaderCols = m_nHeaderCols, nHeaderRows = m_nHeaderRows;
				this.FrozenCols = m_nFrozenCols;
				this.FrozenRows = m_nFrozenRows;
				this.HeaderCols = nHeaderCols;
				this.HeaderRows = nHeaderRows;
				this.Zoom = m_nZoom;
				// Assigning the property to itself is intentional. The AutoScroll setter writes
				// the native flag only when the handle exists, so this copies the Panel's value
				// into the native grid now.
				this.AutoScroll = this.AutoScroll;
				this.ReadOnly = this.m_bReadOnly;
				this.FloatCells = this.m_nFloatCells;
				this.MergeCells = this.m_nMergeCells;
				// Zero again means "unset". The defaults are 70 pixels wide and 15 pixels high,
				// the same values InitializeChildAt gives child grids.
				this.DefaultColWidth = (m_nDefaultColWidth==0)? 70: m_nDefaultColWidth;
				this.DefaultRowHeight = (m_nDefaultRowHeight==0)? 15: m_nDefaultRowHeight;
				// The change handlers are called directly to copy the Panel's font and colors into
				// the grid's standard style. Those values may have been set before the native grid
				// existed, when no change could reach it.
				this.OnFontChanged(new EventArgs());
				this.OnBackColorChanged(new EventArgs());
				this.OnForeColorChanged(new EventArgs());
				// OnBackgroundImageChanged reads only BackgroundImage to set the transparency
				// flag. The PaintEventArgs here just fills its EventArgs parameter.
				using (Graphics g = this.CreateGraphics())
					this.OnBackgroundImageChanged(new PaintEventArgs(g, this.ClientRectangle));
				// A mode requested before the handle existed is replayed here. Otherwise both
				// scroll bars get normal visibility. The false argument is passed the same way in
				// both branches.
				if (this.m_bSbmPreInitialized)
				{
					this.SetScrollBarMode(this.m_sbmId, this.m_sbmVisibility, false);
				}
				else
				{
					this.SetScrollBarMode(ScrollBarId.BOTH, ScrollBarVisibility.Normal, false);
				}
				// InitParamObject runs last inside the bracket opened at the top of this block,
				// after every cached property has been applied.
				InitParamObject();
				innerParam.GridParam->m_bInitializing = 0;
				this.EnableUndo = true;
				// Redrawing resumes only after all settings are in place, so the grid never paints
				// a half-configured state.
				this.LockUpdate(false);
				// Designer cells are applied last, after row and column counts, widths and undo
				// are final. Edits made here are therefore recorded once undo is back on.
				ApplyDesignerCells();
			}
		}

		/// <summary>
		/// Called by serialization code or designer to finalize initialization of the grid.  This method is called
		/// after ISupportInitialize.BeginInit.
		/// </summary>
		public virtual void EndInit()
		{
			unsafe
			{
				// Features are pushed before updates are unlocked and the grid redrawn. DesignMode
				// is passed so the features object can tell a designer surface from run time.
				innerFeatures.SetGridFeatures(this.m_pCtrl, this.DesignMode);
				this.EnableUndo = true;
				this.LockUpdate(false);
				this.RedrawGrid(RedrawFlags.UpdateNow);
				// innerFeatures.EndInit runs only at run time. In the designer the features stay
				// as SetGridFeatures left them.
				if (!this.DesignMode)
				{
					innerFeatures.EndInit();
				}

				m_bInit=true;

				//if the flag isn't reset, the property based serialization
				//mechanism in .NET will never set read only to true - it really
				//only works correctly from the ctor
			}
			innerParam.CacheLockReadOnly = false;
		}

		///<summary>Not supported.</summary>
		[ReadOnly(true)]
		public override RightToLeft RightToLeft
		{
			// There is no setter, so right-to-left layout can never be switched on.
			// OnRightToLeftChanged only forwards to the Panel.
			get
			{
				return RightToLeft.No;
			}
		}

        #region redrawgrid
        /// <summary>Forces a redraw of the entire grid. </summary>
        public void RedrawGrid()
        {
            // RedrawFlags.UpdateNow is the default flag in every shorter overload in this file.
            RedrawGrid(RedrawFlags.UpdateNow);
        }
        #endregion redrawgrid

        #region redrawrowcol
        /// <summary>Forces a redraw of a range of cells. </summary>
        /// <overloads>
        /// <summary>
        /// Forces a redraw of a range of cells   using the specified range of cells.
        ///  </summary>
        /// <param name="range">[in] A valid <see cref="Range"/> instance specifying the
        ///  cells to redraw.</param>
        /// </overloads>
        public void RedrawRowCol(Cyrodor.Grid.Range range)
        {
            RedrawRowCol(range, RedrawFlags.UpdateNow);
        }

        /// <summary>Forces a redraw of a range of cells </summary>
        /// <param name="nRow">[in] zero-based Row index.</param>
        /// <param name="nCol">[in] zero-based Column index.</param>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        public void RedrawRowCol(int nRow, int nCol)
        {
            RedrawRowCol(nRow, nCol, RedrawFlags.UpdateNow);
        }

        /// <summary>Forces a redraw of the Cell at the specified position.</summary>
        public unsafe void RedrawRowCol(int nRow, int nCol, RedrawFlags flags)
        {
            // Before the window exists this call does nothing rather than throwing. The disposed
            // check applies only once the handle has been created.
            if (this.IsHandleCreated)
            {
                if (m_pCtrl == null)
                    throw new System.ObjectDisposedException(typeof(GridControl).ToString());
                // Indices are validated before the casts to uint below. Without the check, a row
                // of -1 would reach the native side as 4294967295.
                this.validateRowCol(nRow, nCol);
                module.RedrawRowCol(m_pCtrl, (uint)nRow,(uint)nCol,(uint) flags, 1);
            }
        }
        #endregion redrawrowcol

        #region IsRowHidden
        /// <summary>Checks if a row is hidden. </summary>
        /// <overloads>
        /// <summary>
        /// Returns a Value indicating if the row at the zero-based index specified by
        /// <paramref name="nRow"/> is hidden.
        ///  </summary>
        /// <param name="nRow">[in] Row to check.</param>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool IsRowHidden(int nRow)
        {
            // Before the handle exists every row reports as visible, without touching the native
            // grid.
            if (!this.IsHandleCreated)
                return false;
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.IsRowHidden(this.m_pCtrl,nRow);
        }

        /// <summary>Checks if a column is hidden. </summary>
        /// <overloads>
        /// <summary>
        /// Returns a Value indicating if the Column at the zero-based index
        /// specified by <paramref name="nCol"/> is hidden.
        ///  </summary>
        /// <param name="nCol">[in] Column to check.</param>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool IsColHidden(int nCol)
        {
            // Same rule as IsRowHidden: with no handle, every column reports as visible.
            if (!this.IsHandleCreated)
                return false;
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.IsColHidden(this.m_pCtrl,nCol);
        }
        #endregion IsRowHidden

		#region hiderows
		/// <summary>Hides or displays a range of grid rows.</summary>
		/// <overloads>
		/// <summary>
		/// Hides or displays a range of grid rows   using the specified range of grid rows,
		/// a flag that supports the Undo/Redo functionality and a CmdType object.
		///  </summary>
		/// <param name="nFromRow">[in] First Row (zero-based index).</param>
		/// <param name="nToRow">[in] Last Row (zero-based index).</param>
		/// <param name="bHide">[in] Indicates whether to hide (true) or show (false) the
		/// rows defined by <paramref name="nFromRow"/> and <paramref name="nToRow"/>.</param>
		/// </overloads>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool HideRows(int nFromRow, int nToRow , [MarshalAs(UnmanagedType.I1)] bool bHide)
		{
			// CmdType.Do records the change as a new undoable step. The five-argument overload is
			// the one that takes Undo or Redo.
			return HideRows(nFromRow, nToRow, bHide, RedrawFlags.UpdateNow, CmdType.Do);
		}

		/// <summary>Hides or displays a range of grid rows. </summary>
		/// <param name="nFromRow">[in] First Row (zero-based index).</param>
		/// <param name="nToRow">[in] Last Row (zero-based index).</param>
		/// <param name="bHide">[in] Indicates whether to hide (true) or show (false) the rows defined by
		/// <paramref name="nFromRow"/> and <paramref name="nToRow"/>.</param>
		/// <param name="flags">[in] Redraw flags.</param>
		/// <returns>true if successful; false otherwise.</returns>
		/// <seealso cref="Param.Selections" />
		/// <seealso cref="Selections.RedrawFlags" />
		/// <see cref="RedrawGrid" />
		[return: MarshalAs(UnmanagedType.I1)]
		public bool HideRows(int nFromRow, int nToRow, [MarshalAs(UnmanagedType.I1)] bool bHide, RedrawFlags flags)
		{
            return HideRows(nFromRow, nToRow, bHide, flags, CmdType.Do);
		}
		#endregion hiderows

		#region hidecols

		/// <summary>Hides or displays a range of grid columns. </summary>
		/// <overloads>
		/// <summary>
		/// Hides or displays a range of grid columns   using the specified range of grid columns,
		/// a flag that supports the Undo/Redo functionality and a CmdType object.
		///  </summary>
		/// <param name="nFromCol">[in] First Column (zero-based index).</param>
		/// <param name="nToCol">[in] Last Column (zero-based index).</param>
		/// <param name="bHide">[in] Indicates whether to hide (true) or show (false) the columns defined by
		/// <paramref name="nFromCol"/> and <paramref name="nToCol"/>.</param>
		/// </overloads>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool HideCols(int nFromCol, int nToCol, [MarshalAs(UnmanagedType.I1)] bool bHide)
        {
			return HideCols(nFromCol, nToCol, bHide, RedrawFlags.UpdateNow, CmdType.Do);
        }
        #endregion //hidecols
   
        #region hidecols1
        /// <summary>Hides or displays a range of grid columns. </summary>
        /// <param name="nFromCol">[in] First Column (zero-based index).</param>
        /// <param name="nToCol">[in] Last Column (zero-based index).</param>
        /// <param name="bHide">[in] Indicates whether to hide (true) or show (false) the columns defined by
        /// <paramref name="nFromCol"/> and <paramref name="nToCol"/>.</param>
        /// <param name="flags">[in] Redraw flags.</param>
        /// <returns>true if successful; false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool HideCols(int nFromCol, int nToCol, [MarshalAs(UnmanagedType.I1)] bool bHide, 
            RedrawFlags flags)
        {
            return HideCols(nFromCol, nToCol, bHide, flags, CmdType.Do);
        }
		#endregion //hidecols1
        #region hideran

        /// <summary> Hides or displays a range of grid rows, columns, or both rows and columns.</summary> 
        /// <param name="ogr">[in]
        /// If <see cref="Range::RangeType"/> is <b>blockRange</b>, hides the rows and columns
        /// spanned by the range.
        /// If <see cref="Range::RangeType"/> is <b>rowRange</b>, hides all the rows in the
        /// range. If <see cref="Range::RangeType"/> is <b>colRange</b>, hides all the columns
        /// in the range. If <see cref="Range::RangeType"/> is <b>tableRange</b>, hides all
        /// the rows and columns in the grid.
        /// </param>
        /// <param name="bHide">[in] Determines whether the specified rows and columns should be hidden or displayed.
        /// If true, specified rows and columns will be hidden. If false, they will be displayed.</param>
        /// <returns>true if successful; false otherwise.</returns>
        /// <seealso cref="GridControl.IsRowHidden"/>
		/// <seealso cref="GridControl.IsColHidden"/>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual bool HideRange(Range ogr, [MarshalAs(UnmanagedType.I1)] bool bHide)
        {
            // Rows are always processed before columns. For the block and table cases a column
            // failure rolls the row step back, so the range is not left half hidden.
            bool success = false;
            validateRange(ogr);
            switch (ogr.RangeType)
            {
                case RangeType.BlockRange:
                    // If hiding the columns fails, OnUndo reverses the row change just made.
                    // OnUndo also raises the public Undo event, so Undo subscribers see this
                    // rollback as well.
                    if (this.HideRows(ogr.Top, ogr.Bottom, bHide))
                    {
                        if (this.HideCols(ogr.Left, ogr.Right, bHide))
                            return true;
                        else
                        {
                            this.OnUndo();
                            return false;
                        }
                    }
                    break;
                case RangeType.RowRange:
                    // Single-axis ranges return the result of one call directly, with no rollback
                    // needed.
                    success = this.HideRows(ogr.Top, ogr.Bottom, bHide);
                    break;
                case RangeType.ColRange:
                    success = this.HideCols(ogr.Left, ogr.Right, bHide);
                    break;
                case RangeType.TableRange:
                    // The table case uses the same rows-then-columns order and the same undo
                    // rollback as BlockRange, starting at index 0 on both axes.
                    if (this.HideRows(0, this.RowCount, bHide))
                    {
                        if (this.HideCols(0, this.ColCount, bHide))
                            success = true;
                        else
                        {
                            this.OnUndo();
                            return false;
                        }
                    }
                    break;
            }
            return success;
        }
		#endregion hideran

        #region getexprrowcol
        /// <summary>Gets the Cell's Expression/Calculation. </summary>
        /// <param name="nRow">[in] Row (zero-based index).</param>
        /// <param name="nCol">[in] Column (zero-based index).</param>
        /// <returns>Returns a String instance containing the expression.</returns>
        public unsafe string GetExpressionRowCol(int nRow, int nCol)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            this.validateRowCol(nRow, nCol);
            // The native call returns a pointer to a char pointer. new string copies the
            // characters up to the terminator, so the result does not follow later edits to the
            // cell.
            return new string(*(char**)(module.GetExpressionRowCol(m_pCtrl, (uint)nRow,(uint)nCol)));
        }
        #endregion getexprrowcol

        #region setexprrowcol

        /// <summary>Sets the Cell's Expression/Calculation after calling SetStyleRowCol to create a modify-cell style. </summary>
        /// <param name="nRow">[in] Row (zero-based index).</param>
        /// <param name="nCol">[in] Column (zero-based index).</param>
        /// <param name="formula">[in] Reference to an expression string.</param>
        /// <returns>true if successful; false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetExpressionRowCol(int nRow, int nCol, string formula)
        {
            // UpdateNow is the redraw default, matching the other convenience overloads.
            return SetExpressionRowCol(nRow, nCol, formula, RedrawFlags.UpdateNow);
		}

        #endregion setexprrowcol

        #region ClearRange

        /// <summary>Clears the value, label, static control, and formula for a range of cells.</summary>
        /// <param name="pRange">[in] Range of cells to clear</param>
        /// <seealso cref="Param.Selections" />
		/// <seealso cref="RedrawGrid" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool ClearCells(Range pRange)
        {
            // Passing true selects the fuller clear of the two-argument overload, as described in
            // the summary above.
            return ClearCells(pRange, true);
		}
        #endregion ClearRange

        #region getvaluerowcol
        /// <summary>Gets the Cell's value. </summary>
        /// <param name="nRow">[in] Row (zero-based index).</param>
        /// <param name="nCol">[in] Column (zero-based index).</param>
        /// <returns>Returns a String instance containing the
        /// value</returns>
        public unsafe String GetValueRowCol(int nRow, int nCol)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            this.validateRowCol(nRow, nCol);
            // Same rules as GetExpressionRowCol: the indices are validated before the uint casts,
            // and the returned string is a copy.
            return new string(*(char**)module.GetValueRowCol(m_pCtrl, (uint)(nRow),(uint)(nCol)));
        }
        #endregion getvaluerowcol

        #region Insert

        /// <summary>Inserts a number of columns and updates the Model. </summary>
		/// <overloads>
		/// <summary>
		/// Inserts a number of columns and updates the Model
		/// using the specified position of the inserted column, the number of column to insert, an array of sizes, and Redraw flags object.
		///  </summary>
		/// <param name="nCol">[in] Column (zero-based index).</param>
		/// <param name="nCount">[in] Column count.</param>
		/// <param name="anWidthArray">[in] An array of <b>int</b> sizes.</param>
		/// <returns>true if successful; false otherwise.</returns>
		/// </overloads>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool InsertCols(int nCol, int nCount, int[] anWidthArray, RedrawFlags redrawFlags)
        {
            // CmdType.Do makes the insert a new undoable step. Undo and Redo replays go through
            // the five-argument overload.
            return InsertCols(nCol, nCount, anWidthArray, redrawFlags, CmdType.Do);
        }

        /// <summary>Inserts a number of columns and updates the Model. </summary>
        /// <param name="nCol">[in] Column (zero-based index).</param>
        /// <param name="nCount">[in] Column count.</param>
        /// <param name="anWidthArray">[in] An array of int sizes.</param>
        /// <returns>true if successful; false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool InsertCols(int nCol, int nCount, int[] anWidthArray)
        {
            return InsertCols(nCol, nCount, anWidthArray, RedrawFlags.UpdateNow, CmdType.Do);
        }


        /// <summary>Inserts a number of rows and updates the Model. </summary>
		/// <overloads>
		/// <summary>
		/// Inserts a number of rows and updates the Model   using the specified position of the inserted row,
		/// the number of rows to insert, an array of sizes, a flag that supports the Undo/Redo functionality, and a Redraw flags object.
		///  </summary>
		/// <param name="nRow">[in] zero-based position of row to insert new rows</param>
		/// <param name="nCount">[in] number of rows to insert</param>
		/// <param name="anHeightArray">[in] An array of <b>int</b> sizes.</param>
		/// <param name="redrawFlags">[in] Redraw flags.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// </overloads>
		/// <seealso cref="RedrawGrid" />
        [return: MarshalAs(UnmanagedType.I1)]
		public bool InsertRows(int nRow, int nCount, int[] anHeightArray, RedrawFlags redrawFlags)
        {
            return InsertRows(nRow, nCount, anHeightArray, redrawFlags, CmdType.Do);
        }
        /// <summary>Inserts a number of rows and updates the Model. </summary>
        /// <param name="nRow">[in] zero-based position of row to insert new rows</param>
        /// <param name="nCount">[in] number of rows to insert</param>
        /// <param name="anHeightArray">[in] An array of <b>int</b> sizes.</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <seealso cref="RedrawGrid" />
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool InsertRows(int nRow, int nCount, int[] anHeightArray)
        {
            return InsertRows(nRow, nCount, anHeightArray, RedrawFlags.UpdateNow, CmdType.Do);
        }
        #endregion

        #region Move

        /// <summary>Moves columns and updates the Model. </summary>
		/// <overloads>
		/// <summary>
		/// Moves columns and updates the Model   using the specified range of columns to move, the destination column, Redraw flags object,
		/// and a flag that supports the Undo/Redo functionality.
		///  </summary>
		/// <param name="nFromCol">[in] zero-based First Column index</param>
		/// <param name="nToCol">[in] zero-based Last Column index</param>
		/// <param name="nDestCol">[in] zero-based Destination Column index</param>
		/// <param name="flags">[in] Redraw flags.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// </overloads>
		/// <seealso cref="Param.Selections" />
		/// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool MoveCols(int nFromCol, int nToCol, int nDestCol, RedrawFlags flags)
        {
			return MoveCols(nFromCol, nToCol, nDestCol, flags, CmdType.Do);
        }

        /// <summary>Moves columns and updates the Model. </summary>
        /// <param name="nFromCol">[in] zero-based First Column index</param>
        /// <param name="nToCol">[in] zero-based Last Column index</param>
        /// <param name="nDestCol">[in] zero-based Destination Column index</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool MoveCols(int nFromCol, int nToCol, int nDestCol)
        {
			return MoveCols(nFromCol, nToCol, nDestCol, RedrawFlags.UpdateNow, CmdType.Do);
        }


        /// <summary>Moves rows and updates the Model. </summary>
        /// <param name="nFromRow">[in] zero-based First Row index</param>
        /// <param name="nToRow">[in] zero-based Last Row index</param>
        /// <param name="nDestRow">[in] zero-based Destination Row index</param>
        /// <param name="flags">[in] Redraw flags</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        /// <seealso cref="RedrawGrid" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool MoveRows(int nFromRow,int nToRow, int nDestRow, RedrawFlags flags)
        {
            return MoveRows(nFromRow, nToRow, nDestRow, flags, CmdType.Do);
        }

        /// <summary>Moves rows and updates the Model. </summary>
        /// <param name="nFromRow">[in] zero-based First Row index</param>
        /// <param name="nToRow">[in] zero-based Last Row index</param>
        /// <param name="nDestRow">[in] zero-based Destination Row index</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        /// <seealso cref="RedrawGrid" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool MoveRows(int nFromRow,int nToRow, int nDestRow)
        {
            return MoveRows(nFromRow, nToRow, nDestRow, RedrawFlags.UpdateNow, CmdType.Do);
        }

        #endregion

        #region Remove


        /// <summary>Removes columns and updates the Model. </summary>
		/// <overloads>
		/// <summary>
		/// Removes columns and updates the Model   using the specified zero-based index of the first and last Column objects,
		/// a Redraw flags flag and a flag that supports the Undo/Redo functionality.
		///  </summary>
		/// <param name="nFromCol">[in] zero-based index of first Column to remove</param>
		/// <param name="nToCol">[in] zero-based index of last Column to remove</param>
		/// <param name="flags">[in] Redraw flags</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool RemoveCols(int nFromCol, int nToCol, RedrawFlags flags)
        {
			return RemoveCols(nFromCol, nToCol, flags, CmdType.Do);
        }

        /// <summary>Removes columns and updates the Model. </summary>
        /// <param name="nFromCol">[in] zero-based index of first Column to remove</param>
        /// <param name="nToCol">[in] zero-based index of last Column to remove</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool RemoveCols(int nFromCol, int nToCol)
        {
			return RemoveCols(nFromCol, nToCol, RedrawFlags.UpdateNow, CmdType.Do);
        }


        /// <summary>Removes rows and updates the Model. </summary>
		/// <overloads>
		/// <summary>
		/// Removes rows and updates the Model   using the specified zero-based index of the first and last Row objects,
		/// a Redraw flags flag and a flag that supports the Undo/Redo functionality.
		///  </summary>
		/// <param name="nFromRow">[in] zero-based index of first Row to remove</param>
		/// <param name="nToRow">[in] zero-based index of last Row to remove</param>
		/// <param name="flags">[in] Redraw flags.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool RemoveRows(int nFromRow, int nToRow, RedrawFlags flags)
        {
			return RemoveRows(nFromRow, nToRow, flags, CmdType.Do);
        }

        /// <summary>Removes rows and updates the Model. </summary>
        /// <param name="nFromRow">[in] zero-based index of first Row to remove</param>
        /// <param name="nToRow">[in] zero-based index of last Row to remove</param>
        /// <returns>true if successful, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool RemoveRows(int nFromRow, int nToRow)
        {
			return RemoveRows(nFromRow, nToRow, RedrawFlags.UpdateNow, CmdType.Do);
        }

        #endregion

        #region move cells

        /// <summary>Moves cells and updates the Model.</summary>
        /// <overloads>
        /// <summary>
        ///  Moves cells and updates the Model 
        /// using a range of cells, the first Row and Column to insert,
        /// a flag that supports the Undo/Redo functionality, 
        /// a flag that controls redrawing, and flags for controlling
        /// the overlap of cells.
        /// </summary>
        /// <param name="pRange">[in] Range to move</param>
        /// <param name="nRow">[in] destination Row</param>
        /// <param name="nCol">[in] destination Column</param>
        /// <param name="flags">[in] Redraw flags </param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool MoveCells(Range pRange, int nRow, int nCol, RedrawFlags flags)
        {
            return MoveCells(pRange, nRow, nCol, flags, CmdType.Do);
        }

        /// <summary>Moves cells and updates the Model.</summary>
        /// <param name="pRange">[in] Range to move</param>
        /// <param name="nRow">[in] destination Row</param>
        /// <param name="nCol">[in] destination Column</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        /// <exception cref="System.ObjectDisposedException"/>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool MoveCells(Range pRange, int nRow, int nCol)
        {
            return MoveCells(pRange, nRow, nCol, RedrawFlags.UpdateNow, CmdType.Do);
        }

        /// <summary>Moves cells and updates the Model.</summary>
        /// <param name="pRange">[in] Range to move</param>
        /// <param name="nRow">[in] destination Row</param>
        /// <param name="nCol">[in] destination Column</param>
        /// <param name="flags">[in] Redraw flags</param>
        /// <param name="ctCmd">[in] Command type (Do/Undo/Redo)</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <exception cref="System.ObjectDisposedException"/>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool MoveCells(Range pRange, int nRow, int nCol, RedrawFlags flags, CmdType ctCmd)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            this.validateRange(pRange);
            // The range is validated here, but the destination row and column go to the native
            // call unchecked.
            return module.MoveCells(m_pCtrl, pRange, nRow, nCol, flags, ctCmd);
        }

        #endregion
        #region copy cells

        /// <summary>Copies cells and updates the Model.</summary>
        /// <param name="pRange">[in] Range to copy. </param>
        /// <param name="nRow">[in] destination Row</param>
        /// <param name="nCol">[in] destination Column</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool CopyCells(Range pRange, int nRow, int nCol)
        {
            return CopyCells(pRange, nRow, nCol, RedrawFlags.UpdateNow);
        }

        /// <summary>Copies cells and updates the Model.</summary>
        /// <param name="pRange">[in] Range to copy. </param>
        /// <param name="nRow">[in] destination Row</param>
        /// <param name="nCol">[in] destination Column</param>
        /// <param name="flags">[in] Redraw flags</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <exception cref="System.ObjectDisposedException"/>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool CopyCells(Range pRange, int nRow, int nCol, RedrawFlags flags)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            this.validateRange(pRange);
            // Unlike MoveCells there is no CmdType parameter, so a copy cannot be issued as an
            // Undo or Redo replay from this API.
            return module.CopyCells(m_pCtrl, pRange, nRow, nCol, flags);
        }
        #endregion

        #region SelectRange
        /// <summary>Performs a selection of cells.</summary>
		/// <overloads>
		/// <summary>
		/// Performs a selection of cells   using the specified range of cells, a flag that supports the Undo/Redo functionality,
		/// and a flag that indicates the selection is to be canceled (true) or deselected (false).
		///  </summary>
		/// <param name="pRange">[in] Range of cells.</param>
		/// <param name="bSelect">[in] A flag that selects or deselects a range.</param>
		/// </overloads>
		/// <seealso cref="Param.Selections" />
		/// <seealso cref="Selections.RedrawFlags" />
        public virtual void SelectRange(Range pRange, [MarshalAs(UnmanagedType.I1)] bool bSelect)
        {
            // Passing true for bUpdate repaints the window right after the selection changes.
            SelectRange(pRange, bSelect, true);
        }

        /// <summary>Performs a selection of cells.</summary>
        /// <param name="pRange">[in] Range of cells.</param>
        /// <param name="bSelect"> [in]  A flag that selects or deselects a range.</param>
        /// <param name="bUpdate"> [in]  Update window after selecting (suppress flicker).</param>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        public virtual unsafe void SelectRange(Range pRange, [MarshalAs(UnmanagedType.I1)] bool bSelect, 
            [MarshalAs(UnmanagedType.I1)] bool bUpdate)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            this.validateRange(pRange);
            module.SelectRange(m_pCtrl,pRange, bSelect, bUpdate);
        }
        #endregion selectrange
        #region width

        /// <summary>Sets the width of a range of columns and updates the Model.</summary>
		/// <overloads>
		/// <summary>
		/// Sets the width of a range of columns and updates the Model   using the specified range of columns,
		/// the width, an array of column widths, a Redraw flags flag value and
		/// a flag that supports the Undo/Redo functionality.
		/// </summary>
		/// <param name="nFromCol">[in] zero-based index of first column</param>
		/// <param name="nToCol">[in] zero-based index of last Column</param>
		/// <param name="nWidth">[in] Width</param>
		/// <param name="anWidthArray">[in] array of Widths</param>
		/// <param name="flags">[in] Redraw flags</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// </overloads>
		/// <seealso cref="Param.Selections" />
		/// <seealso cref="Selections.RedrawFlags" />
		[return: MarshalAs(UnmanagedType.I1)]
		public bool SetColWidth(int nFromCol, int nToCol, int nWidth, int[] anWidthArray, RedrawFlags flags)
        {
            // Each width overload ends in the six-argument version with CmdType.Do.
            return SetColWidth(nFromCol, nToCol, nWidth, anWidthArray, flags, CmdType.Do);
        }


        /// <summary>Sets the width of a range of columns and updates the Model. </summary>
        /// <param name="nFromCol">[in] zero-based index of first column</param>
        /// <param name="nToCol">[in] zero-based index of last Column</param>
        /// <param name="nWidth">[in] Width</param>
        /// <param name="anWidthArray">[in] array of Widths</param>
        /// <returns>true if successful, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetColWidth(int nFromCol, int nToCol, int nWidth, int[] anWidthArray)
        {
			return SetColWidth(nFromCol, nToCol, nWidth, anWidthArray, RedrawFlags.UpdateNow, CmdType.Do);
        }
        #endregion width
        #region height

        /// <summary>Sets the height of a range of rows and updates the Model. </summary>
        /// <param name="nFromRow">[in] zero-based index of first row </param>
        /// <param name="nToRow">[in] zero-based index of last row</param>
        /// <param name="nHeight">[in] Height to set</param>
        /// <param name="anHeightArray">[in] An array of row heights.  The array must have an element for every row in the range.</param>
        /// <param name="flags">[in] Redraw flags</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetRowHeight(int nFromRow, int nToRow, int nHeight, int[] anHeightArray, RedrawFlags flags)
        {
            // The anHeightArray argument must hold one entry for every row in the range, as stated
            // in its parameter comment.
            return SetRowHeight(nFromRow, nToRow, nHeight, anHeightArray, flags, CmdType.Do);
        }

        /// <summary>Sets the height of a range of rows and updates the Model. </summary>
        /// <param name="nFromRow">[in] zero-based index of first row </param>
        /// <param name="nToRow">[in] zero-based index of last row</param>
        /// <param name="nHeight">[in] Height to set</param>
        /// <param name="anHeightArray">[in] An array of row heights.  The array must have an element for every row in the range.</param>
        /// <returns>true if successful, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetRowHeight(int nFromRow, int nToRow, int nHeight, int[] anHeightArray)
        {
            return SetRowHeight(nFromRow, nToRow, nHeight, anHeightArray, RedrawFlags.UpdateNow, CmdType.Do);
        }

        #endregion
        #region get_width

        /// <summary>Returns the width of a column at a given index. </summary>
        /// <overloads>
        /// <summary>
        /// Returns the width of a column at a given index (zero-based).
        /// </summary>
        /// <param name="nCol">[in] zero-based column index</param>
        /// <returns>Returns the Width, in pixels, of the specified column.</returns>
        /// </overloads>
        public virtual unsafe int GetColWidth(int nCol)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.GetColWidth(m_pCtrl, nCol);
        }
        #endregion
        #region get_height

        /// <summary>Returns the height of a row at a given index in pixels. </summary>
        /// <overloads>
        /// <summary>
        /// Returns the height of a row at a given index (zero-based).
        /// </summary>
        /// <param name="nRow">[in] zero-based row index</param>
        /// <returns>Returns the Height, in pixels, of the specified row.</returns>
        /// </overloads>
        public virtual unsafe int GetRowHeight(int nRow)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.GetRowHeight(m_pCtrl, nRow);
        }
        #endregion

        #region resizerowheight  to fit
        /// <summary>Resizes a row or range of rows to exactly fit the data.</summary>
        /// <param name="pRange">[in] Must specify a row range.</param>
        /// <returns>true if successful, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool ResizeRowHeightsToFit(Range pRange)
        {
			// The defaults resize covered (spanned) cells too and redraw immediately.
			return ResizeRowHeightsToFit(pRange, true, RedrawFlags.UpdateNow);
        }

        /// <summary>Resizes a row or range of rows to exactly fit the data.</summary>
		/// <overloads>
		/// <summary>
		/// Resizes a row or range of rows to exactly fit the data   using the specified range of cells
		/// and a flag that specifies whether to resize the selected cells when a
		/// span exceeds the selected range.
		///  </summary>
		/// <param name="pRange">[in] Must specify a row range. </param>
		/// <param name="bResizeCoveredCells">[in] Resize selected cells when span exceeds range.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// </overloads>
		/// <seealso cref="Param.Selections" />
		/// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool ResizeRowHeightsToFit(Range pRange, [MarshalAs(UnmanagedType.I1)] bool bResizeCoveredCells)
        {
			return ResizeRowHeightsToFit(pRange, bResizeCoveredCells, RedrawFlags.UpdateNow);
        }


        /// <summary>Resizes a row or range of rows to exactly fit the data.</summary>
		/// <overloads>
		/// <summary>
		/// Resizes a row or range of rows to exactly fit the data   using the specified range of cells, a flag that controls redrawing,
		/// and a flag that specifies whether to resize the selected cells when a
		/// span exceeds the selected range.
		///  </summary>
		/// <param name="pRange">[in] Must specify a row range. </param>
		/// <param name="bResizeCoveredCells">[in] Resize selected cells when span exceeds range.</param>
		/// <param name="redrawFlags">[in] Flags that control redrawing of the grid.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// </overloads>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool ResizeRowHeightsToFit(Range pRange, 
			[MarshalAs(UnmanagedType.I1)] bool bResizeCoveredCells, RedrawFlags redrawFlags)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			return module.ResizeRowHeightsToFit(m_pCtrl,pRange,bResizeCoveredCells,redrawFlags);
		}

		#endregion

		#region resizecolwidth to fit

        /// <summary>Resizes an individual column or range of columns to fit.</summary>
        /// <param name="pRange">[in] Range of cells to use to determine column widths.</param>
        /// <returns>true if successful, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool ResizeColWidthsToFit(Range pRange)
        {
			return ResizeColWidthsToFit(pRange, true, RedrawFlags.UpdateNow);
        }


        /// <summary>Resizes an individual column or range of columns to fit. </summary>
        /// <param name="pRange">[in] Range of cells to use to determine column widths.</param>
        /// <param name="bResizeCoveredCells"> [in]  A flag or flags to control how the command resizes when a cell span exceeds the selected range.</param>
        /// <returns>true if successful, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool ResizeColWidthsToFit(Range pRange, [MarshalAs(UnmanagedType.I1)] bool bResizeCoveredCells)
        {
			return ResizeColWidthsToFit(pRange, bResizeCoveredCells, RedrawFlags.UpdateNow);
        }


        /// <summary>Resizes an individual column or range of columns to fit. </summary>
        /// <param name="pRange">[in] Range of cells to use to determine column widths.</param>
        /// <param name="bResizeCoveredCells"> [in]  A flag or flags to control how the command resizes when a cell span exceeds the selected range.</param>
        /// <param name="redrawFlags">[in] Flags that control redrawing of the grid.</param>
        /// <returns>true if successful, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public unsafe bool ResizeColWidthsToFit(Range pRange, 
            [MarshalAs(UnmanagedType.I1)] bool bResizeCoveredCells, RedrawFlags redrawFlags)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.ResizeColWidthsToFit(m_pCtrl,pRange, bResizeCoveredCells,redrawFlags);
        }
		#endregion resizecol

		#region SetValueRange

        /// <summary>Sets the default value property of a <see cref="Style"/> range.</summary>
		/// <overloads>
		/// <summary>
		/// Sets the default value property of a range   using the specified range, Style object,
		/// a flag that supports copying cell spans,
		/// and a flag that controls redrawing.
		///  </summary>
		/// <param name="pRange">[in] Range of cells.</param>
		/// <param name="pStyle">[in]  Reference to a Style object containing values for the range.</param> 
		/// <param name="mt">[in] An enumeration indicating how the new style should be combined with 
		/// existing formatting.</param>
		/// <param name="nType">[in] Flags: copy spans or not.</param>
		/// <seealso cref="Param.Selections" />
		/// <seealso cref="Selections.RedrawFlags" />
		/// <returns>true if successful; false otherwise.</returns>
		/// <seealso cref="CellModifyType" />
		/// </overloads>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool SetValueRange(Range pRange, Style pStyle, CellModifyType mt, int nType)   
        {
            return SetValueRange(pRange, pStyle, mt, nType, RedrawFlags.UpdateNow);
        }

        /// <summary>Sets the default value property of a <see cref="Style"/> range. </summary>
        /// <param name="pRange">[in] Range of cells.</param>
        /// <param name="pStyle">[in]  Reference to a Style object containing values for the range.</param>        
        /// <param name="mt">[in] An enumeration indicating how the new style should be combined with 
        /// existing formatting.</param>
        /// <returns>true if successful; false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetValueRange(Range pRange, Style pStyle, CellModifyType mt)   
        {
            // nType 0 is the value used whenever the caller does not pass one.
            return SetValueRange(pRange, pStyle, mt, 0, RedrawFlags.UpdateNow);
        }


        /// <summary>Sets the default value property of a Style range. </summary>
        /// <param name="pRange">[in] Range of cells.</param>
        /// <param name="pStyle">[in]  Reference to a Style object containing values for the range.</param>
        /// <returns>true if successful; false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetValueRange(Range pRange, Style pStyle)   
        {
            // Override is the default merge mode, so the new style replaces the existing
            // formatting rather than combining with it.
            return SetValueRange(pRange, pStyle, CellModifyType.Override, 0, RedrawFlags.UpdateNow);
        }

		#endregion SetValueRange

		#region SetCoveredCellsRowCol

        /// <summary>Sets the span of cells.</summary>
		/// <overloads>
		/// <summary>
		/// Sets the span of cells   using the specified  the start Row and Column,
		/// the ending Row and Column, Redraw flags object, and a flag that supports the Undo/Redo functionality.
		///  </summary>
		/// <param name="nRow">[in] Row (zero-based index).</param>
		/// <param name="nCol">[in] Column (zero-based index).</param>
		/// <param name="nToRow">[in] Row end (zero-based index).</param>
		/// <param name="nToCol">[in] Column end (zero-based index).</param>
		/// <param name="flags">[in] Redraw flags.</param>
		/// <returns>true if successful; false otherwise.</returns>
		/// </overloads>
		/// <seealso cref="Param.Selections" />
		/// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
		public bool SetCoveredCellsRowCol(int nRow, int nCol, int nToRow, int nToCol, RedrawFlags flags)
		{
            return SetCoveredCellsRowCol(nRow, nCol, nToRow, nToCol, flags, CmdType.Do);
		}

		/// <summary>Sets the span of cells.</summary> 
		/// <param name="nRow">[in] Row (zero-based index).</param>
		/// <param name="nCol">[in] Column (zero-based index).</param>
		/// <param name="nToRow">[in] Row end (zero-based index).</param>
		/// <param name="nToCol">[in] Column end (zero-based index).</param>
		/// <returns>true if successful; false otherwise.</returns>
		/// <seealso cref="Param.Selections" />
		/// <seealso cref="Selections.RedrawFlags" />
		[return: MarshalAs(UnmanagedType.I1)]
		public bool SetCoveredCellsRowCol(int nRow, int nCol, int nToRow, int nToCol)
		{
            return SetCoveredCellsRowCol(nRow, nCol, nToRow, nToCol, RedrawFlags.UpdateNow, CmdType.Do);
        }

		/// <summary>Sets the span of cells.</summary> 
		/// <param name="nRow">[in] Row (zero-based index).</param>
		/// <param name="nCol">[in] Column (zero-based index).</param>
		/// <param name="nToRow">[in] Row end (zero-based index).</param>
		/// <param name="nToCol">[in] Column end (zero-based index).</param>
		/// <param name="flags">[in] Redraw flags.</param>
		/// <param name="ctCmd">[in] Command type (Do/Undo/Redo)</param>
		/// <returns>true if successful; false otherwise.</returns>
		/// <exception cref="System.ObjectDisposedException"/>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool SetCoveredCellsRowCol(int nRow, int nCol, int nToRow, int nToCol, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			// The whole rectangle is validated as one Range, so both corners must lie inside the
			// grid before the span is sent.
			this.validateRange(Range.Cells(nRow, nCol, nToRow, nToCol));
			return module.SetCoveredCellsRowCol(m_pCtrl, nRow, nCol, nToRow, nToCol, flags, ctCmd);
		}
		#endregion // SetCoveredCellsRowCol
		#region LockUpdates

        /// <summary>Locks out updates and recalculations of formulas and discontinues redraws.</summary>
		/// <returns>Returns true if successful; false otherwise.</returns>
		/// <seealso cref="Param.Selections" />
		/// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
		public bool LockUpdate()
		{
            // Passing true locks updates. Initialize and EndInit release the lock with
            // LockUpdate(false).
            return LockUpdate(true);
		}
		#endregion LockUpdates
		#region GetFontHeight

        /// <summary>Returns the height of the default font previously specified using Param::SetFont . </summary>
        /// <returns>the height of the default font previously specified using Param::SetFont.</returns>
        public virtual unsafe int GetFontHeight()
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.GetFontHeight(m_pCtrl);
        }
		#endregion GetFontHeight
		#region GetFontWidth

        /// <summary>Returns the average character width of the current default font. </summary>
        /// <returns>Returns the average character width of the current default font.</returns>
        /// <remarks>It does not include the kerning space between characters.</remarks>
        public virtual unsafe int GetFontWidth()
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.GetFontWidth(m_pCtrl);
        }
        #endregion GetFontWidth
        #region def grid line

        /// <summary>Sets the gridline mode to either show or hide gridlines between
        /// the header and data cells when printing. </summary>
        /// <param name="bSet">[in] true if gridlines are set to show, false otherwise.</param>
        public unsafe void SetGridRect([MarshalAs(UnmanagedType.I1)] bool bSet)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            module.SetGridRect(&this.m_pCtrl->CGXGridCore,bSet? 1: 0,0);
        }

        /// <summary>Specifies visual properties for the "New Look" Grid.</summary>
		/// <overloads>
		/// <summary>
		/// Specifies visual properties for the "New Look" Grid   using a flag that indicates if
		/// OG-Office Grid-style vertical  and horizontal scrollbars are drawn.
		///  </summary>
		/// <param name="bEnabled">[in] true enables the OG-Office Grid-style scroll bars (via the "Macintosh
		/// architecture" drawing code), false disables them.</param>
		/// <param name="style">[in] One of the "GridLineStyle" enumeration values.</param>
		/// <param name="nNoHeaderBorders">[in] to NOT display header borders</param>
		/// </overloads>
		public static void SetNewGridLineMode([MarshalAs(UnmanagedType.I1)] bool bEnabled, GridLineStyle style,
			[MarshalAs(UnmanagedType.I1)] bool nNoHeaderBorders)
		{
			// Static and with no grid instance, so the setting is not tied to any one GridControl.
			module.GXSetNewGridLineMode((bEnabled? 1: 0), (uint)style, nNoHeaderBorders? 1: 0);
		}

		/// <summary>Specifies visual properties for the "New Look" Grid.</summary>
		/// <param name="bEnabled">[in] true enables OG-Office Grid-style scroll bars (via the "Macintosh
		/// architecture" drawing code), false disables them.</param>
		/// <param name="style">[in] One of the GridLineStyle enumeration values.</param>
		public static void SetNewGridLineMode([MarshalAs(UnmanagedType.I1)] bool bEnabled, GridLineStyle style)
		{
			// This overload always passes 1 for the header-border argument.
			module.GXSetNewGridLineMode((bEnabled? 1: 0), (uint)style, 1);
		}

		/// <summary>Specifies visual properties for the "New Look" Grid.</summary>
		/// <param name="bEnabled">[in] true enables the OG-Office Grid-style scroll bars. 
		/// (via the "Macintosh architecture" drawing code), false disables them.</param>
		public static void SetNewGridLineMode([MarshalAs(UnmanagedType.I1)] bool bEnabled)
		{
			// The style passed here is the raw value 2u, the same value the parameterless overload
			// sends. Keep the two equal if the default style changes.
			module.GXSetNewGridLineMode((bEnabled? 1: 0), 2u, 1);
		}

        /// <summary>Enables the "New Look" Grid with the default grid line style. </summary>
        /// <seealso cref="OGUtilities::SetNewGridLineMode"/>
        public static void SetNewGridLineMode()
        {
            // All three arguments are fixed: enabled, style 2, and 1 for the header-border flag.
            module.GXSetNewGridLineMode(1, 2, 1);
        }

        /// <summary>Sets the drawing style for the grid's cell borders. </summary>
        /// <param name="style">[in] One of the GridLineStyle enumeration values.</param>
        public unsafe void SetGridLineStyle(GridLineStyle style)
        {
            innerParam.GridParam->m_nGridLineStyle = (short)style;
        }
		#endregion def grid line

		#region undo rule

		///<summary>Determines whether undo will remember the changes made to the Grid.</summary>
		/// <value>Pass true to enable the storage of Undo information (a "snapshot" of the state of the grid is 
		/// taken after each Do operation). By default, Undo functionality is enabled with only one level of undo. 
		/// With each operation, the undo information is replaced with the new information.</value>
		[
		Browsable(false)
		]
		public unsafe bool EnableUndo
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get
			{
				// Any nonzero native value counts as enabled.
				return (module.IsEnableUndo(innerParam.GridParam) == 0)? false: true;
			}
			[param: MarshalAs(UnmanagedType.I1)]
			set
			{
				module.EnableUndo(innerParam.GridParam, value? 1: 0);
			}
		}
		#endregion			

		#region float cell property

		/// <summary>Determines whether the float cell expression cell will be evaluated.</summary>
		/// <value>One of the FloatCellsMode values.</value>
		[
		DefaultValue(FloatCellsMode.Disable),
		Category("Behavior")
		]
		public unsafe FloatCellsMode FloatCells
		{
			set
			{
				// Before the handle exists the mode is only cached in m_nFloatCells. Initialize
				// applies it through the FloatCells setter once the native grid exists.
				if (!this.IsHandleCreated)
					this.m_nFloatCells = value;
				else
					this.SetFloatCellsMode(value, true);
			}
			get
			{
				if (!this.IsHandleCreated)
					return this.m_nFloatCells;
				// Native code 1 reads back as DelayEval and 2 as EvalOnDisplay. Any other value,
				// including 0, reads back as Disable, so the getter and SetFloatCellsMode
				// round-trip only these three modes.
				switch(module.GetFloatCellsMode(&this.m_pCtrl->CGXGridCore))
				{
					case 1:
						return FloatCellsMode.DelayEval;
					case 2:
						return FloatCellsMode.EvalOnDisplay;
					default:
						return FloatCellsMode.Disable;
				}
			}
		}

        /// <summary>Sets whether float cell expression cells will be evaluated. </summary>
        /// <param name="fcm">The FloatCellsMode to set.</param>
        /// <param name="bRedraw">[in] Flag indicating whether a redraw should occur.</param>
        public unsafe void SetFloatCellsMode(FloatCellsMode fcm, [MarshalAs(UnmanagedType.I1)] bool bRedraw)
        {
            // Before the handle exists this method does nothing and caches nothing, unlike the
            // FloatCells setter. A mode set this way too early is lost.
            if (this.IsHandleCreated)
		{        
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
	        switch(fcm)
		    {
		        case FloatCellsMode.DelayEval:
			        module.SetFloatCellsMode(&this.m_pCtrl->CGXGridCore,1, (bRedraw? 1: 0));
				    break;
		        case FloatCellsMode.EvalOnDisplay:
			        module.SetFloatCellsMode(&this.m_pCtrl->CGXGridCore,2, (bRedraw? 1: 0));
				    break;
		        // Disable and any value outside the enum are both written as 0.
		        default:
			        module.SetFloatCellsMode(&this.m_pCtrl->CGXGridCore,0, (bRedraw? 1: 0));
				    break;
		    }
		}
        }
        #endregion floatcell

        #region MergeCells

        /// <summary>Determine whether the cell spans are handled. </summary>
        /// <value>Returns one of the MergeCellsMode values.</value>
        [
        DefaultValue(typeof(MergeCellsMode), "Disable"),
        Category("Behavior")
        ]
		public unsafe MergeCellsMode MergeCells
        {
            set
            {
                if (!this.IsHandleCreated)
                    this.m_nMergeCells = value;
                else
                    this.SetMergeCellsMode(value, true);
            }
            get
            {
                if (!this.IsHandleCreated)
                    return this.m_nMergeCells;
                // The native value is compared for equality with 1, 2, 4, 8 and 16. Any other
                // value reads as Disable, including a combination of those bits, since
                // SetMergeCellsMode only ever writes one of them.
                switch(module.GetMergeCellsMode(&this.m_pCtrl->CGXGridCore))
                {
                    case 1:
                        return MergeCellsMode.DelayEval;
                    case 2:
                        return MergeCellsMode.EvalOnDisplay;
                    case 4:
                        return MergeCellsMode.HorizontalOnly;
                    case 8:
                        return MergeCellsMode.VerticalOnly;
                    case 16:
                        return MergeCellsMode.MergeOverHidden;
                    default:
                        return MergeCellsMode.Disable;
                }
            }
        }

        /// <summary>Sets whether the grid handles cell spans. </summary>
        /// <param name="mcm">MergeCellsMode to set.</param>
        /// <param name="bRedraw">Perform a redraw.</param>
        public unsafe void SetMergeCellsMode(MergeCellsMode mcm, [MarshalAs(UnmanagedType.I1)] bool bRedraw) 
        {
            if (this.IsHandleCreated)
            {        
                if (this.m_pCtrl == null)
                    throw new System.ObjectDisposedException(typeof(GridControl).ToString());
                // Each mode is written as its own native code. The getter above must keep the same
                // table.
                switch(mcm)
                {
                    case MergeCellsMode.DelayEval:
                        module.SetMergeCellsMode(&this.m_pCtrl->CGXGridCore,1, (bRedraw? 1: 0));
                        break;
                    case MergeCellsMode.EvalOnDisplay:
                        module.SetMergeCellsMode(&this.m_pCtrl->CGXGridCore,2, (bRedraw? 1: 0));
                        break;
                    case MergeCellsMode.HorizontalOnly:
                        module.SetMergeCellsMode(&this.m_pCtrl->CGXGridCore,4, (bRedraw? 1: 0));
                        break;
                    case MergeCellsMode.VerticalOnly:
                        module.SetMergeCellsMode(&this.m_pCtrl->CGXGridCore,8,  (bRedraw? 1: 0));
                        break;
                    case MergeCellsMode.MergeOverHidden:
                        module.SetMergeCellsMode(&this.m_pCtrl->CGXGridCore,16, (bRedraw? 1: 0));
                        break;
                    default:
                        module.SetMergeCellsMode(&this.m_pCtrl->CGXGridCore,0, (bRedraw? 1: 0));
                        break;
                }
            }
        }
        #endregion end mergecells

        #region activate current cell

        /// <summary>Detects whether the current cell is active. </summary>
        /// <overloads>
        /// <summary>
        /// Returns true when the current cell is active, i.e the associated edit control is visible.
        /// </summary>
        /// <returns>Returns true when the current cell is active, i.e the associated edit control is visible.</returns>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public unsafe bool IsActiveCurrentCell()
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return _cast._bool(module.IsActiveCurrentCell(&m_pCtrl->CGXGridCore));
        }
        #endregion end activate current cell

        #region is current cell RowCol
        /// <summary>Detects whether a cell is the current cell. </summary>
        /// <overloads>
        /// <summary>
        ///  Detects whether a cell is the current cell 
        /// based on the Row, the RowCol flag, and the print flag.
        /// </summary>
        /// <param name="nRow"> [in]  zero-based index row</param>
        /// <param name="nCol"> [in]  RowCol flag (currently only 'invalid' is supported.)</param>
        /// <param name="bIgnorePrint"> [in]  Ignore print flags.</param>
        /// <returns>Returns true if the the specified cell is current, false otherwise.</returns>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public unsafe bool IsCurrentCell(int nRow, RowCol nCol, [MarshalAs(UnmanagedType.I1)]bool bIgnorePrint)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            // RowCol values are cast to uint like row indices, so the native side gets one
            // unsigned argument type for either form. No index validation happens in any
            // IsCurrentCell overload.
            return _cast._bool(module.IsCurrentCell(m_pCtrl, (uint)nRow, (uint)nCol, (bIgnorePrint? 1: 0)));
        }

        /// <summary>Detects whether a cell is the current cell. </summary>
        /// <overloads>
        /// <summary>
        ///  Detects whether a cell is the current cell 
        /// based on the Row and RowCol flags.
        /// </summary>
        /// <param name="nRow"> [in]  zero-based index row</param>
        /// <param name="nCol"> [in]  RowCol flag (currently only 'invalid' is supported.)</param>
        /// <returns>Returns true if the the specified cell is current, false otherwise.</returns>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool IsCurrentCell(int nRow, RowCol nCol)
        {
            return IsCurrentCell(nRow, nCol, false);
        }


        /// <summary>Detects whether a cell is the current cell. </summary>
        /// <overloads>
        /// <summary>
        ///  Detects whether a cell is the current cell 
        /// based on a RowCol flag, a Column and the print flag.
        /// </summary>
        /// <param name="nRow"> [in]  RowCol flag (currently only 'invalid' is supported.)</param>
        /// <param name="nCol"> [in]  zero-based index Column</param>
        /// <param name="bIgnorePrint"> [in]  Ignore print flags.</param>
        /// <returns>Returns true if the the specified cell is current, false otherwise.</returns>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public unsafe bool IsCurrentCell(RowCol nRow, int nCol, [MarshalAs(UnmanagedType.I1)]bool bIgnorePrint)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return _cast._bool(module.IsCurrentCell(m_pCtrl, (uint)nRow, (uint)nCol, (bIgnorePrint? 1: 0)));
        }

        /// <summary>Detects whether a cell is the current cell. </summary>
        /// <overloads>
        /// <summary>
        ///  Detects whether a cell is the current cell 
        /// based on a RowCol flag and a Column.
        /// </summary>
        /// <param name="nRow"> [in]  RowCol flag (currently only 'invalid' is supported.)</param>
        /// <param name="nCol"> [in]  zero-based index Column</param>
        /// <returns>Returns true if the the specified cell is current, false otherwise.</returns>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool IsCurrentCell(RowCol nRow, int nCol)
        {
            return IsCurrentCell(nRow, nCol, false);
        }

        /// <summary> Detects whether a cell is the current cell </summary>
        /// <overloads>
        ///<summary>Detects whether a cell is the current cell 
        /// based on the Row, Column, and the print flag.</summary>
        /// <param name="nRow"> [in]  zero-based index row</param>
        /// <param name="nCol"> [in]  zero-based index Column</param>
        /// <param name="bIgnorePrint"> [in]  Ignore print flags.</param>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public unsafe bool IsCurrentCell(int nRow, int nCol, [MarshalAs(UnmanagedType.I1)]bool bIgnorePrint)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return _cast._bool(module.IsCurrentCell(m_pCtrl, (uint)nRow, (uint)nCol, (bIgnorePrint? 1: 0)));
        }

        /// <summary>Detects whether a cell is the current cell. </summary>
        /// <overloads>
        /// <summary>
        ///  Detects whether a cell is the current cell 
        /// based on the Row and Column.
        /// </summary>
        /// <param name="nRow"> [in]  zero-based index row</param>
        /// <param name="nCol"> [in]  zero-based index Column</param>
        /// <returns>Returns true if the the specified cell is current, false otherwise.</returns>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool IsCurrentCell(int nRow, int nCol)
        {
            return IsCurrentCell(nRow, nCol, false);
        }

        /// <summary>Detects whether a cell is the current Row. </summary>
        /// <param name="nRow"> [in]  zero-based index row</param>
        /// <returns>Returns true if the the specified row is current, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool IsCurrentCell(int nRow)
        {
            // RowCol.Invalid as the column asks about the row alone, as the summary above
            // describes.
            return IsCurrentCell(nRow, RowCol.Invalid, false);
        }

        /// <summary>Use to determine if the current cell is active. </summary>
        /// <overloads>
        /// <summary>
        /// True if current cell is active
        /// </summary>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public unsafe bool IsCurrentCell(RowCol nRow, RowCol nCol, [MarshalAs(UnmanagedType.I1)]bool bIgnorePrint)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return _cast._bool(module.IsCurrentCell(m_pCtrl, (uint)nRow, (uint)nCol, (bIgnorePrint? 1: 0)));
        }

        /// <summary>Use to determine if the current cell is active. </summary>
        /// <overloads>
        /// <summary>
        /// True if current cell is active
        /// </summary>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool IsCurrentCell(RowCol nRow, RowCol nCol)
        {
            return IsCurrentCell(nRow, nCol, false);
        }

        /// <summary>Detects whether a cell is the current Row. </summary>
        /// <param name="nRow"> [in]  RowCol flag (currently only 'invalid' is supported.)</param>
        /// <returns>Returns true if the the specified cell is current, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool IsCurrentCell(RowCol nRow)
        {
            return IsCurrentCell(nRow, RowCol.Invalid, false);
        }

        /// <summary>Use to determine if the current cell is active. </summary>
        /// <overloads>
        /// <summary>
        /// True if current cell is active
        /// </summary>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool IsCurrentCell()
        {
            // Both positions are Invalid, so this asks only whether a current cell exists,
            // ignoring print flags.
            return IsCurrentCell(RowCol.Invalid, RowCol.Invalid, false);
        }

        /// <summary>Resets current cell to Row = -1 and Column = -1. </summary>
        /// <overloads>
        /// <summary>
        /// Resets current cell to Row = -1 and Column = -1   depending on the <see
        /// cref="Param::RowHeaders"/> and <see cref="Param::ColHeaders"/> properties.
        ///  </summary>
        /// </overloads>
        /// <seealso cref="Param::RowHeaders"/>
        /// <seealso cref="Param::ColHeaders"/>
        public void ResetCurrentCell()
        {
            // Passing true is the default for the one-argument overload.
            ResetCurrentCell(true);
        }
        #endregion end is current cell

        #region GetSelectedCols

        /// <summary> Gets the selected columns.</summary> 
		/// <overloads>
		/// <summary>
		/// Gets the selected columns   using a flag as to whether to only return column that cover the entire Row and a return list object.
		///  </summary>
		/// <returns>An <b>array of int's</b> containing the selected columns zero-based index.
		/// </returns>
		/// </overloads>
		public Array GetSelectedCols()
		{
			// Defaults: every selected column is returned, not only columns covering whole rows,
			// and true is passed as the second argument.
			return GetSelectedCols(false, true);
		}

        /// <summary> Gets the selected columns.</summary>
        /// <param name="bRangeColsOnly">[in] TRUE if this function should only return column that completely cover
        /// the range of columns in each Row, FALSE if every column should be returned.</param>
        /// <returns>An <b>array of int's</b> containing the Columns (zero-based index).
        /// </returns>
        public Array GetSelectedCols([MarshalAs(UnmanagedType.I1)] bool bRangeColsOnly)
        {
			return GetSelectedCols(bRangeColsOnly, true);
        }

		///<summary>Gets the selected rows.</summary>
		/// <returns>An <b>array of int</b>'s representing the Rows selected in the Grid.</returns>
		public Array GetSelectedRows()
		{
			return GetSelectedRows(false, true);
		}
        /// <summary>Gets the selected rows.</summary> 
        /// <overloads>
        /// <summary>
        /// Gets the selected rows   using a flag as to whether to only return rows that cover the entire Column.
        ///  </summary>
        /// <param name="bRangeRowsOnly">[in] TRUE if this function should only return rows that completely cover
        /// the range of selected rows in each row, FALSE if every row should be returned.</param>
        /// <returns>An <b>array of int's</b> containing the selected Rows (zero-based index).
        /// </returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        /// </overloads>
        public Array GetSelectedRows([MarshalAs(UnmanagedType.I1)] bool bRangeRowsOnly)
        {
			return GetSelectedRows(bRangeRowsOnly, true);
        }
		#endregion getselcol

		#region pOVERRIDE FUNCTION

		///<summary>Customizes the window procedure by the drawing engine of the Grid.</summary> 
		/// <param name="m">Type: <b>ref System.Windows.Forms.Message</b></param>
		protected override unsafe void DefWndProc(ref Message m)
		{
			// A message goes to the native window procedure once; one it has already had is not
			// processed again. Before the native window is attached Windows Forms processes it.
			WMessage msg = m_mStack.Count > 0 ? (WMessage)m_mStack.Peek() : null;
			if (msg == null || msg.Message.Msg != m.Msg || m_pCtrl == null || m_pCtrl->m_hWnd == IntPtr.Zero)
			{
				base.DefWndProc(ref m);
				return;
			}
			if (msg.HandledByMFC)
				return;
			_callDefaultHandler();
			m.Result = msg.Message.Result;
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b>.</param>
		protected override unsafe void OnBackColorChanged(System.EventArgs e)
		{
			// This runs from Initialize as well as from real color changes, so the native grid
			// must exist before Initialize is called.
			if (this.m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			// ToWin32 produces the Win32 0x00BBGGRR layout. Color.Red becomes 0x000000FF, which is
			// 255.
			uint lcol = (uint)System.Drawing.ColorTranslator.ToWin32(this.BackColor);
			// The standard style is edited in place. The two low bits of the interior brush's style
			// are cleared, SetColor gives the brush the color, and the interior's include bit (16)
			// is set.
			CGXStyle* stdStyle = innerParam.StylesMap.StandardStyle();
			stdStyle->m_brInterior.m_nStyle &= ~3u;
			module.SetColor(&stdStyle->m_brInterior,lcol);
			stdStyle->m_nInclude |= 16;
			// The base event is raised last, so BackColorChanged subscribers find the grid style
			// already updated.
			base.OnBackColorChanged (e);
		}

		/// <summary>Makes the control's Font the font of the standard style, which every cell without a font of its own shows.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override unsafe void OnFontChanged(EventArgs e)
		{
			if (this.m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			OGFont font = new OGFont();
			font.SetFaceName(this.Font.Name);
			font.SetSize((int)Math.Round(this.Font.SizeInPoints));
			font.SetBold(this.Font.Bold);
			font.SetItalic(this.Font.Italic);
			font.SetUnderLine(this.Font.Underline);
			font.SetStrikeOut(this.Font.Strikeout);
			new Style(innerParam.StylesMap.StandardStyle()).TextFont = font;
			base.OnFontChanged(e);
		}

		///<summary>Customizes the drawing engine of the Grid.  This method sets the transparent background flag.</summary> 
		///<param name="e">Type: <b>EventArgs</b></param>
		protected override void OnBackgroundImageChanged(System.EventArgs e)
		{
			// TransparentBackground is true exactly when an image is set. OnPaintBackground draws
			// that image.
			if (this.BackgroundImage != null)
				this.innerParam.TransparentBackground = true;
			else
				this.innerParam.TransparentBackground = false;
			base.OnBackgroundImageChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnBindingContextChanged(EventArgs e)
		{
	
			base.OnBindingContextChanged (e);
			// Here and in the other overrides that follow this pattern, subscribers run through
			// the base call before _callDefaultHandler.
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnCausesValidationChanged(EventArgs e)
		{
			
			base.OnCausesValidationChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>UICuesEventArgs</b></param>
		protected override void OnChangeUICues(UICuesEventArgs e)
		{
	
			base.OnChangeUICues (e);
			this._callDefaultHandler();
		}

		/// <summary>Suppresses the default handler for the event.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnClick(EventArgs e)
		{
	
			base.OnClick (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnContextMenuChanged(EventArgs e)
		{
	
			base.OnContextMenuChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>ControlEventArgs</b></param>
		protected override void OnControlAdded(ControlEventArgs e)
		{
	
			base.OnControlAdded (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>ControlEventArgs</b></param>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
	
			base.OnControlRemoved (e);
		}

		/// <summary>Not supported.</summary>
		protected override void OnCreateControl()
		{
	
			base.OnCreateControl ();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnCursorChanged(EventArgs e)
		{
	
			base.OnCursorChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnDockChanged(EventArgs e)
		{
	
			base.OnDockChanged (e);
		}

		/// <summary>Suppresses the default handler for the event.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnDoubleClick(EventArgs e)
		{
	
			base.OnDoubleClick (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>DragEventArgs</b></param>
		protected override void OnDragDrop(DragEventArgs e)
		{
	
			base.OnDragDrop (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>DragEventArgs</b></param>
		protected override void OnDragEnter(DragEventArgs e)
		{
	
			base.OnDragEnter (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnDragLeave(EventArgs e)
		{
	
			base.OnDragLeave (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>DragEventArgs</b></param>
		protected override void OnDragOver(DragEventArgs e)
		{
	
			base.OnDragOver (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnEnabledChanged(EventArgs e)
		{
	
			base.OnEnabledChanged (e);
		}

		/// <summary>Suppresses the default handler for the event.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		/// <remarks>Suppressed to avoid background drawing problems ( the entire window grid will
		/// try to paint when the grid gets the focus).</remarks>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);
			this._callDefaultHandler();
		}

		/// <summary>Customizes the drawing engine of the Grid for the text color.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		/// <remarks>This method also changes the default style of the grid for the text color.</remarks>
		protected override unsafe void OnForeColorChanged(System.EventArgs e)
		{
			if (this.m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			// SetTextColor is called with the standard style and the Win32 form of ForeColor, the same
			// conversion OnBackColorChanged uses.
			module.SetTextColor(innerParam.StylesMap.StandardStyle(),(uint)System.Drawing.ColorTranslator.ToWin32(this.ForeColor));
			base.OnForeColorChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>GiveFeedbackEventArgs</b></param>
		protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
		{
	
			base.OnGiveFeedback (e);
		}

		/// <summary>Suppresses the default handler for the event.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		/// <remarks>Suppressed to avoid background drawing problems ( the entire window grid will
		/// try to paint when the grid gets the focus).</remarks>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			this._callDefaultHandler();
		}

		/// <summary>Customizes the initialization of the grid.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override unsafe void OnHandleCreated(EventArgs e)
		{
			
			// The base call runs first so the window handle exists before any native setup that
			// follows.
			base.OnHandleCreated (e);
			// The native grid must already exist when the window is created. The assertion holds
			// only in debug builds.
			Debug.Assert(m_pCtrl != null);
			// AttachWindow and OnGridInitialUpdate bracket the whole initialization sequence. Anything added to grid setup
			// belongs between them.
			module.AttachWindow(m_pCtrl);
			// In the designer, BeginInit and EndInit run first through DesignTimeInitialize, then
			// Initialize, in that order.
			if(this.DesignMode)
				DesignTimeInitialize();
			Initialize();
			module.OnGridInitialUpdate(m_pCtrl);
			this._callDefaultHandler();
			// GridInitialized is raised last, after Initialize and the closing native call, so
			// subscribers may use any grid method.
			this.OnGridInitialized(e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>HelpEventArgs</b></param>
		protected override void OnHelpRequested(HelpEventArgs e)
		{
			base.OnHelpRequested (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnImeModeChanged(EventArgs e)
		{

			base.OnImeModeChanged (e);
		}
		
		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>InvalidateEventArgs</b></param>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
		
			base.OnInvalidated (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>KeyPressEventArgs</b></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			
			base.OnKeyPress (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>KeyEventArgs</b></param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>LayoutEventArgs</b></param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			
			base.OnLayout (e);
			this._callDefaultHandler();
		}

		///<summary>Suppresses the default handler for the event.</summary> 
		///<param name="e">Type: <b>EventArgs</b></param>
		protected override void OnLeave(EventArgs e)
		{
			
			base.OnLeave (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnLostFocus(EventArgs e)
		{
			
			base.OnLostFocus (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnMouseEnter(EventArgs e)
		{
			
			base.OnMouseEnter (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnMouseHover(EventArgs e)
		{
			
			base.OnMouseHover (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			
			base.OnMouseLeave (e);
			this._callDefaultHandler();
		}

		///<summary>Suppresses the default handler for the event</summary> 
		///<param name="e">Type: <b>MouseEventArgs</b></param>
		protected override unsafe void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// if we're dragging, we have to fix scroll operations if the mouse is
			// outside the grid control.  Let the grid handle that.
			if(e.Button == MouseButtons.Middle)
				module.AutoScroll(((CWnd*)(this.m_pCtrl)));

			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>MouseEventArgs</b></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			
			base.OnMouseUp (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>MouseEventArgs</b></param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnMove(EventArgs e)
		{
			
			base.OnMove (e);
			this._callDefaultHandler();
		}

		///<summary>Customizes sending or posting a message to the specified message handler.</summary>
		/// <param name="e">Type: <b>System.Windows.Forms.Message.</b></param>
		protected override void OnNotifyMessage(Message e)
		{
			base.OnNotifyMessage (e);
		}

	    /// <summary>Customizes drawing the image using the specified graphics.</summary>
		/// <param name="e">Type: <b>PaintEventArgs</b></param>
        protected override void OnPaint(PaintEventArgs e)
		{
			// This raises the class's own Paint event, which hides Control.Paint. base.OnPaint is
			// never called, so handlers attached through a Control-typed reference to Paint do not
			// run.
			if (Paint != null)
				Paint(this, e);

			_callDefaultHandler();
		}

		/// <summary>Customizes painting the background image using the specified graphics.</summary>
		/// <param name="e">Type: <b>PaintEventArgs</b></param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// base.OnPaintBackground is not called, so the Panel never fills its own background.
			// The default handler runs first, then any image is stretched over the full Width and
			// Height, borders included.
			_callDefaultHandler();

			// use base graphics as passed into OnPaint, don't create a new Graphics object
			if (this.BackgroundImage != null)
				e.Graphics.DrawImage(this.BackgroundImage, 0, 0, Width, Height);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnParentBackColorChanged(EventArgs e)
		{
			
			base.OnParentBackColorChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnParentBackgroundImageChanged(EventArgs e)
		{
			
			base.OnParentBackgroundImageChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnParentBindingContextChanged(EventArgs e)
		{
			
			base.OnParentBindingContextChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnParentChanged(EventArgs e)
		{
			
			base.OnParentChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnParentEnabledChanged(EventArgs e)
		{
			
			base.OnParentEnabledChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnParentFontChanged(EventArgs e)
		{
			
			base.OnParentFontChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnParentForeColorChanged(EventArgs e)
		{
			
			base.OnParentForeColorChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnParentRightToLeftChanged(EventArgs e)
		{
			
			base.OnParentRightToLeftChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnParentVisibleChanged(EventArgs e)
		{
			
			base.OnParentVisibleChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>QueryContinueDragEventArgs</b></param>
		protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
		{
	
			base.OnQueryContinueDrag (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnRightToLeftChanged(EventArgs e)
		{
			
			base.OnRightToLeftChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnSizeChanged(EventArgs e)
		{
			
			base.OnSizeChanged (e);
			this._callDefaultHandler();
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnStyleChanged(EventArgs e)
		{
			
			base.OnStyleChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnSystemColorsChanged(EventArgs e)
		{
			
			base.OnSystemColorsChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnTabIndexChanged(EventArgs e)
		{
	
			base.OnTabIndexChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnTabStopChanged(EventArgs e)
		{
			
			base.OnTabStopChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnTextChanged(EventArgs e)
		{
			
			base.OnTextChanged (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnValidated(EventArgs e)
		{
			
			base.OnValidated (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>CancelEventArgs</b></param>
		protected override void OnValidating(CancelEventArgs e)
		{
			
			base.OnValidating (e);
		}

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>EventArgs</b></param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			
			base.OnVisibleChanged (e);
		}
		#endregion virutal

		#region handlescrolleventvert

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>ScrollEventArgs</b></param>
		/// <remarks>Drawing engine control of the grid.</remarks>
		protected virtual void OnVerticalScroll(ScrollEventArgs e) 
		{	
			// Inside this class VerticalScroll names the event declared below, which hides the
			// VerticalScroll property inherited from ScrollableControl. Subscribers run before
			// _handleScrollEvent.
			if (VerticalScroll != null)
				VerticalScroll(this, e);

			_handleScrollEvent(e);
		}

        #endregion

		#region handlescrolleventhorz

		/// <summary>Not supported.</summary>
		/// <param name="e">Type: <b>ScrollEventArgs</b></param>
		/// <remarks>Drawing engine control of the grid.</remarks>
		protected virtual void OnHorizontalScroll(ScrollEventArgs e) 
		{
			// Same as OnVerticalScroll: the new event hides ScrollableControl.HorizontalScroll,
			// and handlers run before _handleScrollEvent.
			if (HorizontalScroll != null)
				HorizontalScroll(this, e);

			_handleScrollEvent(e);
		}

        #endregion

		#region move currentcell
		/// <summary>Moves the current cell in the specified direction. </summary>
		/// <overloads>
		/// <summary>
		/// Moves the current cell in the specified direction   using the direction, the number of cells and
		/// a flag indicating whether to select a range of cells.
		///  </summary>
		/// <param name="direction">[in] One of the DirectionType enumeration values</param>
		/// <returns>Returns true if the cell was successfully moved, false otherwise.</returns>
		/// </overloads>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool MoveCurrentCell(DirectionType direction)
		{
			// Defaults: one cell per move, and range selection is allowed.
			return MoveCurrentCell(direction, 1, true);
		}

        /// <summary>Moves the current cell in the specified direction. </summary>
        /// <param name="direction">[in] One of the DirectionType enumeration values</param>
        /// <param name="nCell">[in] Cell offset</param>
        /// <returns>Returns true if the cell was successfully moved, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool MoveCurrentCell(DirectionType direction, int nCell)
		{
			return MoveCurrentCell(direction, nCell, true);
		}

        /// <summary>Moves the current cell using the specified parameters. </summary>
        /// <param name="direction">[in] One of the DirectionType enumeration values</param>
        /// <param name="nCell">[in] Cell offset</param>
        /// <param name="bCanSelectRange">[in] Automatically select a range of cells if true</param>
        /// <returns>Returns true if the cell was successfully moved, false otherwise.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool MoveCurrentCell(DirectionType direction, int nCell, [MarshalAs(UnmanagedType.I1)]bool bCanSelectRange)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.MoveCurrentCell(m_pCtrl,direction, nCell, bCanSelectRange);
        }
        #endregion currentcell

        #region TransferCurrentCell

        /// <summary> Updates the model or the Control with  changed data while optionally changing the focus. </summary>
        /// <overloads>
        /// <summary>
        /// Updates the model or the Control with and optionally changes the focus using the specified 
        /// flag that indicates whether to save or display data, flags used to support the redrawing and printing of Cells,
        /// and a flag that indictate whether to create a tool tip indicating the invalid cell.
        ///  </summary>
        /// </overloads>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool TransferCurrentCell()
        {
            // Defaults: save and validate, redraw now, and create a hint for an invalid cell.
            return TransferCurrentCell(true, RedrawFlags.UpdateNow, true);
        }

        /// <summary> Updates the model or the Control with and optionally changes the focus using the specified parameters. </summary>
        /// <param name="bSaveAndValidate">[in] Flag that indicates whether to save or display data.</param>
        /// <returns>false if the transfer is aborted by the <see cref="OnValidateCell"/>. 
        /// Otherwise, it returns true if the parameter <paramref name= "bSaveAndValidate"/> is true and the transfer succeeded or if 
        /// the parameter  <paramref name= "bSaveAndValidate"/> is false and no active edit control was found.  </returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool TransferCurrentCell([MarshalAs(UnmanagedType.I1)]bool bSaveAndValidate)
        {
            return TransferCurrentCell(bSaveAndValidate, RedrawFlags.UpdateNow, true);
        }

        /// <summary> Updates the model or the Control with and optionally changes the focus using the specified parameters. </summary>
        /// <param name="bSaveAndValidate">[in] Flag that indicates whether to save or display data.</param>
        /// <param name="redrawFlags">[in] Redraw flags.</param>
        /// <returns>false if the transfer is aborted by the <see cref="OnValidateCell"/>. 
        /// Otherwise, it returns true if the parameter <paramref name= "bSaveAndValidate"/> is true and the transfer succeeded or if 
        /// the parameter  <paramref name= "bSaveAndValidate"/> is false and no active edit control was found.  </returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool TransferCurrentCell([MarshalAs(UnmanagedType.I1)]bool bSaveAndValidate, RedrawFlags redrawFlags)
        {
            return TransferCurrentCell(bSaveAndValidate, redrawFlags, true);
        }

		///<summary>Updates the model or the Control and optionally changes the focus.</summary> 
        /// <param name="bSaveAndValidate">[in] Flag that indicates whether to save or display data.</param>
        /// <param name="redrawFlags">[in] Flags use to support redrawing or printing the Grid.</param>
        /// <param name="bCreateHint">[in] Flag that indicate whether to create a tool tip indicating the invalid cell.</param>
        /// <returns>false if the transfer is aborted by the <see cref="OnValidateCell"/>. 
        /// Otherwise, it returns true if the parameter <paramref name= "bSaveAndValidate"/> is true and the transfer succeeded or if 
        /// the parameter  <paramref name= "bSaveAndValidate"/> is false and no active edit control was found.  
        /// </returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool TransferCurrentCell([MarshalAs(UnmanagedType.I1)] bool bSaveAndValidate, 
			RedrawFlags redrawFlags, [MarshalAs(UnmanagedType.I1)] bool bCreateHint)
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.TransferCurrentCell(m_pCtrl,bSaveAndValidate, redrawFlags, bCreateHint);
        }
        #endregion

        #region CanSelectCurrentCell

        /// <summary>Determines whether the current cell can be selected.</summary>
		/// <overloads>
		/// <summary>
		/// Determines whether the current cell can be selected   using the selection type (cell, row, or column),
		/// an int representing the row to be selected, and int representing the  column to be selected,
		/// an int representing the old row selected, and int representing the old column selected.
		///  </summary>
		/// <param name="bSelect">[in] A flag that selects or deselects a range.</param> 
		/// <param name="dwSelectRow">[in] The zero-based Row index of the cell that needs to be selected).</param> 
		/// <param name="dwSelectCol">[in] The zero-based Column index of the cell that needs to be selected).</param> 
		/// <param name="dwOldRow">[in] The zero-based Row index of the cell that was previously selected).</param> 
		/// <param name="dwOldCol">[in] The zero-based Column index of the cell that was previously selected).</param> 
		/// <returns>True to enable the selection</returns>
		/// </overloads>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool CanSelectCurrentCell([MarshalAs(UnmanagedType.I1)]bool bSelect, 
			int dwSelectRow, int dwSelectCol, int dwOldRow, int dwOldCol)
		{

            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.CanSelectCurrentCell(m_pCtrl,bSelect, dwSelectRow, dwSelectCol, dwOldRow, dwOldCol);
        }
        #endregion end cansel

        #region ScrollCellInView

        /// <summary> Scroll the grid so that the specified cell is in view. </summary>
		/// <overloads>
		/// <summary>
		/// Scroll the grid so that the specified cell is in view   using the zero-based row index,
		/// the zero-based Column index, redraw flags object and a floating cell flag.
		///  </summary>
		/// <param name="nRow">[in] Row (zero-based index).</param>
		/// <param name="nCol">[in] Column (zero-based index).</param>
		/// <param name="rd">[in] Redraw flags.</param>
		/// <param name="bFloatCell">[in] Flag for floating cells.</param>
		/// <returns>true if the cell could be brought into view; false otherwise.</returns>
		/// </overloads>
		/// <exception cref="System.ObjectDisposedException"/>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool ScrollCellInView(int nRow, int nCol, RedrawFlags rd, [MarshalAs(UnmanagedType.I1)] bool bFloatCell)
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            this.validateRowCol(nRow, nCol);
            // Indices are validated before the uint casts, so a negative index throws here instead
            // of wrapping to a huge unsigned value.
            return _cast._bool(module.ScrollCellInView(m_pCtrl,(uint)nRow,(uint)nCol, (uint)rd, bFloatCell? 1: 0));
        }

		/// <summary> Scrolls the grid so that the specified cell is in view.  </summary>
		/// <param name="nRow">[in] Row (zero-based index).</param>
		/// <param name="nCol">[in] Column (zero-based index).</param>
		/// <returns>true if the cell could be brought into view; false otherwise.</returns>
		/// <seealso cref="RedrawGrid" />
        /// <exception cref="System.ObjectDisposedException"/>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool ScrollCellInView(int nRow, int nCol)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            this.validateRowCol(nRow, nCol);
            // UpdateNow and 0 for the float-cell flag are fixed here. The four-argument overload
            // passes the caller's values instead.
            return _cast._bool(module.ScrollCellInView(m_pCtrl,(uint)nRow,(uint)nCol, (uint)RedrawFlags.UpdateNow,0));
        }
        #endregion end scroll in view

		#region Cell Controls
		/// <summary>Registers a control as the in-place editor of cells.</summary>
		/// <param name="control">[in] The control; the grid hosts it and shows it over the current cell.</param>
		/// <returns>The control's id, from 60000 on: a style takes it as its Control, and GetCellControl gives the CellControl that drives the control.</returns>
		public unsafe int RegisterCellControl(Control control)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			int id = 60000 + currentCustomControl++;
			cellControls[id] = new CellControl(this, control, id);
			this.Controls.Add(control);
			return id;
		}

		public CellControl GetCellControl(int handle)
		{
			CellControl r = null;
			// Returns null when no control was stored for the handle.
			if(cellControls.ContainsKey(handle))
				r = (cellControls[handle] as CellControl);
			return r;
		}
		#endregion
		#region "GridControl member function"

		#region CancelEditing
		/// <summary>Suppresses the default CancelEditing event.</summary>
        /// <param name="e">[out] CancelEditingEventArgs containing information on the <see cref="CancelEditingEventHandler">CancelEditing notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnCancelEditing(CancelEditingEventArgs e)
		{
			
			// Subscribers run first and may clear CanCancel.
			if (this.CancelEditing != null)
				this.CancelEditing(this,e);
			// OnCancelEditing is the left operand of &&, so it runs even when a subscriber cleared CanCancel.
			// Cancelling goes ahead only if both it and e.CanCancel are true.
			return module.OnCancelEditing(m_pCtrl,e) && e.CanCancel;
		}	
		#endregion
		#region	CanceledEditing
		/// <summary>Suppresses the default CanceledEditing event.</summary>
        /// <param name="e">[out] CanceledEditingEventArgs containing information on the <see cref="CanceledEditingEventHandler">CanceledEditing notification</see>.  </param>
		protected virtual unsafe void OnCanceledEditing(CanceledEditingEventArgs e)
		{
			
			// Subscribers run before OnCanceledEditing. Nothing is returned, so a subscriber cannot stop the
			// native handling.
			if (this.CanceledEditing != null)
				this.CanceledEditing(this,e);
			module.OnCanceledEditing(m_pCtrl,e);
		}	
		#endregion
		#region	ClickedButtonRowCol
		/// <summary>Suppresses the default ClickedButtonRowCol event.</summary>
        /// <param name="e">[out] ClickedButtonRowColEventArgs containing information on the <see cref="ClickedButtonRowColEventHandler">ClickedButtonRowCol notification</see>.  </param>
		protected virtual unsafe void OnClickedButtonRowCol(ClickedButtonRowColEventArgs e)
		{
			
			if (this.ClickedButtonRowCol != null)
				this.ClickedButtonRowCol(this,e);
			module.OnClickedButtonRowCol(m_pCtrl,e);
		}	
		#endregion
		#region DeleteCell
		/// <summary>Suppresses the default DeleteCell event.</summary>
        /// <param name="e">[out] DeleteCellEventArgs containing information on the <see cref="DeleteCellEventHandler">DeleteCell notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		/// <remarks>The CanDelete member of the args instance indicates whether or not the cell may be deleted.</remarks>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnDeleteCell(DeleteCellEventArgs e)
		{
			
			// Same order as OnCancelEditing: OnDeleteCell always runs after subscribers, and the delete is
			// allowed only if OnDeleteCell returns true and CanDelete is still set.
			if (this.DeleteCell != null)
				this.DeleteCell(this,e);
			return module.OnDeleteCell(m_pCtrl,e) && e.CanDelete;
		}
		#endregion
		#region	EndEditing
		/// <summary>Suppresses the default EndEditing event.</summary>
        /// <param name="e">[out] EndEditingEventArgs containing information on the <see cref="EndEditingEventHandler">EndEditing notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnEndEditing(EndEditingEventArgs e)
		{
			
			// OnEndEditing runs even when a subscriber cleared IsValid. Editing ends only when both agree.
			if (this.EndEditing != null)
				this.EndEditing(this,e);
			return module.OnEndEditing(m_pCtrl,e) && e.IsValid;
		}	
		#endregion
		#region	GridDraw
		/// <summary>Customizes drawing the transparent background color.</summary>
        /// <param name="e">[out] GridDrawEventArgs containing information on the <see cref="GridDrawEventHandler">OnGridDraw notification</see>.  </param>
        protected virtual unsafe void OnGridDraw(GridDrawEventArgs e)
		{
			
			// Subscribers draw first. OnGridDraw runs after them whatever they did.
			if (this.GridDraw!=null)
				this.GridDraw(this,e);
			module.OnGridDraw(m_pCtrl,e);
		}	

		/// <summary>Raises the GridInitialized event.</summary>
		/// <param name="e">Type: <b>EventArgs</b>.</param>
		/// <remarks>The GridInitialized event alerts consumers that a grid instance has been 
		/// initialized and is ready for manipulation. This method is called from OnHandleCreated.</remarks>
        /// <seealso cref="GridControl::GridInitialized"/>
		protected virtual void OnGridInitialized(System.EventArgs e)
		{
			// Raised from OnHandleCreated only, after the grid has been fully initialized.
			if (this.GridInitialized != null)
				this.GridInitialized(this,e);
		}	
		#endregion	GridDraw
		#region	InitCurrentCell
		/// <summary>Suppresses the default InitCurrentCell event.</summary>
        /// <param name="e">[out] InitCurrentCellEventArgs containing information on the <see cref="InitCurrentCellEventHandler">InitCurrentCell notification</see>.  </param>
        protected virtual unsafe void OnInitCurrentCell(InitCurrentCellEventArgs e)
		{
			
			if (this.InitCurrentCell!=null)
				this.InitCurrentCell(this,e);
			module.OnInitCurrentCell(m_pCtrl,e);
		}	
		#endregion
		#region DrawTopLeftBottomRight
		
		/// <summary>Suppresses the default DrawTopLeftBottomRight event.</summary>
        /// <param name="e">[out] DrawTopLeftBottomRightEventArgs containing information on the <see cref="DrawTopLeftBottomRightEventHandler">DrawTopLeftBottomRight notification</see>.  </param>
        protected virtual unsafe void OnDrawTopLeftBottomRight(DrawTopLeftBottomRightEventArgs e)
		{
			
			if (this.DrawTopLeftBottomRight!=null)
				this.DrawTopLeftBottomRight(this,e);
			module.OnDrawTopLeftBottomRight(m_pCtrl,e);
		}	
		#endregion 
		#region	DrawGridItem
		/// <summary>Suppresses the default DrawGridItem event.</summary>
        /// <param name="e">[out] DrawGridItemEventArgs containing information on the <see cref="DrawGridItemEventHandler">DrawGridItem notification</see>.  </param>
        protected virtual unsafe void OnDrawGridItem(DrawGridItemEventArgs e)
		{
			
			if (this.DrawGridItem!=null)
				this.DrawGridItem(this,e);
			module.OnDrawGridItem(m_pCtrl,e);
		}	
		#endregion
		#region	LButtonDblClkRowCol
		/// <summary>Suppresses the default LButtonDblClkRowCol event.</summary>
        /// <param name="e">[out] LButtonDblClkRowColEventArgs containing information on the <see cref="LButtonDblClkRowColEventHandler">LButtonDblClkRowCol notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnLButtonDblClkRowCol(LButtonDblClkRowColEventArgs e)
		{
			
			// For the mouse hooks here and below, subscribers run first and the native call's
			// result alone is returned. A subscriber cannot change the outcome through the return
			// value.
			if (this.LButtonDblClkRowCol!=null)
				this.LButtonDblClkRowCol(this,e);
			return module.OnLButtonDblClkRowCol(m_pCtrl,e);
		}	
		#endregion
		#region	LButtonHitRowCol
		/// <summary>Suppresses the default LButtonHitRowCol event.</summary>
        /// <param name="e">[out] LButtonHitRowColEventArgs containing information on the <see cref="LButtonHitRowColEventHandler">LButtonHitRowCol notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnLButtonHitRowCol(LButtonHitRowColEventArgs e)
		{
			
			if (this.LButtonHitRowCol!=null)
				this.LButtonHitRowCol(this,e);
			return module.OnLButtonHitRowCol(m_pCtrl,e);
			}	
		#endregion
		#region	LeftCell
		/// <summary>Suppresses the default LeftCell event.</summary>
        /// <param name="e">[out] LeftCellEventArgs containing information on the <see cref="LeftCellEventHandler">LeftCell notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnLeftCell(LeftCellEventArgs e)
		{
			
			if (this.LeftCell!=null)
				this.LeftCell(this,e);
			// The result requires both OnLeftCell and e.Refresh. OnLeftCell always runs because it is evaluated
			// first.
			return module.OnLeftCell(m_pCtrl,e) && e.Refresh;
		}	
		#endregion
		#region	MButtonClickedRowCol
		/// <summary>Suppresses the default MButtonClickedRowCol event.</summary>
        /// <param name="e">[out] MButtonClickedRowColEventArgs containing information on the <see cref="MButtonClickedRowColEventHandler">MButtonClickedRowCol notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnMButtonClickedRowCol(MButtonClickedRowColEventArgs e)
		{
			
			if (this.MButtonClickedRowCol!=null)
				this.MButtonClickedRowCol(this,e);
			return module.OnMButtonClickedRowCol(m_pCtrl,e);
		}	
		#endregion
		#region	MButtonDblClkRowCol
		/// <summary>Suppresses the default MButtonDblClkRowCol event.</summary>
        /// <param name="e">[out] MButtonDblClkRowColEventArgs containing information on the <see cref="MButtonDblClkRowColEventHandler">MButtonDblClkRowCol notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnMButtonDblClkRowCol(MButtonDblClkRowColEventArgs e)
		{
			
			if (this.MButtonDblClkRowCol!=null)
				this.MButtonDblClkRowCol(this,e);
			return module.OnMButtonDblClkRowCol(m_pCtrl,e);
		}	
		#endregion
		#region	MButtonHitRowCol
		/// <summary>Suppresses the default MButtonHitRowCol event.</summary>
        /// <param name="e">[out] MButtonHitRowColEventArgs containing information on the <see cref="MButtonHitRowColEventHandler">MButtonHitRowCol notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnMButtonHitRowCol(MButtonHitRowColEventArgs e)
		{
			
			if (this.MButtonHitRowCol!=null)
				this.MButtonHitRowCol(this,e);
			return module.OnMButtonHitRowCol(m_pCtrl,e);
		}	
		#endregion
		#region	ModifyCell
		/// <summary>Suppresses the default ModifyCell event.</summary>
        /// <param name="e">[out] ModifyCellEventArgs containing information on the <see cref="ModifyCellEventHandler">ModifyCell notification</see>.  </param>
		/// <remarks>Raises the <see cref="GridControl.ModifyCell"/> event.</remarks>
        protected virtual unsafe void OnModifyCell(ModifyCellEventArgs e)
		{
			// The designer delegate runs first and only in design mode. The public ModifyCell
			// event follows, then OnModifyCell, so the designer sees each change before application
			// handlers do.
			if (this.DesignMode)
			if (this.dmcDelegate != null)
				this.dmcDelegate(this, e);
			if (this.ModifyCell!=null)
				this.ModifyCell(this,e);
			module.OnModifyCell(m_pCtrl,e);
		}	
		#endregion
		#region	MovedCurrentCell
		/// <summary>Suppresses the default MovedCurrentCell event.</summary>
        /// <param name="e">[out] MovedCurrentCellEventArgs containing information on the <see cref="MovedCurrentCellEventHandler">MovedCurrentCell notification</see>.  </param>
		protected virtual unsafe void OnMovedCurrentCell(MovedCurrentCellEventArgs e)
		{
			
			if (this.MovedCurrentCell!=null)
				this.MovedCurrentCell(this,e);
			module.OnMovedCurrentCell(m_pCtrl,e);
		}	
		#endregion ModifyCell
		#region	ProcessKeys
		/// <summary>Suppresses the default ProcessKeys event.</summary>
        /// <param name="e">[out] ProcessKeysEventArgs containing information on the <see cref="ProcessKeysEventHandler">ProcessKeys notification</see>.  </param>
		/// <remarks>Handles key events; the grid processes the keys only if no handler marked them as handled.</remarks>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnProcessKeys(ProcessKeysEventArgs e)
		{
			// The result is true when a subscriber set Handled, and OnProcessKeys is then skipped. Otherwise
			// it is whatever OnProcessKeys returns.
			bool processkeys = true;
			if (this.ProcessKeys!= null)
				this.ProcessKeys(this,e);
			if (!e.Handled)
				processkeys = module.OnProcessKeys(m_pCtrl,e);
			return e.Handled || processkeys;
		}	
		#endregion
		#region	RButtonClickedRowCol
		/// <summary>Suppresses the default RButtonClickedRowCol event.</summary>
        /// <param name="e">[out] RButtonClickedRowColEventArgs containing information on the <see cref="RButtonClickedRowColEventHandler">RButtonClickedRowCol notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnRButtonClickedRowCol(RButtonClickedRowColEventArgs e)
		{
			
			if (this.RButtonClickedRowCol!=null)
				this.RButtonClickedRowCol(this,e);
			return module.OnRButtonClickedRowCol(m_pCtrl,e);
		}	
		#endregion
		#region	RButtonDblClkRowCol
		/// <summary>Suppresses the default RButtonDblClkRowCol event.</summary>
        /// <param name="e">[out] RButtonDblClkRowColEventArgs containing information on the <see cref="RButtonDblClkRowColEventHandler">RButtonDblClkRowCol notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnRButtonDblClkRowCol(RButtonDblClkRowColEventArgs e)
		{
			
			if (this.RButtonDblClkRowCol!=null)
				this.RButtonDblClkRowCol(this,e);
			return module.OnRButtonDblClkRowCol(m_pCtrl,e);
		}	
		#endregion
		#region	RButtonHitRowCol
		/// <summary>Suppresses the default RButtonHitRowCol event.</summary>
        /// <param name="e">[out] RButtonHitRowColEventArgs containing information on the <see cref="RButtonHitRowColEventHandler">RButtonHitRowCol notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnRButtonHitRowCol(RButtonHitRowColEventArgs e)
		{
			
			if (this.RButtonHitRowCol!=null)
				this.RButtonHitRowCol(this,e);
			return module.OnRButtonHitRowCol(m_pCtrl,e);
		}	
		#endregion
		#region	StartEditing
		/// <summary>Suppresses the default StartEditing event.</summary>
        /// <param name="e">[out] StartEditingEventArgs containing information on the <see cref="StartEditingEventHandler">StartEditing notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnStartEditing(StartEditingEventArgs e)
		{
			
			if (this.StartEditing != null)
				this.StartEditing(this,e);
			// OnStartEditing runs even when a subscriber cleared CanStart. Editing starts only when both
			// allow it.
			return module.OnStartEditing(m_pCtrl,e) && e.CanStart;
		}	
		#endregion
		#region	ValidateCell
		/// <summary>Suppresses the default ValidateCell event.</summary>
        /// <param name="e">[out] ValidateCellEventArgs containing information on the <see cref="ValidateCellEventHandler">ValidateCell notification</see>.  </param>
		/// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnValidateCell(ValidateCellEventArgs e)
		{
			
			if (this.ValidateCell!=null)
				this.ValidateCell(this,e);
			// OnValidateCell always runs. The cell is valid only when it agrees and IsValid is still true
			// after subscribers.
			return module.OnValidateCell(m_pCtrl,e) && e.IsValid;
		}	
		#endregion

	#region GetStyleRowCol

        /// <summary>Suppresses the default GetStyleRowCol event.</summary>
        /// <param name="e">[out] GetStyleRowColEventArgs containing information on the <see cref="GetStyleRowColEventHandler">GetStyleRowCol notification</see>.  </param>
        /// <returns>true if the message should be passed on to the MFC grid in SBGLib.  false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool OnGetStyleRowCol(GetStyleRowColEventArgs e)
        {
            // Subscribers fill in the style before GetStyleRowCol runs, and GetStyleRowCol's result is returned
            // unchanged.
            if (this.GetStyleRowCol != null)
			{
                this.GetStyleRowCol(this, e);
			}
			return module.GetStyleRowCol(m_pCtrl,e);
		}

		#endregion

        #region SetStyleRange

        /// <summary> Sets the standard style property of a style range. </summary>
        /// <param name="pRange">[in] Range of cells.</param>
        /// <param name="pStyle">[in]  Reference to a Style object containing values for the range.</param>
        /// <returns>true if successful; false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual bool SetStyleRange(Range pRange, Style pStyle)
        {
            // Override replaces existing formatting in the range rather than merging with it.
            return SetStyleRange(pRange, pStyle, CellModifyType.Override);
        }
        #endregion

        #region GetRowCount/GetColCount
        ///<summary>Returns the number of Rows of data.</summary>
        /// <returns>Returns the number of Rows of data associated with the grid</returns>
        protected virtual unsafe int GetRowCount()
        {
            return module.BaseGetRowCount(m_pCtrl);
        }

        ///<summary>Returns the number of Columns of data. </summary>
        /// <returns>Returns the number of Columns of data associated with the grid</returns>
        protected virtual unsafe int GetColCount()
        {
            return module.BaseGetColCount(m_pCtrl);
        }
        #endregion


		#region updatefrozenrows


        /// <summary>Updates the frozen Rows to the new values </summary>
        /// <param name="nOldFrozenRows">[in] number of old frozen rows</param>
        /// <param name="nOldHeaderRows">[in] number of old header rows</param>
        /// <param name="flags">[in] redraw flags</param>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        protected void UpdateFrozenRows(int nOldFrozenRows, int nOldHeaderRows, RedrawFlags flags)
        {
			// The shorter form never creates a hint.
			UpdateFrozenRows(nOldFrozenRows, nOldHeaderRows, flags, false);
        }

        /// <summary>Updates the frozen Rows to the new values </summary>
        /// <param name="nOldFrozenRows">[in] number of old frozen rows</param>
        /// <param name="nOldHeaderRows">[in] number of old header rows</param>
        /// <param name="flags">[in] redraw flags</param>
		/// <param name="bCreateHint">[in] flag to indicate whether to create a hint</param>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
		protected virtual unsafe void UpdateFrozenRows(int nOldFrozenRows, int nOldHeaderRows, 
			RedrawFlags flags, [MarshalAs(UnmanagedType.I1)] bool bCreateHint)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			module.FreezeRows(m_pCtrl,nOldFrozenRows,nOldHeaderRows,flags, bCreateHint);
        }

        #endregion

        #region updatefrozencols

        /// <summary>Updates the frozen Columns to the new values </summary>
        /// <param name="nOldFrozenCols">[in] number of old frozen Columns</param>
        /// <param name="nOldHeaderCols">[in] number of old header Columns</param>
        /// <param name="flags">[in] redraw flags</param>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        protected void UpdateFrozenCols(int nOldFrozenCols, int nOldHeaderCols, RedrawFlags flags)
        {
			// Same as UpdateFrozenRows: no hint is created unless the caller asks for one.
			UpdateFrozenCols(nOldFrozenCols, nOldHeaderCols, flags, false);
        }

        /// <summary>Updates the frozen Columns to the new values </summary>
        /// <param name="nOldFrozenCols">[in] number of old frozen Columns</param>
        /// <param name="nOldHeaderCols">[in] number of old header Columns</param>
        /// <param name="flags">[in] redraw flags</param>
		/// <param name="bCreateHint">[in] flag to indicate whether to create a hint</param>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
		protected virtual unsafe void UpdateFrozenCols(int nOldFrozenCols, int nOldHeaderCols, 
			RedrawFlags flags, [MarshalAs(UnmanagedType.I1)] bool bCreateHint) 
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            module.FreezeCols(m_pCtrl, nOldFrozenCols, nOldHeaderCols,flags, bCreateHint);
        }
        #endregion
        #region Copy
		/// <summary> Provides the logic for the Copy command. </summary>
		/// <returns>true if successful; false otherwise.</returns>
		/// <seealso cref="RedrawGrid" />
		/// <exception cref="System.ObjectDisposedException"/>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool OnCopy()
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            // The event carries plain EventArgs, so a subscriber can observe but not cancel the
            // copy. OnEditCopy runs afterwards in every case. Paste, Cut, Clear, Find, Replace, Undo and
            // Redo follow the same rule.
            if (Copy != null)
				Copy(this, new EventArgs());
			return module.OnEditCopy(m_pCtrl);
        }
        #endregion

        #region Paste
		/// <summary>Provides the logic for the Paste command.</summary>
		/// <returns>true if successful; false otherwise.</returns>
		/// <seealso cref="RedrawGrid" />
		/// <exception cref="System.ObjectDisposedException"/>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool OnPaste()
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            if (Paste != null)
				Paste(this, new EventArgs());
			return module.OnEditPaste(m_pCtrl);
        }
        #endregion
        #region Cut
		/// <summary>Provides the logic for the Cut command.</summary>
		/// <returns>true if successful; false otherwise.</returns>
		/// <seealso cref="RedrawGrid" />
		/// <exception cref="System.ObjectDisposedException"/>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool OnCut()
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            if (Cut != null)
				Cut(this, new EventArgs());
			return module.OnEditCut(m_pCtrl);
        }
        #endregion
        #region Clear
		/// <summary>Provides the logic for the Clear command.</summary>
		/// <returns>true if successful; false otherwise.</returns>
		/// <seealso cref="RedrawGrid" />
        /// <exception cref="System.ObjectDisposedException"/>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool OnClear()
        {
            // Passing true clears the value and the style together.
            return OnClear(true);
        }

		/// <summary>See <see cref="GridControl::OnClear"/>.</summary>
		/// <param name="bStyle">[in] Clears just the value (false) or the value and style (true)</param>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool OnClear([MarshalAs(UnmanagedType.I1)] bool bStyle)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			if (Clear != null)
				Clear(this, new EventArgs());
			return module.OnEditClear(m_pCtrl,bStyle);
        }
        #endregion
        #region Find
		/// <summary>Provides the logic for the Find command.</summary>
		/// <seealso cref="RedrawGrid" />
		/// <exception cref="System.ObjectDisposedException"/>
		public virtual unsafe void OnFind()
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            if (Find != null)
				Find(this, new EventArgs());
			module.OnFind(m_pCtrl);
		}
		#endregion
		#region Replace
		/// <summary>Provides the logic for the Replace command.</summary>
		/// <exception cref="System.ObjectDisposedException"/>
		public virtual unsafe void OnReplace()
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            if (Replace != null)
				Replace(this, new EventArgs());
			module.OnReplace(m_pCtrl);
		}
		#endregion
		#region Undo
		/// <summary>Provides the logic for the Undo command.</summary>
		/// <returns>true if the command succeeded; false otherwise.</returns>
		/// <seealso cref="RedrawGrid" />
		/// <exception cref="System.ObjectDisposedException"/>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool OnUndo()
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            // HideRange calls OnUndo to roll back a partial hide, so Undo subscribers also see
            // those internal rollbacks.
            if (Undo != null)
				Undo(this, new EventArgs());
			return module.OnEditUndo(m_pCtrl);
        }
        #endregion
        #region Redo
		/// <summary>Provides the logic for the Redo command.</summary>
		/// <returns>true if the command succeeded; false otherwise.</returns>
		/// <seealso cref="RedrawGrid" />
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool OnRedo()
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            if (Redo != null)
				Redo(this, new EventArgs());
			return module.OnEditRedo(m_pCtrl);
        }
        #endregion
        #region CanCopy
        /// <summary>Determines if the Copy method will be successful.</summary>
        /// <returns>true if copying successful; false otherwise.</returns>
        /// <exception cref="System.ObjectDisposedException"/>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool CanCopy()
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.CanEditCopy(m_pCtrl);
        }
        #endregion
        #region CanCut
        /// <summary>Determines if the Cut method will be successful.</summary>
        /// <returns>true if cutting successful; false otherwise.</returns>
        /// <exception cref="System.ObjectDisposedException"/>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool CanCut()
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.CanEditCut(m_pCtrl);
        }
        #endregion
        #region CanPaste
        /// <summary>Determines if the Paste method will be successful.</summary>
        /// <returns>true if pasting successful; false otherwise.</returns>
        /// <exception cref="System.ObjectDisposedException"/>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool CanPaste()
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.CanEditPaste(m_pCtrl);
        }
        #endregion
        #region CanClear

        /// <summary>Determines if the Clear command will be successful.</summary>
        /// <returns>true if clearing successful; false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool CanClear()
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return module.CanEditClear(m_pCtrl);
        }
        #endregion
		#region Print/PrintPreview/PrintSetup/CanPrint
		/// <summary>Provides the logic for the Print Preview Window.</summary>
		/// <returns>Returns true if print preview was successful, false otherwise.</returns>
		/// <seealso cref="Param.Print" />
		/// <seealso cref="RedrawGrid" />
        [return: MarshalAs(UnmanagedType.I1)]
        public bool OnPrintPreview()
        {
			// Portrait is the default page orientation.
			return OnPrintPreview(false);
        }

		/// <summary>Provides the logic for the Print Preview Window.</summary>
        ///<returns>Returns true if print preview was successful, false otherwise.</returns>
		/// <param name="landscape">[in] Print the document landscape style if true, portrait if false</param>
		/// <seealso cref="Param.Print" />
		/// <seealso cref="RedrawGrid" />
        [return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool OnPrintPreview([MarshalAs(UnmanagedType.I1)] bool landscape)
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            // The PrintPreview event fires before the document or dialog is built. It cannot
            // cancel the preview.
            if (PrintPreview != null)
                PrintPreview(this, new EventArgs());

			GridPreviewPrintDocument doc = new GridPreviewPrintDocument(this);
			// The print document uses a grid-specific controller built around that same document.
			doc.PrintController = new GridPreviewPrintController(doc);
			doc.DefaultPageSettings.Landscape = landscape;
			PrintPreviewDialog previewDialog = new PrintPreviewDialog();
			previewDialog.Document = doc;
			// The dialog is modal, and the method returns true however the dialog was closed.
			previewDialog.ShowDialog();
			previewDialog.Dispose();
			doc.Dispose();
			return true;
		}

		/// <summary>Provides the logic for the Print command: the print dialog, then the grid's pages on the chosen printer.</summary>
		/// <returns>true if the grid was printed; false if the print dialog was cancelled.</returns>
		/// <seealso cref="OnPrintPreview()" />
		/// <exception cref="System.ObjectDisposedException"/>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual unsafe bool OnPrint()
		{
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            // Like PrintPreview, the Print event cannot cancel printing.
            if (Print != null)
                Print(this, new EventArgs());
			GridPreviewPrintDocument doc = new GridPreviewPrintDocument(this);
			// Printed, not previewed: the document raises GridBeginPrint, GridPrintPage and GridEndPrint.
			doc.Previewing = false;
			return module.OnPrint(m_pCtrl, doc);
		}
		#endregion

		#region Store
		/// <summary>Invoked when the column width is set and issues the StoreColWidth event.</summary>
		/// <param name="e">StoreColWidthEventArgs containing information on the <see cref="StoreColWidthEventHandler">StoreColWidth notification</see></param>
        /// <returns>true if the value was stored; false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreColWidth(StoreColWidthEventArgs e)
		{
			// Rule for every Store hook: if a subscriber sets Stored, the result is true and OnGridStoreColWidth
			// is skipped. Otherwise, if CanStore is still set, OnGridStoreColWidth's result is returned. If
			// neither is set, the result is false and nothing is stored.
			bool b = false;
			if (this.StoreColWidth != null)
				this.StoreColWidth(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreColWidth(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when the default column width is set and issues the StoreDefaultColWidth event.</summary>
		/// <param name="e">StoreDefaultColWidthEventArgs containing information on the <see cref="StoreDefaultColWidthEventHandler">StoreDefaultColWidth notification</see></param>
		/// <returns>true if the value was stored; false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreDefaultColWidth(StoreDefaultColWidthEventArgs e)
		{
			// Same Stored / CanStore rule as OnStoreColWidth.
			bool b = false;
			if (this.StoreDefaultColWidth != null)
				this.StoreDefaultColWidth(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreDefaultColWidth(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when the default row height is set and issues the StoreDefaultRowHeight event.</summary>
		/// <param name="e">StoreDefaultRowHeightEventArgs containing information on the <see cref="StoreDefaultRowHeightEventHandler">StoreDefaultRowHeight notification</see></param> 
		/// <returns>true if the value was stored; false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreDefaultRowHeight(StoreDefaultRowHeightEventArgs e)
		{
			bool b = false;
			if (this.StoreDefaultRowHeight != null)
				this.StoreDefaultRowHeight(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreDefaultRowHeight(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when the number of frozen columns is set and issues the StoreFrozenCols event.</summary>
		/// <param name="e">StoreFrozenColsEventArgs containing information on the <see cref="StoreFrozenColsEventHandler">StoreFrozenCols notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreFrozenCols(StoreFrozenColsEventArgs e)
		{
			bool b = false;
			if (this.StoreFrozenCols != null)
				this.StoreFrozenCols(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreFrozenCols(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when the number of frozen rows is set and issues the StoreFrozenRows event. </summary>
		/// <param name="e">StoreFrozenRowsEventArgs containing information on the <see cref="StoreFrozenRowsEventHandler">StoreFrozenRows notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreFrozenRows(StoreFrozenRowsEventArgs e)
		{
			bool b = false;
			if (this.StoreFrozenRows != null)
				this.StoreFrozenRows(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreFrozenRows(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when columns are being hidden and issues the StoreHideCol event. </summary>
		/// <param name="e">StoreHideColEventArgs containing information on the <see cref="StoreHideColEventHandler">StoreHideCol notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreHideCol(StoreHideColEventArgs e)
		{
			// Same Stored / CanStore rule. Setting Stored alone keeps the native side from
			// recording the hidden column.
			bool b = false;
			if (this.StoreHideCol != null)
				this.StoreHideCol(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreHideCol(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when rows are being hidden and issues the StoreHideRow event. </summary>
		/// <param name="e">StoreHideRowEventArgs containing information on the <see cref="StoreHideRowEventHandler">StoreHideRow notification</see>.</param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreHideRow(StoreHideRowEventArgs e)
		{
			bool b = false;
			if (this.StoreHideRow != null)
				this.StoreHideRow(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreHideRow(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when columns are being inserted and issues the StoreInsertCols event. </summary>
		/// <param name="e">StoreInsertColsEventArgs containing information on the <see cref="StoreInsertColsEventHandler">StoreInsertCols notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreInsertCols(StoreInsertColsEventArgs e)
		{
			// Same Stored / CanStore rule. A subscriber that stores the insert itself must set
			// Stored, or OnGridStoreColWidth's counterpart OnGridStoreInsertCols also runs.
			bool b = false;
			if (this.StoreInsertCols != null)
				this.StoreInsertCols(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreInsertCols(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when rows are being inserted and issues the StoreInsertRows event. </summary>
		/// <param name="e">StoreInsertRowsEventArgs containing information on the <see cref="StoreInsertRowsEventHandler">StoreInsertRows notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreInsertRows(StoreInsertRowsEventArgs e)
		{
			bool b = false;
			if (this.StoreInsertRows != null)
				this.StoreInsertRows(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreInsertRows(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when columns are being moved and issues the StoreMoveCols event. </summary>
		/// <param name="e">StoreMoveColsEventArgs containing information on the <see cref="StoreMoveColsEventHandler">StoreMoveCols notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreMoveCols(StoreMoveColsEventArgs e)
		{
			bool b = false;
			if (this.StoreMoveCols != null)
				this.StoreMoveCols(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreMoveCols(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when rows are being moved and issues the StoreMoveRows event. </summary>
		/// <param name="e">StoreMoveRowsEventArgs containing information on the <see cref="StoreMoveRowsEventHandler">StoreMoveRows notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreMoveRows(StoreMoveRowsEventArgs e)
		{
			bool b = false;
			if (this.StoreMoveRows != null)
				this.StoreMoveRows(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreMoveRows(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when cells are being copied and issues the StoreCopyCells event. </summary>
		/// <param name="e">StoreCopyCellsEventArgs containing information on the <see cref="StoreCopyCellsEventHandler">StoreCopyCells notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreCopyCells(StoreCopyCellsEventArgs e)
		{
			bool b = false;
			if (this.StoreCopyCells != null)
				this.StoreCopyCells(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreCopyCells(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when the grid is initialized to be readonly or editable and issues the StoreReadOnly event. </summary>
		/// <param name="e">StoreReadOnlyEventArgs containing information on the <see cref="StoreReadOnlyEventHandler">StoreReadOnly notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreReadOnly(StoreReadOnlyEventArgs e)
		{
			// Same Stored / CanStore rule. EndInit's note on CacheLockReadOnly covers how
			// read-only state reaches this hook during initialization.
			bool b = false;
			if (this.StoreReadOnly != null)
				this.StoreReadOnly(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreReadOnly(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when columns are being removed and issues the StoreRemoveCols event. </summary>
		/// <param name="e">StoreRemoveColsEventArgs containing information on the <see cref="StoreRemoveColsEventHandler">StoreRemoveCols notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreRemoveCols(StoreRemoveColsEventArgs e)
		{
			bool b = false;
			if (this.StoreRemoveCols != null)
				this.StoreRemoveCols(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreRemoveCols(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when rows are being removed and issues the StoreRemoveRows event.</summary>
		/// <param name="e">StoreRemoveRowsEventArgs containing information on the <see cref="StoreRemoveRowsEventHandler">StoreRemoveRows notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreRemoveRows(StoreRemoveRowsEventArgs e)
		{
			bool b = false;
			if (this.StoreRemoveRows != null)
				this.StoreRemoveRows(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreRemoveRows(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when the row heights are being set and issues the StoreRowHeight event.</summary>
		/// <remarks>Called to allow the user to override the logic for setting row heights. The return value indicates whether the grid control setting will proceed.</remarks>
		///  <returns>true if successful; false otherwise.</returns>
		/// <param name="e">StoreRowHeightEventArgs containing information on the <see cref="StoreRowHeightEventHandler">StoreRowHeight notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreRowHeight(StoreRowHeightEventArgs e)
		{
			bool b = false;
			if (this.StoreRowHeight != null)
				this.StoreRowHeight(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreRowHeight(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when the style of a row or a column is set and issues the StoreStyleRowCol event.</summary>
		/// <param name="e">StoreStyleRowColEventArgs containing information on the <see cref="StoreStyleRowColEventHandler">StoreStyleRowCol notification</see></param> 
		/// <returns>true if the value was stored; false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
        protected virtual unsafe bool OnStoreStyleRowCol(StoreStyleRowColEventArgs e)
		{
			// Same Stored / CanStore rule. With neither flag set, the style change is reported as
			// not stored.
			bool b = false;
			if (this.StoreStyleRowCol != null)
				this.StoreStyleRowCol(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.StoreStyleRowCol(m_pCtrl,e);
			return b;
		}

		/// <summary>Invoked when the zoom factor is set and issues the StoreZoom event.</summary>
		/// <param name="e">StoreZoomEventArgs containing information on the <see cref="StoreZoomEventHandler">StoreZoom notification</see></param> 
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnStoreZoom(StoreZoomEventArgs e)
		{
			bool b = false;
			if (this.StoreZoom != null)
				this.StoreZoom(this,e);
			if (e.Stored)
				b = true;
			else if (e.CanStore)
				b = module.OnGridStoreZoom(m_pCtrl,e);
			return b;
		}
		#endregion
		#endregion GridControl member functions
		/// <summary>Maps a given 'scrollbar' code to the equivalent ScrollEventType enumeration value.  I do not want to expose
		/// the internal SBcodes to the external interface, and ScrollEventType is what should be sent in a ScrollEventArgs.</summary>
		/// <returns>An enumeration value corresponding to the same value as the SB... value.</returns>
		private ScrollEventType _SBToScrollEventType(int sb) 
		{
			// Codes 0 to 8 follow the Win32 SB_ order, from LINEUP and LINEDOWN through THUMBTRACK
			// to TOP, BOTTOM and ENDSCROLL. ScrollEventType happens to use the same numbers, and
			// any code outside 0 to 8 maps to EndScroll.
			ScrollEventType type = ScrollEventType.EndScroll;
			switch(sb)
			{
				case 0:
					type = ScrollEventType.SmallDecrement;
					break;
				case 1:
					type = ScrollEventType.SmallIncrement;
					break;
				case 2:
					type = ScrollEventType.LargeDecrement;
					break;
				case 3:
					type = ScrollEventType.LargeIncrement;
					break;
				case 4:
					type = ScrollEventType.ThumbPosition;
					break;
				case 5:
					type = ScrollEventType.ThumbTrack;
					break;
				case 6:
					type = ScrollEventType.First;
					break;
				case 7:
					type = ScrollEventType.Last;
					break;
				case 8:
					type = ScrollEventType.EndScroll;
					break;
			}
			return type;
		}
		/// <summary> Returns the Features object.</summary>
		/// <value>An instance of GridFeature automatically updated whenever any of the exposed functionality is
		/// changed.</value>
		[Category("Configurations")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridFeatures Features
		{
			get
			{
				// Always the same instance, which the designer serializes by content rather than
				// replacing.
				return innerFeatures;
			}
		}

		/// <summary> Returns the Properties object.</summary>
		/// <value>An instance of OGProperties.</value>
		[Category("Display")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OGProperties Properties
		{
			get
			{
				return innerParam.Properties;
			}
		}

		/// <summary> Returns the Param class.</summary>
		/// <value>An instance of grid parameters.</value>
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Param Param
		{
			get
			{
				return innerParam;
			}
		}

		/// <summary>Enables or disables automatic scrolling in the .NET framework and in the Grid.  </summary>
		/// <seealso cref="RedrawGrid" />
		public override unsafe bool AutoScroll
		{
			[param: MarshalAs(UnmanagedType.I1)]
			set
			{
				// The native flag is written only when the handle exists, while the Panel setting
				// always changes. Initialize reapplies it by assigning AutoScroll to itself.
				if (this.IsHandleCreated)
					*(int *)((System.IntPtr)m_pCtrl+1304) 
					= (value)? 1: 0;
				base.AutoScroll = value;
			}
			[return: MarshalAs(UnmanagedType.I1)]
			get
			{
				return base.AutoScroll;
			}
		}

		///<summary>Automatically handles the operation of the arrow keys for scrolling.</summary>
		///<value>true if the class handles the arrow keys, false otherwise.</value>
		[
		DefaultValue(false),
		Category("Configurations"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public unsafe bool AcclerateArrowKey
		{
			[param: MarshalAs(UnmanagedType.I1)]
			set
			{
				this.acclerateArrowKey = value;
				// The managed field always takes the value. The native field is written only when
				// the handle exists, and the getter always returns the managed copy.
				if (this.IsHandleCreated)
					*(int *)((System.IntPtr)m_pCtrl+1336) = (value)? 1: 0;
			}
			[return: MarshalAs(UnmanagedType.I1)]
			get
			{
				return acclerateArrowKey;
			}
		}

		/// <include file='CommonComments.xml' path='//Member[@name="EP_AcclerateScrollBar_Spec"]/*'/>
		[
		DefaultValue(false),
		Category("Configurations"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public unsafe bool AcclerateScrollBars
		{
			[param: MarshalAs(UnmanagedType.I1)]
			set
			{
				this.acclerateScrollBars = value;
				// Same pattern as AcclerateArrowKey: the field is always updated, and the native
				// value only after handle creation.
				if (this.IsHandleCreated)
					*(int *)((System.IntPtr)m_pCtrl+1340) 
						= (value)? 1: 0;
			}
			[return: MarshalAs(UnmanagedType.I1)]
			get
			{
				return acclerateScrollBars;
			}
		}

		/// <summary>Provides read-only access to the number of Rows in the grid.</summary>
		/// <value>Returns the number of Rows in the grid.</value>
		[
		Category("Layout"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public virtual unsafe int RowCount
		{
			get
			{
				// Before the handle exists this returns the value cached in rowCount: 0 if nothing
				// was assigned, which Initialize turns into 30.
				if (this.IsHandleCreated)
					this.rowCount = module.GetRowCount(this.m_pCtrl);
				return this.rowCount;
			}
			set
			{
				// Kept in rowCount until the window exists; Initialize then passes it on.
				if (!this.IsHandleCreated || module.SetRowCount(this.m_pCtrl, value))
					this.rowCount = value;
			}
		}

		/// <summary>Provides read-only access to the number of Columns in the grid.</summary>
		[
		Category("Layout")
		]
		public virtual unsafe int ColCount
		{
			get
			{
				// Same caching rule as RowCount.
				if (this.IsHandleCreated)
					this.colCount = module.GetColCount(this.m_pCtrl);
				return this.colCount;
			}
			set
			{
				if (!this.IsHandleCreated || module.SetColCount(this.m_pCtrl, value))
					this.colCount = value;
			}
		}

		/// <summary>Specifies whether or not the grid is read only.</summary>
		[
		DefaultValue(typeof(bool), "False"),
		Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public unsafe bool ReadOnly
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get
			{
				return m_bReadOnly;
			}
			set
			{
				if (!this.IsHandleCreated || module.SetReadOnly(this.m_pCtrl, value))
					this.m_bReadOnly = value;
			}
		}

		/// <summary>Provides read-only access to the number of pixels for default Column width. </summary>
		/// <value>Returns the number of pixels for default Column width.</value>
		[
		Category("Layout"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public unsafe int DefaultColWidth
		{
			get
			{
				return this.m_nDefaultColWidth;
			}
			set
			{
				if (!this.IsHandleCreated || module.SetDefaultColWidth(this.m_pCtrl, value))
					this.m_nDefaultColWidth = value;
			}
		}

		/// <summary>Provides read-only access to the number of pixels for default Row height. </summary>
		/// <value>Returns the number of pixels for default Row height.</value>
		[
		Category("Layout"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public unsafe int DefaultRowHeight
		{
			get
			{
				return this.m_nDefaultRowHeight;
			}
			set
			{
				if (!this.IsHandleCreated || module.SetDefaultRowHeight(this.m_pCtrl, value))
					this.m_nDefaultRowHeight = value;
			}
		}

		/// <summary>Gets the Cell indicated by row and column.</summary>
		/// <value>Returns the value of the Cell indicated by Row and Column (Row first).</value>
		[
		Browsable(false),
		IndexerName("Cell")
		]
		public unsafe Cell this[int nR, int nC]
		{
			get
			{
				// Indices are validated first, and every read creates a new Cell. Two reads of the
				// same position give distinct objects that point at the same native grid.
				this.validateRowCol(nR, nC);
				return new Cell(nR,nC,this,this.m_pCtrl);
			}
		}

		/// <summary>Gets or sets the Current Cell. </summary>
		/// <value>Sets the Current Cell indicated by row and column, or resets it when null. </value>  
		[
		Category("Configurations"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public Cell CurrentCell
		{
			// null when there is no current cell. The designer serializes the cell through this.
			get
			{
				int nRow, nCol;
				unsafe
				{
					if (m_pCtrl == null)
						throw new System.ObjectDisposedException(typeof(GridControl).ToString());
					return module.GetCurrentCell(m_pCtrl, out nRow, out nCol) ? this[nRow, nCol] : null;
				}
			}
			set
			{
				// Assigning null resets the current cell, and any other value marks that
				// cell current.
				if (value != null)
					value.IsCurrent = true;
				else
					this.ResetCurrentCell();
			}
		}

		/// <summary>The designer writes the current cell only when there is one.</summary>
		private bool ShouldSerializeCurrentCell()
		{
			return this.CurrentCell != null;
		}

        #region convert row/col
        /// <summary>Converts a zero-based client row to a zero-based absolute/unmoved row. </summary>
        /// <param name="nRow">Zero-based client row to convert.</param>
        /// <returns>Returns zero-based absolute/unmoved row.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        public unsafe int ConvertClientRow(int nRow)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            // The argument is cast to uint without validation, so a negative row wraps to a large
            // unsigned value.
            return (int)module.GetClientRow(m_pCtrl,(uint)nRow);
        }

        /// <summary> Converts a Column to an absolute/unmoved Column. </summary>
        /// <param name="nCol">Column to convert.</param>
        /// <returns>Returns zero-based absolute/unmoved Column.</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        public unsafe int ConvertClientCol(int nCol)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return (int)module.GetClientCol(m_pCtrl,(uint)nCol);
        }

        /// <summary>Converts a zero-based absolute/unmoved Row to current Row position. </summary>
        /// <param name="nRow"> [in]  zero-based index Row to convert.</param>
        /// <returns>Returns zero-based current Row</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        public unsafe int ConvertRow(int nRow)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return (int)module.GetRow(m_pCtrl,(uint)nRow);
        }

        /// <summary>Converts a zero-based absolute/unmoved Column to current Column position. </summary>
        /// <param name="nCol"> [in]  Column to convert.</param>
        /// <returns>Returns zero-based current Column</returns>
        /// <seealso cref="Param.Selections" />
        /// <seealso cref="Selections.RedrawFlags" />
        public unsafe int ConvertCol(int nCol)
        {
            if (m_pCtrl == null)
                throw new System.ObjectDisposedException(typeof(GridControl).ToString());
            return (int)module.GetCol(m_pCtrl,(uint)nCol);
        }
        #endregion

        #region topRow/leftCol
        /// <summary>Provides read-only access to the zero-based row index of the current top visible row.</summary>
        /// <value>Returns the zero-based row index of the current top visible row.</value>
        [
        Browsable(false)
        ]
        public unsafe int TopRow
        {
            get
            {
                return (int)module.GetTopRow(m_pCtrl);
            }
        }

        
        /// <summary>Provides read-only access to the zero-based Column index of the current left visible column.</summary>
        /// <value>Returns the zero-based Column index of the current left visible column.</value>
        [
        Browsable(false)
        ]
        public unsafe int LeftCol
        {
            get
            {
                return (int)module.GetLeftCol(m_pCtrl);
            }
        }
        #endregion END topRow/leftCol

        #region DesignerSelect
        /// <summary>Performs handling of Windows messages at design time. </summary>
        /// <param name="msg"> [in out]  Windows message</param>
        /// <returns>Returns true if message has been handled by the Grid and should not be processed any further.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool DesignerSelect(ref Message msg)
        {
            bool found = false;
            // Only messages addressed to this grid's window move the control text. A true result
            // tells the designer the message was consumed.
            if (msg.HWnd.ToInt32() == this.Handle.ToInt32())
            {
				_TransferControlText();
                found = true;
            }
            return found;
        }
		#endregion //DesignerSelect

		#region DesignTime Modify Cell Handler

		/// <summary>Sets the Designer version of the ModifyCellHandler delegate. </summary>
		/// <remarks>This method is not intended to be used outside the grid control.</remarks>
		/// <param name="del">A delegate.</param>
		public void SetDesignerModifyCellHandler(ModifyCellEventHandler del)
		{
			// Ignored at run time, so the designer delegate can never fire outside the designer.
			if (this.DesignMode)
				this.dmcDelegate = del;
		}
		#endregion //DesignTime ModifyCell

		/// <summary>Gets/Sets the current cell dirty property on the control.</summary>
		[Browsable(false)]
        public bool CurrentCellDirty
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return currentCellDirty;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                // Writes are ignored at run time, so the property stays false there unless set in
                // the designer.
                if (DesignMode)
                    currentCellDirty = value;
            }
        }

        /// <summary>Gets a table of cell styles keyed by the Row index for the cell.</summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
		public System.Collections.Hashtable CellStatements
		{
            get
            {
                // Created on first read, so the getter never returns null.
                if (this.cellStatements == null)
                    this.cellStatements = new System.Collections.Hashtable();
                return this.cellStatements;
            }
            set
            {
                // The old table is cleared before it is replaced, so any other holder of the old
                // reference sees it emptied.
                if (cellStatements != null)
                    cellStatements.Clear();
                cellStatements = value;
            }
		}
		#region Enum convert
		
		/// <summary>Provides conversion between cyrodor.design.and OG styles.</summary>
		/// <param name="type">[in]StyleValueType.</param>
		/// <returns>StyleValueType.</returns>
		public StyleValueType EnumConvert(Cyrodor.Grid.Design.StyleValueType type)
		{
			// Each EnumConvert is a plain numeric cast. The design-time enum and the grid enum
			// must keep identical member values, or conversions silently map to the wrong member.
			return (StyleValueType)type;
		}
		
		/// <summary>Provides conversion between cyrodor.design.and OG styles.</summary>
		/// <param name="type">[in]NumericFormat.</param>
		/// <returns>NumericFormat.</returns>
		public NumericFormat EnumConvert(Cyrodor.Grid.Design.NumericFormat type)
		{
			return (NumericFormat)type;
		}

		/// <summary>Provides conversion between cyrodor.design.and OG styles.</summary>
		/// <param name="type">[in]MergeCellType.</param>
		/// <returns>MergeCellType.</returns>
		public MergeCellType EnumConvert(Cyrodor.Grid.Design.MergeCellType type)
		{
			return (MergeCellType)type;
		}

		/// <summary>Provides conversion between cyrodor.design.and OG styles.</summary>
		/// <param name="type">[in]VerticalAlignment.</param>
		/// <returns>VerticalAlignment.</returns>
		public VerticalAlignment EnumConvert(Cyrodor.Grid.Design.VerticalAlignment type)
		{
			return (VerticalAlignment)type;
		}

		/// <summary>Provides conversion between cyrodor.design.and OG styles.</summary>
		/// <param name="type">[in]HorizontalAlignment.</param>
		/// <returns>HorizontalAlignment.</returns>
		public HorizontalAlignment EnumConvert(Cyrodor.Grid.Design.HorizontalAlignment type)
		{
			return (HorizontalAlignment)type;
		}

		/// <summary>Provides conversion between cyrodor.design.and OG styles.</summary>
		/// <param name="type">[in]EllipseType.</param>
		/// <returns>EllipseType.</returns>
		public EllipseType EnumConvert(Cyrodor.Grid.Design.EllipseType type)
		{
			return (EllipseType)type;
		}

		
		/// <summary>Provides conversion between cyrodor.design.and OG styles.</summary>
		/// <param name="type">[in]Draw3dFrameType.</param>
		/// <returns>Draw3dFrameType.</returns>
		public Draw3dFrameType EnumConvert(Cyrodor.Grid.Design.Draw3dFrameType type)
		{
			return (Draw3dFrameType)type;
		}
		/// <summary>Provides conversion between cyrodor.design.and OG styles.</summary>
		/// <param name="type">[in]ControlType.</param>
		/// <returns>ControlType.</returns>
		public ControlType EnumConvert(Cyrodor.Grid.Design.ControlType type)
		{
			return (ControlType)type;
		}
		#endregion
		/// <summary>Invoke protected event from PrintPreviewDoc</summary>
		internal void InvokeGridBeginPrintPreview( GridBeginPrintEventArgs e)
		{
			// Internal so the print-preview document can raise these events, which only the grid
			// can invoke.
			if (this.GridBeginPrintPreview != null)
				this.GridBeginPrintPreview(this,e);
		}

		/// <summary>Invoke protected event from PrintPreviewDoc</summary>
		internal void InvokeGridPrintPreviewPage( GridPrintPageEventArgs e)
		{
			if (this.GridPrintPreviewPage != null)
				this.GridPrintPreviewPage(this,e);
		}

		/// <summary>Invoke protected event from PrintPreviewDoc</summary>
		internal void InvokeGridEndPrintPreview( GridEndPrintEventArgs e)
		{
			if (this.GridEndPrintPreview != null)
				this.GridEndPrintPreview(this,e);
		}

		/// <summary>Invoke protected event from the print document</summary>
		internal void InvokeGridBeginPrint( GridBeginPrintEventArgs e)
		{
			if (this.GridBeginPrint != null)
				this.GridBeginPrint(this,e);
		}

		/// <summary>Invoke protected event from the print document</summary>
		internal void InvokeGridPrintPage( GridPrintPageEventArgs e)
		{
			if (this.GridPrintPage != null)
				this.GridPrintPage(this,e);
		}

		/// <summary>Invoke protected event from the print document</summary>
		internal void InvokeGridEndPrint( GridEndPrintEventArgs e)
		{
			if (this.GridEndPrint != null)
				this.GridEndPrint(this,e);
		}

        #region MFCGrid property
		/// <summary>Gets the reference to the underlying MFC Grid instance.</summary>
		internal unsafe MFCGridControl* MFCGrid
        {
            get
            {
                return this.m_pCtrl;
            }
        }
		#endregion

	#region Hierarchical Grid

		#region Properties

		[DefaultValue(false)]
		[Category("Configurations")]
		[Browsable(true)]
		[Description("Indicates whether the grid can display hierarchical relationships.")]
		public bool HierarchicalGrid
		{
			[param: MarshalAs(UnmanagedType.I1)]
			set
			{
				// Set-only. Every assignment goes straight to EnableHierarchicalGrid.
				EnableHierarchicalGrid(value);
			}
		}
		#endregion

		#region Methods

        #region ManageChildGrids
		/// <summary>Called when a grid is expanded to dynamically create and configure a grid for
		/// the specified row. Calls <see cref="InstantiateChildAt"/>, uses the returned grid for
		/// <see cref="InitializeChildAt"/> and <see cref="LoadChildAt"/>. The default implementation may be
		/// overridden for customization.</summary>
		/// <remarks>
		/// The <paramref name="nRow"/> should be converted using <see cref="ConvertRow"/> to permit 
		/// operation when the row ordering has been changed.
		/// </remarks>
		public virtual void CreateChildAt(int nRow, ref GridControl child)
		{
			// The order matters. The instance is created, configured between BeginInit and
			// EndInit, made visible, and given a window before LoadChildAt fills it with data.
			GridControl childGrid = InstantiateChildAt(nRow);			
			// The caller's reference is set before initialization starts, so it already points at
			// the child if a later step throws.
			child = childGrid;
			((ISupportInitialize)childGrid).BeginInit();
			InitializeChildAt(nRow, child);
			child.Visible = true;
			((ISupportInitialize)child).EndInit();
			// CreateControl creates the window, which runs the child's OnHandleCreated and
			// Initialize. LoadChildAt therefore sees a fully initialized native grid.
			child.CreateControl();
			LoadChildAt(nRow, child);
		}

		/// <summary>Default implementation stores child in the ControlCollection.</summary>
		public virtual void AddChildGrid(int nRow, GridControl pChildGrid)
		{
			// The child becomes a control of this grid, so it is laid out inside this grid's
			// client area.
			Controls.Add(pChildGrid);			
		}

		#endregion 

        #region InstantiateChildAt
		/// <summary>Called when a user clicks on the expansion bitmap ("[ + ]").  May be overridden
		/// for custom behavior.</summary>
		/// <param name="nRow"> The absolute and unchanged row index of the grid row that has been clicked.
		/// For more info, see <see cref="ConvertRow"/>.</param>
		public virtual GridControl InstantiateChildAt(int nRow)
		{		
			// Returns a bare GridControl. Subclasses override this to supply a derived grid type.
			return new GridControl();
		}
        #endregion

        #region InitializeChildAt
		/// <summary>Initializes a child grid with default values.
		/// May be overridden for customization.</summary>
		/// <remarks>The <paramref name="nRow"/> should be converted using <see cref="ConvertRow"/> to permit 
		/// operation when the row ordering has been changed.</remarks>
		public virtual void InitializeChildAt(int nRow, GridControl pChildGrid)
		{
			// Standard properties of each grid

			pChildGrid.ColCount = 4;

			// At run time this assignment has no effect, because the setter only stores the value
			// in design mode.
			pChildGrid.CurrentCellDirty = false;

			// Same defaults Initialize uses when nothing was set: 70 pixels wide and 15 pixels
			// high.
			pChildGrid.DefaultColWidth = 70;
			pChildGrid.DefaultRowHeight = 15;

			pChildGrid.EnableUndo = true;

			pChildGrid.FrozenCols = 0;
			pChildGrid.FrozenRows = 0;

			pChildGrid.HeaderCols = 0;
			pChildGrid.HeaderRows = 0;
			
			Point location = new Point();
			location.X = 1;
			location.Y = 1;
			// The child sits one pixel in from the top-left of its container.
			pChildGrid.Location = location;

			pChildGrid.Param.Selections.EnableSelectCell = true;
			pChildGrid.Param.Selections.EnableSelectCol = true;
			pChildGrid.Param.Selections.EnableSelectKeyboard = true;
			pChildGrid.Param.Selections.EnableSelectMultiple = true;
			pChildGrid.Param.Selections.EnableSelectRow = true;
			pChildGrid.Param.Selections.EnableSelectShift = true;
			pChildGrid.Param.Selections.EnableSelectTable = true;
			
			pChildGrid.Properties.DisplayColHeaders = false;
			
			// scrolling
			pChildGrid.SetScrollBarMode(ScrollBarId.BOTH,ScrollBarVisibility.Never, false);

			// RowCount is set last among these defaults, after scroll bars are switched off.
			pChildGrid.RowCount = 3;
			pChildGrid.TabIndex = 0;
		}

        #endregion

        #region GetChildGridHeight
		/// <summary>Applies default view on child grid and returns height in pixel.
		///Can be overridden to change view (height) of specific grids.</summary>
		public virtual int GetChildGridHeight(int nRow, int nSuggestedHeight)
		{
			int nHeight;
			// The height is capped at 200 pixels. A suggestion of 350 gives 200, while 120 stays
			// 120.
			if (nSuggestedHeight > 200)
				nHeight = 200;
			else
				nHeight = nSuggestedHeight;
			return nHeight;
		}

        #endregion

        #region LoadChildAt
		/// <summary>Called by the default implementation of <see cref="CreateChildAt"/> when a
		/// child grid needs to be created for display. The implementation does nothing and
		/// is intended to be overridden if custom data loading is required.</summary>
		/// <remarks>The <paramref name="nRow"/> should be converted using <see cref="ConvertRow"/>
		/// to permit operation when the row ordering has been changed.</remarks>
		public virtual void LoadChildAt(int nRow, GridControl pChildGrid)
		{
		}

        #endregion

        #region GetChildAt
		/// <summary>Finds the child Grid Window for a given row and creates the
		/// Grid if necessary.</summary>
		/// <param name="nRow"> Parent grid (current) row corresponding to the desired child.</param>
		/// <param name="bForceCreation">true if child grid needs to be created if it doesn't exist.</param>
		/// <returns>Returns a reference to the Grid Window corresponding to the parent grid
		/// row.</returns>
		/// <remarks>If <paramref name="bForceCreation"/> is true and the requested grid does not exist (because its
		/// parent row has not been expanded), the parent grid bitmap will be expanded and the
		/// child grid will be created with default child grid view parameters and contents.</remarks>
		public unsafe GridControl GetChildAt(int nRow, [MarshalAs(UnmanagedType.I1)] bool bForceCreation)
		{
			// Passing true creates the child when the row has not been expanded yet.
			return module.GetChildAt(this.m_pCtrl,nRow, bForceCreation);
		}

        #endregion

        #region GetParent
		/// <summary>Finds the parent Grid.</summary>
		/// <returns>A reference to the parent grid window. (NULL if no parent).</returns>
		public unsafe GridControl GetParent()
		{
			return module.GetParent(this.m_pCtrl);
		}

        #endregion

        #region ISRowExpandable
		/// <summary>Returns whether the specified row in the grid is expandable
		/// (that is, whether it can display optional child information.</summary>
		/// <param name="nRow">
		/// Grid row to check. The row must be within the bounds of the grid (nRow >= Header rows 
		/// and nRow &lt; RowCount).
		/// </param>
		/// <returns>false  if row is not expandable; true if row is expandable
		/// ( if the row is expandable, a "+" box — a rectangle with a " + " inside — will be drawn
		/// in the grid's column 0 at the specified row).</returns>
		/// <remarks>
		/// The <paramref name="nRow"/> should be converted using <see cref="ConvertRow"/> to permit 
		/// operation when the row ordering has been changed. 
		/// </remarks>
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual unsafe bool IsRowExpandable(int nRow)
		{
			return module.IsRowExpandable(this.m_pCtrl, nRow);
		}

        #endregion

        #region ExpandRow
		/// <summary> Expands or collapses the specified row.(Ignored in design time.)</summary>
		/// <param name="nRow"> Specific Row to expand or collapse.</param>
		/// <param name = "bExpand">true if the operation is to expand the row, false to collapse the row.</param>
		/// <remarks>To check whether a row is expandable, call IsRowExpandable.</remarks>
		public virtual unsafe void ExpandRow(int nRow, [MarshalAs(UnmanagedType.I1)] bool bExpand)
		{
			// In design mode nothing happens. Otherwise only the row index is passed on.
			if (!this.DesignMode)
				module.ExpandRow(m_pCtrl,(uint)nRow);
		}

        #endregion

        #region Delete ChildAt
		/// <summary>Destroys the Grid Window attached to a specified row.</summary>
		/// <param name="nRow">Row corresponding to grid to delete (zero-based). Must be an expanded row.</param>
		/// <remarks>The child window is destroyed and its memory
        /// released. Any data associated with the child must be freed separately.</remarks> 
		public unsafe void DeleteChildAt(int nRow)
		{
			module.DeleteChildAt(&this.m_pCtrl->m_hierarchyGrid,(uint)nRow);
		}

        #endregion

        #region Delete Children
		/// <summary>Destroys all grids associated with rows in a given range.</summary>
		/// <param name="nFromRow">First row (zero-based).</param>
		/// <param name="nToRow">Last row (zero-based).</param>
		/// <remarks>The child window is destroyed and its memory
		/// is released. Any data associated with the child must be freed separately.</remarks>
		public unsafe void DeleteChildren(int nFromRow,int nToRow)
		{
			module.DeleteChildren(&this.m_pCtrl->m_hierarchyGrid,(uint)nFromRow,(uint)nToRow);
		}
		#endregion

		#endregion

		#region Properties
		/// <summary>Returns the HierGridMap, an internal storage class for references to child
		/// window handles. (Advanced users only.) </summary>
		/// <remarks>The internal update routines in the Grid class update the map when rows are moved,
		/// inserted, or deleted. The map will only hold references to Child grids that exist at the
		/// time.</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ Browsable(false)]
		public HierGridMap HgMap
		{
			get
			{
				return m_hgMap;
			}
		}

        #endregion

	#endregion

        #region virtual functions

        /// <summary>
		/// Called whenever a column width must be stored for future use.
		/// The return value indicates whether the default processing should occur as well.
		/// </summary>
        ///  <returns>true if successful, false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreColWidth(StoreColWidthEventArgs e)
		{
			// These internal wrappers let the native callbacks reach the protected virtual Store
			// hooks, so subclass overrides take part in every store decision.
			return this.OnStoreColWidth(e);
		}

		/// <summary>
		/// Called whenever the default column width must be stored for future use.
		/// The return value indicates whether the default processing should occur as well.
		/// </summary>
        ///  <returns>true if successful, false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreDefaultColWidth(StoreDefaultColWidthEventArgs e)
		{
			return this.OnStoreDefaultColWidth(e);
		}

		/// <summary>
		/// Called whenever the default row height must be stored for future use.
		/// The return value indicates whether the default processing should occur as well.
		/// </summary>
        /// <returns>true if successful, false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreDefaultRowHeight(StoreDefaultRowHeightEventArgs e)
		{
			return this.OnStoreDefaultRowHeight(e);
		}

        /// <summary>
        /// Called whenever the number of frozen cols must be stored for future use.
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreFrozenCols(StoreFrozenColsEventArgs e)
		{
			return this.OnStoreFrozenCols(e);
		}

        /// <summary>
        /// Called whenever the number of frozen rows must be stored for future use.
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreFrozenRows(StoreFrozenRowsEventArgs e)
		{
			return this.OnStoreFrozenRows(e);
		}

        /// <summary>
        /// Called whenever a column must be hidden.
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
        /// <seealso cref="GridControl::HideCols" />
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreHideCol(StoreHideColEventArgs e)
		{
			return this.OnStoreHideCol(e);
		}

        /// <summary>
        /// Called whenever a row must be hidden. 
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
        /// <seealso cref="GridControl::HideRows" />
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreHideRow(StoreHideRowEventArgs e)
		{
			return this.OnStoreHideRow(e);
		}

        /// <summary>
        /// Called whenever columns are inserted. 
        /// The return value indicates whether the default processing should occur as well. 
        /// </summary>
        /// <seealso cref="GridControl::InsertCols" />
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreInsertCols(StoreInsertColsEventArgs e)
		{
			return this.OnStoreInsertCols(e);
		}

        /// <summary>
        /// Called whenever rows are inserted. 
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
        /// <seealso cref="GridControl::InsertRows" />
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreInsertRows(StoreInsertRowsEventArgs e)
		{
			return this.OnStoreInsertRows(e);
		}

        /// <summary>
        /// Called whenever columns are moved. 
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreMoveCols(StoreMoveColsEventArgs e)
		{
			return this.OnStoreMoveCols(e);
		}

        /// <summary>
        /// Called whenever rows are moved.
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreMoveRows(StoreMoveRowsEventArgs e)
		{
			return this.OnStoreMoveRows(e);
		}

        /// <summary>
        /// Called whenever an area must be copied. 
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
        /// <seealso cref="GridControl::CopyCells" />
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreCopyCells(StoreCopyCellsEventArgs e)
		{
			return this.OnStoreCopyCells(e);
		}

        /// <summary>
        /// Called whenever the read-only state of the grid has to be stored.
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreReadOnly(StoreReadOnlyEventArgs e)
		{
			return this.OnStoreReadOnly(e);
		}

        /// <summary>
        /// Called whenever columns are removed. 
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreRemoveCols(StoreRemoveColsEventArgs e)
		{
			return this.OnStoreRemoveCols(e);
		}

        /// <summary>
        /// Called whenever rows are removed.
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreRemoveRows(StoreRemoveRowsEventArgs e)
		{
			return this.OnStoreRemoveRows(e);
		}

        /// <summary>
        /// Called whenever the row height must be stored.
        /// </summary>
        /// <param name="e">Type StoreRowHeightEventArgs</param>
        /// <returns>true if the value was stored; false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreRowHeight(StoreRowHeightEventArgs e)
		{
			return this.OnStoreRowHeight(e);
		}

        /// <summary>
        /// Called whenever the style of a row and column has to be stored.
        /// The return value indicates whether the default processing should occur as well.
        /// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreStyleRowCol(StoreStyleRowColEventArgs e)
		{
			return this.OnStoreStyleRowCol(e);
		}

        /// <summary>
        /// Called whenever the zoom factor must be stored.
        /// </summary>
        /// <returns>true if the value was stored; false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStoreZoom(StoreZoomEventArgs e)
		{
			return this.OnStoreZoom(e);
		}
		#endregion

		#region Internal Function Invokers

		/// <summary>
		/// Same role for the editing, drawing, mouse and key hooks: native callbacks enter through
		/// these and reach the protected virtual overrides.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnCancelEditing(CancelEditingEventArgs e) { return this.OnCancelEditing(e); }

		internal void InvokeOnCanceledEditing(CanceledEditingEventArgs e) { this.OnCanceledEditing(e); }

		internal void InvokeOnClickedButtonRowCol(ClickedButtonRowColEventArgs e) { this.OnClickedButtonRowCol(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnDeleteCell(DeleteCellEventArgs e) { return this.OnDeleteCell(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnEndEditing(EndEditingEventArgs e) { return this.OnEndEditing(e); }

		internal void InvokeOnGridDraw(GridDrawEventArgs e) { this.OnGridDraw(e); }

		internal void InvokeOnInitCurrentCell(InitCurrentCellEventArgs e) { this.OnInitCurrentCell(e); }
		internal void InvokeOnDrawTopLeftBottomRight(DrawTopLeftBottomRightEventArgs e) { this.OnDrawTopLeftBottomRight(e); }
		internal void InvokeOnDrawGridItem(DrawGridItemEventArgs e) { this.OnDrawGridItem(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnLButtonClickedRowCol(LButtonClickedRowColEventArgs e) { return this.OnLButtonClickedRowCol(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnLButtonDblClkRowCol(LButtonDblClkRowColEventArgs e) { return this.OnLButtonDblClkRowCol(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnLButtonHitRowCol(LButtonHitRowColEventArgs e) { return this.OnLButtonHitRowCol(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnLeftCell(LeftCellEventArgs e) { return this.OnLeftCell(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnMButtonClickedRowCol(MButtonClickedRowColEventArgs e) { return this.OnMButtonClickedRowCol(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnMButtonDblClkRowCol(MButtonDblClkRowColEventArgs e) { return this.OnMButtonDblClkRowCol(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnMButtonHitRowCol(MButtonHitRowColEventArgs e) { return this.OnMButtonHitRowCol(e); }

		internal void InvokeOnModifyCell(ModifyCellEventArgs e) { this.OnModifyCell(e); }

		internal void InvokeOnMovedCurrentCell(MovedCurrentCellEventArgs e) { this.OnMovedCurrentCell(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnProcessKeys(ProcessKeysEventArgs e) { return this.OnProcessKeys(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnRButtonClickedRowCol(RButtonClickedRowColEventArgs e) { return this.OnRButtonClickedRowCol(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnRButtonDblClkRowCol(RButtonDblClkRowColEventArgs e) { return this.OnRButtonDblClkRowCol(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnRButtonHitRowCol(RButtonHitRowColEventArgs e) { return this.OnRButtonHitRowCol(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnStartEditing(StartEditingEventArgs e) { return this.OnStartEditing(e); }

		[return: MarshalAs(UnmanagedType.I1)]
		internal bool InvokeOnValidateCell(ValidateCellEventArgs e) { return this.OnValidateCell(e); }

        /// <summary>
		/// Called when the user changes the number of frozen rows.
		/// </summary>
		/// <param name="nOldFrozenRows">This is the previous number of frozen rows.</param>
		/// <param name="nOldHeaderRows">This is the previous number of header rows.</param>
		/// <param name="flags">Redraw flags.</param>
		/// <param name="bCreateHint">True if it is necessary to create a hint.</param>
		internal void InvokeUpdateFrozenRows(int nOldFrozenRows, int nOldHeaderRows, RedrawFlags flags, 
			[MarshalAs(UnmanagedType.I1)] bool bCreateHint)
		{
			// Internal entry point so the native side can reach the protected virtual
			// UpdateFrozenRows with an explicit hint flag.
			this.UpdateFrozenRows(nOldFrozenRows, nOldHeaderRows, flags, bCreateHint);
		}

        /// <summary>
        /// Called when the user changes the number of frozen cols.
        /// </summary>
        /// <param name="nOldFrozenCols">This is the previous number of frozen cols.</param>
        /// <param name="nOldHeaderCols">This is the previous number of header cols.</param>
        /// <param name="flags">Redraw flags.</param>
        /// <param name="bCreateHint">True if it is necessary to create a hint.</param>
		internal void InvokeUpdateFrozenCols(int nOldFrozenCols, int nOldHeaderCols, RedrawFlags flags, 
			[MarshalAs(UnmanagedType.I1)] bool bCreateHint)
		{
			this.UpdateFrozenCols(nOldFrozenCols, nOldHeaderCols, flags, bCreateHint);
		}

		/// <summary>
		/// Returns the number of rows in the grid.
		/// </summary>
        /// <returns>The number of rows in the grid</returns>
		internal int InvokeGetRowCount()
		{
			// Internal entry point so the native side reaches the overridable GetRowCount.
			return GetRowCount();
		}
        /// <summary>
        /// Returns the number of columns in the grid.
        /// </summary>
        /// <returns>The number of columns in the grid</returns>
		internal int InvokeGetColCount()
		{
			return this.GetColCount();
		}


		#endregion

		#region events

		/// <summary>
		/// Hides Control.Paint. OnPaint raises only this event.
		/// </summary>
		public new event PaintEventHandler Paint;

		/// <summary>
		/// This new event hides ScrollableControl.VerticalScroll, so callers going through a
		/// ScrollableControl reference reach the scroll-bar properties instead.
		/// </summary>
		[Category("Grid Scroll Events"), Description("Vertical Scroll Event"), Browsable(true)]
		public new event ScrollEventHandler VerticalScroll;

		[Category("Grid Scroll Events"), Description("Horizontal Scroll Event"), Browsable(true)]
		public new event ScrollEventHandler HorizontalScroll;

		[Browsable(true), Description("Cancel Editing Event"), Category("Grid Editing Events")]
		public event CancelEditingEventHandler CancelEditing;

		[Category("Grid Editing Events"), Browsable(true), Description("Canceled Editing Event")]
		public event CanceledEditingEventHandler CanceledEditing;

		[Description("Clicked Button Row/Column Event"), Browsable(true), Category("Grid Mouse Events")]
		public event ClickedButtonRowColEventHandler ClickedButtonRowCol;

		[Category("Grid Cell Events"), Browsable(true), Description("Delete Cell Event")]
		public event DeleteCellEventHandler DeleteCell;

		[Description("End Editing Event"), Browsable(true), Category("Grid Editing Events")]
		public event EndEditingEventHandler EndEditing;

		[Browsable(true), Category("Grid Control Events"), Description("Grid Draw Event")]
		public event GridDrawEventHandler GridDraw;

		[Browsable(true), Description("Grid Initialized"), Category("Grid Control Events")]
		public event System.EventHandler GridInitialized;

		[Category("Grid Cell Events"), Description("Init Current Cell Event"), Browsable(true)]
		public event InitCurrentCellEventHandler InitCurrentCell;

		[Browsable(true), Category("Grid Control Events"), Description("Draw Top, Left, Botton, Right Event")]
		public event DrawTopLeftBottomRightEventHandler DrawTopLeftBottomRight;

		[Category("Grid Cell Events"), Description("Draw Grid Item Event"), Browsable(true)]
		public event DrawGridItemEventHandler DrawGridItem;

		[Description("Left Button Clicked Row Column Event"), Category("Grid Mouse Events"), Browsable(true)]
		public event LButtonClickedRowColEventHandler LButtonClickedRowCol;

		[Category("Grid Mouse Events"), Description("Left Button Double Clicked Row Column Event"), Browsable(true)]
		public event LButtonDblClkRowColEventHandler LButtonDblClkRowCol;

		[Browsable(true), Category("Grid Mouse Events"), Description("Left Button Hit Row Column Event")]
		public event LButtonHitRowColEventHandler LButtonHitRowCol;

		[Category("Grid Cell Events"), Browsable(true), Description("Left Cell Event")]
		public event LeftCellEventHandler LeftCell;

		[Description("Middle Button Clicked Row Column Event"), Category("Grid Mouse Events"), Browsable(true)]
		public event MButtonClickedRowColEventHandler MButtonClickedRowCol;

		[Category("Grid Mouse Events"), Browsable(true), Description("Middle Button Double Clicked Row Column Event")]
		public event MButtonDblClkRowColEventHandler MButtonDblClkRowCol;

		[Description("Middle Button Hit Row Column Event"), Category("Grid Mouse Events"), Browsable(true)]
		public event MButtonHitRowColEventHandler MButtonHitRowCol;

		[Category("Grid Cell Events"), Description("Modify Cell Event"), Browsable(true)]
		public event ModifyCellEventHandler ModifyCell;

		[Browsable(true), Description("Moved Current Cell Event"), Category("Grid Cell Events")]
		public event MovedCurrentCellEventHandler MovedCurrentCell;

		[Category("Grid Editing Events"), Description("Process Keys Event"), Browsable(true)]
		public event ProcessKeysEventHandler ProcessKeys;

		[Category("Grid Mouse Events"), Browsable(true), Description("Right Button Clicked Row Column Event")]
		public event RButtonClickedRowColEventHandler RButtonClickedRowCol;

		[Browsable(true), Category("Grid Mouse Events"), Description("Right Button Double Clicked Row Column Event")]
		public event RButtonDblClkRowColEventHandler RButtonDblClkRowCol;

		[Description("Right Button Hit Row Column Event"), Browsable(true), Category("Grid Mouse Events")]
		public event RButtonHitRowColEventHandler RButtonHitRowCol;

		[Category("Grid Editing Events"), Browsable(true), Description("Start Editing Event")]
		public event StartEditingEventHandler StartEditing;

		[Description("Validate Cell Event"), Category("Grid Cell Events"), Browsable(true)]
		public event ValidateCellEventHandler ValidateCell;

		[Category("Grid Store Events"), Description("Store Column Width Event"), Browsable(true)]
		public event StoreColWidthEventHandler StoreColWidth;

		[DefaultValue(15), Browsable(true), Description("Store Default Column Width Event"), Category("Grid Store Events")]
		public event StoreDefaultColWidthEventHandler StoreDefaultColWidth;

		[Browsable(true), DefaultValue(70), Category("Grid Store Events"), Description("Store Default Row Height Event")]
		public event StoreDefaultRowHeightEventHandler StoreDefaultRowHeight;

		[Category("Grid Store Events"), Description("Store Frozen Cells Event"), Browsable(true)]
		public event StoreFrozenColsEventHandler StoreFrozenCols;

		[Description("Store Frozen Rows Event"), Browsable(true), Category("Grid Store Events")]
		public event StoreFrozenRowsEventHandler StoreFrozenRows;

		[Browsable(true), Category("Grid Store Events"), Description("Store Hide Column Event")]
		public event StoreHideColEventHandler StoreHideCol;

		[Browsable(true), Category("Grid Store Events"), Description("Store Hide Row Event")]
		public event StoreHideRowEventHandler StoreHideRow;

		[Category("Grid Store Events"), Browsable(true), Description("Store Insert Columns Event")]
		public event StoreInsertColsEventHandler StoreInsertCols;

		[Description("Store Insert Rows Event"), Browsable(true), Category("Grid Store Events")]
		public event StoreInsertRowsEventHandler StoreInsertRows;

		[Category("Grid Store Events"), Description("Store Move Columns Event"), Browsable(true)]
		public event StoreMoveColsEventHandler StoreMoveCols;

		[Description("Store Move Rows Event"), Browsable(true), Category("Grid Store Events")]
		public event StoreMoveRowsEventHandler StoreMoveRows;

		[Category("Grid Store Events"), Browsable(true), Description("Store Copy Cells Event")]
		public event StoreCopyCellsEventHandler StoreCopyCells;

		[Browsable(true), Category("Grid Store Events"), Description("Store ReadOnly Event")]
		public event StoreReadOnlyEventHandler StoreReadOnly;

		[Browsable(true), Description("Store Remove Columns Event"), Category("Grid Store Events")]
		public event StoreRemoveColsEventHandler StoreRemoveCols;

		[Description("Store Remove Rows Event"), Category("Grid Store Events"), Browsable(true)]
		public event StoreRemoveRowsEventHandler StoreRemoveRows;

		[Description("Store Row Height Event"), Browsable(true), Category("Grid Store Events")]
		public event StoreRowHeightEventHandler StoreRowHeight;

		[Description("Store Style Row Column Event"), Browsable(true), Category("Grid Store Events")]
		public event StoreStyleRowColEventHandler StoreStyleRowCol;

		[Browsable(true), Category("Grid Store Events"), Description("Store Zoom Event")]
		public event StoreZoomEventHandler StoreZoom;

		[Browsable(true), Description("Copy"), Category("Grid Menu Command Events")]
		public event CopyEventHandler Copy;

		[Category("Grid Menu Command Events"), Browsable(true), Description("Cut")]
		public event CutEventHandler Cut;

		[Description("Paste"), Browsable(true), Category("Grid Menu Command Events")]
		public event PasteEventHandler Paste;

		[Category("Grid Menu Command Events"), Browsable(true), Description("Clear")]
		public event ClearEventHandler Clear;

		[Category("Grid Menu Command Events"), Browsable(true), Description("Find")]
		public event FindReplaceEventHandler Find;

		[Browsable(true), Description("Replace"), Category("Grid Menu Command Events")]
		public event FindReplaceEventHandler Replace;

		[Browsable(true), Category("Grid Menu Command Events"), Description("Undo")]
		public event UndoEventHandler Undo;

		[Browsable(true), Category("Grid Menu Command Events"), Description("Redo")]
		public event RedoEventHandler Redo;

		[Category("Grid Menu Command Events"), Description("Print"), Browsable(true)]
		public event GridPrintEventHandler Print;

		[Description("Print Preview"), Browsable(true), Category("Grid Menu Command Events")]
		public event GridPrintPreviewEventHandler PrintPreview;

		[Browsable(true), Description("Get Style Row Col Event"), Category("Grid Get Events")]
		public event GetStyleRowColEventHandler GetStyleRowCol;

		[Description("Begin Print"), Category("Grid Print Events"), Browsable(true)]
		public event GridBeginPrintEventHandler GridBeginPrint;

		[Browsable(true), Category("Grid Print Events"), Description("Print Page")]
		public event GridPrintPageEventHandler GridPrintPage;

		[Description("End Print"), Category("Grid Print Events"), Browsable(true)]
		public event GridEndPrintEventHandler GridEndPrint;

		[Category("Grid Print Events"), Description("Begin Print Preview"), Browsable(true)]
		public event GridBeginPrintEventHandler GridBeginPrintPreview;

		[Description("Print Preview Page"), Browsable(true), Category("Grid Print Events")]
		public event GridPrintPageEventHandler GridPrintPreviewPage;

		[Description("End Print Preview"), Browsable(true), Category("Grid Print Events")]
		public event GridEndPrintEventHandler GridEndPrintPreview;

		#endregion events

		/// <summary>
		/// Called by serialization code or designer before the grid's properties are set. Holds
		/// painting back and lets the features and LockReadOnly be set until EndInit applies them.
		/// </summary>
		public virtual void BeginInit()
		{
			this.LockUpdate(true);
			innerFeatures.BeginInit();
			innerParam.CacheLockReadOnly = true;
		}

		/// <summary>Gives a message the designer trapped to the native grid window procedure.</summary>
		internal unsafe void DesignerWndProc(ref Message m)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			m.Result = (IntPtr)module.__clrcall_old_WindowProc(m_pCtrl, (uint)m.Msg, (uint)(long)m.WParam, m.LParam);
		}

		/// <summary>Specifies the number of frozen Columns, which stay in place when the grid scrolls.</summary>
		[Category("Layout"), DefaultValue(0)]
		public unsafe int FrozenCols
		{
			get
			{
				if (this.IsHandleCreated)
					this.m_nFrozenCols = (int)this.m_pCtrl->GetFrozenCols();
				return this.m_nFrozenCols;
			}
			set
			{
				if (!this.IsHandleCreated || module.SetFrozenCols(this.m_pCtrl, value, this.HeaderCols))
					this.m_nFrozenCols = value;
			}
		}

		/// <summary>Specifies the number of frozen Rows, which stay in place when the grid scrolls.</summary>
		[Category("Layout"), DefaultValue(0)]
		public unsafe int FrozenRows
		{
			get
			{
				if (this.IsHandleCreated)
					this.m_nFrozenRows = (int)module.__clrcall_old_GetFrozenRows(this.m_pCtrl);
				return this.m_nFrozenRows;
			}
			set
			{
				if (!this.IsHandleCreated || module.__clrcall_old_SetFrozenRows(this.m_pCtrl, (uint)value, (uint)this.HeaderRows, (uint)RedrawFlags.Invalidate, 0) != 0)
					this.m_nFrozenRows = value;
			}
		}

		/// <summary>Specifies how many of the frozen Columns are header Columns.</summary>
		[Category("Layout"), DefaultValue(0)]
		public unsafe int HeaderCols
		{
			get
			{
				if (this.IsHandleCreated)
					this.m_nHeaderCols = (int)this.m_pCtrl->GetHeaderCols();
				return this.m_nHeaderCols;
			}
			set
			{
				if (!this.IsHandleCreated || module.SetFrozenCols(this.m_pCtrl, this.FrozenCols, value))
					this.m_nHeaderCols = value;
			}
		}

		/// <summary>Specifies how many of the frozen Rows are header Rows.</summary>
		[Category("Layout"), DefaultValue(0)]
		public unsafe int HeaderRows
		{
			get
			{
				if (this.IsHandleCreated)
					this.m_nHeaderRows = module.GetHeaderRows(this.m_pCtrl);
				return this.m_nHeaderRows;
			}
			set
			{
				if (!this.IsHandleCreated || module.__clrcall_old_SetFrozenRows(this.m_pCtrl, (uint)this.FrozenRows, (uint)value, (uint)RedrawFlags.Invalidate, 0) != 0)
					this.m_nHeaderRows = value;
			}
		}

		/// <summary>Specifies the zoom of the grid in percent, as the grid shows it once its window exists; 0 until set, which the grid takes as 100.</summary>
		[Category("Layout"), DefaultValue(0)]
		public unsafe int Zoom
		{
			get
			{
				if (this.IsHandleCreated && this.m_pCtrl->CGXGridCore.GetZoom() != (this.m_nZoom == 0 ? 100 : this.m_nZoom))
					this.m_nZoom = this.m_pCtrl->CGXGridCore.GetZoom();
				return this.m_nZoom;
			}
			set
			{
				if (!this.IsHandleCreated || module.SetZoom(this.m_pCtrl, value == 0 ? 100 : value))
					this.m_nZoom = value;
			}
		}

		/// <summary>Raises the LButtonClickedRowCol event; a handler that sets Handled takes the click.</summary>
		/// <param name="e">[out] LButtonClickedRowColEventArgs containing information on the <see cref="LButtonClickedRowColEventHandler">LButtonClickedRowCol notification</see>.  </param>
		/// <returns>true if the message should be passed on to the grid; false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		protected virtual unsafe bool OnLButtonClickedRowCol(LButtonClickedRowColEventArgs e)
		{
			if (this.LButtonClickedRowCol != null)
				this.LButtonClickedRowCol(this, e);
			return module.OnLButtonClickedRowCol(m_pCtrl, e);
		}

		/// <summary>Redraws the cells of the grid.</summary>
		internal void RedrawGridItems()
		{
			this.RedrawGrid(RedrawFlags.Invalidate);
		}

		/// <summary>Specifies when the scroll bars show. Before the window exists the mode is kept and applied by Initialize.</summary>
		/// <param name="id">[in] The scroll bar or bars.</param>
		/// <param name="vis">[in] When they show.</param>
		/// <param name="bRedraw">[in] true to redraw the grid at once.</param>
		public unsafe void SetScrollBarMode(ScrollBarId id, ScrollBarVisibility vis, [MarshalAs(UnmanagedType.I1)] bool bRedraw)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			if (!this.IsHandleCreated)
			{
				this.m_bSbmPreInitialized = true;
				this.m_sbmId = id;
				this.m_sbmVisibility = vis;
				return;
			}
			module.SetScrollBarMode(m_pCtrl, id, vis, bRedraw);
		}

		/// <summary>
		/// Gives the message being processed to the native window procedure, once. What the native
		/// side does not handle itself gets the default processing of the window there.
		/// </summary>
		private unsafe void _callDefaultHandler()
		{
			if (m_pCtrl == null || m_mStack.Count == 0 || m_pCtrl->m_hWnd == IntPtr.Zero)
				return;
			WMessage msg = (WMessage)m_mStack.Peek();
			if (msg.HandledByMFC)
				return;
			msg.HandledByMFC = true;
			Message m = msg.Message;
			m.Result = (IntPtr)module.__clrcall_old_WindowProc(m_pCtrl, (uint)m.Msg, (uint)(long)m.WParam, m.LParam);
			msg.Message = m;
		}

		/// <summary>Keeps each message on m_mStack while it is processed, for _callDefaultHandler and DefWndProc.</summary>
		/// <param name="m">Type: <b>ref System.Windows.Forms.Message</b></param>
		protected override void WndProc(ref Message m)
		{
			// A scroll bar's message becomes the VerticalScroll or HorizontalScroll event; a scroll bar control's
			// own notice (lParam its window) is not the grid's.
			if (m.Msg == CGXGridWnd.WM_VSCROLL || m.Msg == CGXGridWnd.WM_HSCROLL)
			{
				if (m.LParam != IntPtr.Zero)
					return;
				ScrollEventArgs e = new ScrollEventArgs(_SBToScrollEventType((int)(long)m.WParam & 0xFFFF), (int)((long)m.WParam >> 16 & 0xFFFF),
					m.Msg == CGXGridWnd.WM_VSCROLL ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll);
				if (m.Msg == CGXGridWnd.WM_VSCROLL)
					OnVerticalScroll(e);
				else
					OnHorizontalScroll(e);
				return;
			}
			m_mStack.Push(new WMessage(ref m));
			try
			{
				base.WndProc(ref m);
				// Mouse buttons have no OnX here that passes them on, so the native side gets them now.
				if (m.Msg >= 0x0201 && m.Msg <= 0x0209)
					this._callDefaultHandler();
			}
			finally
			{
				m_mStack.Pop();
			}
		}

		/// <summary>Throws when a Range does not lie within the grid.</summary>
		private void validateRange(Range r)
		{
			if (r == null)
				throw new ArgumentNullException("r");
			if (r.RangeType == RangeType.TableRange)
				return;
			if (r.RangeType != RangeType.ColRange)
			{
				this.validateRowCol(r.Top, 0);
				this.validateRowCol(r.Bottom, 0);
			}
			if (r.RangeType != RangeType.RowRange)
			{
				this.validateRowCol(0, r.Left);
				this.validateRowCol(0, r.Right);
			}
		}

		/// <summary>Throws when a row or column lies outside the grid; row and column 0 are the headers.</summary>
		private void validateRowCol(int nRow, int nCol)
		{
			if (nRow < 0 || nRow > this.RowCount)
				throw new ArgumentOutOfRangeException("nRow", nRow, "The row is not in the grid.");
			if (nCol < 0 || nCol > this.ColCount)
				throw new ArgumentOutOfRangeException("nCol", nCol, "The column is not in the grid.");
		}

		/// <summary>Gives the cells set in the designer their styles and formulas.</summary>
		private void ApplyDesignerCells()
		{
			foreach (Cyrodor.Grid.Design.DesignerCell cell in designerCells.Values)
			{
				if (cell.Style != null)
					this.SetStyleRange(Range.Cell(cell.Row, cell.Col), cell.Style, CellModifyType.Override);
				if (cell.Formula != null)
					this.SetExpressionRowCol(cell.Row, cell.Col, cell.Formula);
			}
		}

		/// <summary>Switches the hierarchy layout on or off: each row gets a child row under it.</summary>
		private unsafe void EnableHierarchicalGrid(bool b)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			module.EnableHierarchicalGrid(m_pCtrl, b);
		}

		/// <summary>Gives the native grid its parameter object, unless it has one.</summary>
		private unsafe void InitParamObject()
		{
			module.InitParamObject(m_pCtrl);
		}

		/// <summary>Stores the text being edited in the current cell into the cell.</summary>
		private void _TransferControlText()
		{
			this.TransferCurrentCell();
		}

		/// <summary>Scrolls the grid as the scroll event says.</summary>
		private unsafe void _handleScrollEvent(ScrollEventArgs e)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			module.OnScroll(m_pCtrl, e);
		}

		internal void InvokeOnVerticalScroll(ScrollEventArgs e) { this.OnVerticalScroll(e); }

		internal void InvokeOnHorizontalScroll(ScrollEventArgs e) { this.OnHorizontalScroll(e); }

		/// <summary>Clears a range of cells: their styles and values, or with bStyleOrValue false their values only.</summary>
		/// <param name="range">[in] Range of cells to clear.</param>
		/// <param name="bStyleOrValue">[in] true to clear styles and values, false to clear values only.</param>
		/// <returns>true if successful; false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool ClearCells(Range range, [MarshalAs(UnmanagedType.I1)] bool bStyleOrValue)
		{
			using (Style style = new Style())
			{
				if (bStyleOrValue)
					return SetValueRange(range, style, CellModifyType.Remove, 0, RedrawFlags.UpdateNow);
				style.Value = string.Empty;
				return SetValueRange(range, style, CellModifyType.Exclude, 0, RedrawFlags.UpdateNow);
			}
		}

		/// <summary>Returns the selected cols; with bRangeColsOnly only whole selected cols, and with bCanUseCurrentCell the current cell's when nothing is selected.</summary>
		public Array GetSelectedCols([MarshalAs(UnmanagedType.I1)] bool bRangeColsOnly, [MarshalAs(UnmanagedType.I1)] bool bCanUseCurrentCell)
		{
			return GetSelected(false, bRangeColsOnly, bCanUseCurrentCell);
		}

		/// <summary>Returns the selected rows; with bRangeRowsOnly only whole selected rows, and with bCanUseCurrentCell the current cell's when nothing is selected.</summary>
		public Array GetSelectedRows([MarshalAs(UnmanagedType.I1)] bool bRangeRowsOnly, [MarshalAs(UnmanagedType.I1)] bool bCanUseCurrentCell)
		{
			return GetSelected(true, bRangeRowsOnly, bCanUseCurrentCell);
		}

		/// <summary>The selected rows (bRows) or cols, as GetSelectedRows and GetSelectedCols return them.</summary>
		private unsafe int[] GetSelected(bool bRows, bool bRangeOnly, bool bCanUseCurrentCell)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			CDWordArray* a = CDWordArray.Create();
			try
			{
				int[] result = new int[bRows ? module.GetSelectedRows(m_pCtrl, a, bRangeOnly, bCanUseCurrentCell) : module.GetSelectedCols(m_pCtrl, a, bRangeOnly, bCanUseCurrentCell)];
				for (int i = 0; i < result.Length; i++)
					result[i] = (int)*module.__clrcall_old_ElementAt(a, i);
				return result;
			}
			finally
			{
				CDWordArray.Destroy(a);
			}
		}

		/// <summary>Hides or displays a range of grid columns; hidden columns keep their widths.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool HideCols(int nFromCol, int nToCol, [MarshalAs(UnmanagedType.I1)] bool bHide, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRowCol(0, nFromCol);
			this.validateRowCol(0, nToCol);
			return module.HideCols(m_pCtrl, nFromCol, nToCol, bHide, flags, ctCmd);
		}

		/// <summary>Hides or displays a range of grid rows; hidden rows keep their heights.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool HideRows(int nFromRow, int nToRow, [MarshalAs(UnmanagedType.I1)] bool bHide, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRowCol(nFromRow, 0);
			this.validateRowCol(nToRow, 0);
			return module.HideRows(m_pCtrl, nFromRow, nToRow, bHide, flags, ctCmd);
		}

		/// <summary>Inserts nCount columns before nCol, with their widths from anWidthArray when given.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool InsertCols(int nCol, int nCount, int[] anWidthArray, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRowCol(0, nCol - 1);
			return module.InsertCols(m_pCtrl, nCol, nCount, anWidthArray, flags, ctCmd);
		}

		/// <summary>Inserts nCount rows before nRow, with their heights from anHeightArray when given.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool InsertRows(int nRow, int nCount, int[] anHeightArray, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRowCol(nRow - 1, 0);
			return module.InsertRows(m_pCtrl, nRow, nCount, anHeightArray, flags, ctCmd);
		}

		/// <summary>Holds painting back while bLock is true; painting resumes when it is released.</summary>
		/// <param name="bLock">[in] true to lock, false to release.</param>
		/// <returns>The previous setting.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool LockUpdate([MarshalAs(UnmanagedType.I1)] bool bLock)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			return module.LockUpdate(m_pCtrl, bLock);
		}

		/// <summary>Moves the columns nFromCol to nToCol so that they start at nDestCol.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool MoveCols(int nFromCol, int nToCol, int nDestCol, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRange(Range.Cols(nFromCol, nToCol));
			this.validateRowCol(0, nDestCol);
			return module.MoveCols(m_pCtrl, nFromCol, nToCol, nDestCol, flags, ctCmd);
		}

		/// <summary>Moves the rows nFromRow to nToRow so that they start at nDestRow.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool MoveRows(int nFromRow, int nToRow, int nDestRow, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRange(Range.Rows(nFromRow, nToRow));
			this.validateRowCol(nDestRow, 0);
			return module.MoveRows(m_pCtrl, nFromRow, nToRow, nDestRow, flags, ctCmd);
		}

		/// <summary>Redraws the grid as the flags say.</summary>
		/// <param name="flags">[in] RedrawFlags.</param>
		public unsafe void RedrawGrid(RedrawFlags flags)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			module.RedrawGrid(m_pCtrl, flags);
		}

		/// <summary>Removes the columns nFromCol to nToCol.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool RemoveCols(int nFromCol, int nToCol, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRange(Range.Cols(nFromCol, nToCol));
			return module.RemoveCols(m_pCtrl, nFromCol, nToCol, flags, ctCmd);
		}

		/// <summary>Removes the rows nFromRow to nToRow.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool RemoveRows(int nFromRow, int nToRow, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRange(Range.Rows(nFromRow, nToRow));
			return module.RemoveRows(m_pCtrl, nFromRow, nToRow, flags, ctCmd);
		}

		/// <summary>Leaves no current cell; an edit in progress is stored first.</summary>
		/// <param name="bUpdate">[in] true to redraw the cell at once.</param>
		public unsafe void ResetCurrentCell([MarshalAs(UnmanagedType.I1)] bool bUpdate)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			module.ResetCurrentCell(m_pCtrl, bUpdate);
		}

		/// <summary>Sets the width of a range of columns, or one width per column from anWidthArray.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetColWidth(int nFromCol, int nToCol, int nWidth, int[] anWidthArray, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRowCol(0, nFromCol);
			this.validateRowCol(0, nToCol);
			return module.SetColWidth(m_pCtrl, nFromCol, nToCol, nWidth, anWidthArray, flags, ctCmd);
		}

		/// <summary>Sets the height of a range of rows, or one height per row from anHeightArray.</summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetRowHeight(int nFromRow, int nToRow, int nHeight, int[] anHeightArray, RedrawFlags flags, CmdType ctCmd)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRowCol(nFromRow, 0);
			this.validateRowCol(nToRow, 0);
			return module.SetRowHeight(m_pCtrl, nFromRow, nToRow, nHeight, anHeightArray, flags, ctCmd);
		}

		/// <summary>Sets the Cell's Expression/Calculation; with the formula engine on, GetValueRowCol gives its result.</summary>
		/// <param name="nRow">[in] Row.</param>
		/// <param name="nCol">[in] Column.</param>
		/// <param name="formula">[in] The expression, such as "=A1+2".</param>
		/// <param name="flags">[in] RedrawFlags.</param>
		/// <returns>true if successful; false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetExpressionRowCol(int nRow, int nCol, string formula, RedrawFlags flags)
		{
			// Before the window exists, as in designer-generated code, the cell is kept as a
			// designer cell, which Initialize applies through ApplyDesignerCells.
			if (m_pCtrl != null && !this.IsHandleCreated)
			{
				this.validateRowCol(nRow, nCol);
				Cyrodor.Grid.Design.DesignerCell cell = new Cyrodor.Grid.Design.DesignerCell();
				cell.Row = nRow;
				cell.Col = nCol;
				cell.Formula = formula;
				designerCells[nRow + "," + nCol] = cell;
				return true;
			}
			using (Style style = new Style())
			{
				style.Value = formula;
				return SetValueRange(Range.Cell(nRow, nCol), style, CellModifyType.Override, (int)CellValueType.Expression, flags);
			}
		}

		/// <summary>Applies a style to a range of cells.</summary>
		/// <param name="range">[in] The cells.</param>
		/// <param name="style">[in] The style.</param>
		/// <param name="mt">[in] How the style combines with the cells' own.</param>
		/// <returns>true if successful; false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public virtual bool SetStyleRange(Range range, Style style, CellModifyType mt)
		{
			return SetValueRange(range, style, mt, 0, RedrawFlags.UpdateNow);
		}

		/// <summary>Applies a style, with its value, to a range of cells.</summary>
		/// <param name="range">[in] The cells.</param>
		/// <param name="style">[in] The style.</param>
		/// <param name="mt">[in] How the style combines with the cells' own.</param>
		/// <param name="nType">[in] 0 for a value, 1 for an expression.</param>
		/// <param name="flags">[in] RedrawFlags.</param>
		/// <returns>true if successful; false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetValueRange(Range range, Style style, CellModifyType mt, int nType, RedrawFlags flags)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRange(range);
			return module.SetStyleRange(m_pCtrl, range, style.CGXStyle, mt, nType, flags);
		}

		/// <summary>Redraws a range of cells.</summary>
		/// <param name="range">[in] The cells.</param>
		/// <param name="flags">[in] RedrawFlags.</param>
		public unsafe void RedrawRowCol(Range range, RedrawFlags flags)
		{
			if (m_pCtrl == null)
				throw new System.ObjectDisposedException(typeof(GridControl).ToString());
			this.validateRange(range);
			module.RedrawRowCol(m_pCtrl, (uint)range.Top, (uint)range.Left, (uint)flags, 1);
		}
    }
}
