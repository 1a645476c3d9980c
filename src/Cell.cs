using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Cyrodor.Grid
{
/////////////////////////////////////////////////////////////////////////////
// Cell

	[TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class Cell
	{
		internal unsafe Cell(int nR, int nC, GridControl grid, MFCGridControl* core)
		{
			this.Grid = grid;
			this.Core = core;

			cellStyle = null;

			row = nR;
			col = nC;
		}

		public int Row { get {return row;} }
		public int Col { get {return col;} }

		
		[Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsCurrent
		{
			get { return Grid.IsCurrentCell(row, col); }
			// Setting true moves the current cell here; false leaves the grid with none.
			set
			{
				if (!value)
					Grid.ResetCurrentCell();
				else
					unsafe { global::Module.SetCurrentCell(Core, row, col); }
			}
		}

		private GridControl Grid;
		private unsafe  MFCGridControl* Core;
		private Style cellStyle;
		private int row;
		private int col;
		private bool dirty;

		/// <summary>
		/// The new cell holds a copy of this cell's Style, so a style change on either cell, which
		/// disposes the style that cell held, leaves the other's alone.
		/// </summary>
		internal unsafe object Clone(int nR, int nC)
		{
			Cell copyCell = new Cell(nR, nC, Grid, Core);
			copyCell.cellStyle = cellStyle == null ? null : new Style(cellStyle);
			return copyCell;
		}
		
        public String Formula
		{
			// Any formula assignment marks the current cell dirty, even if the expression is
			// unchanged.
			set { Grid.SetExpressionRowCol(row, col, value); Grid.CurrentCellDirty = true; }
			// The cell's expression, or its value when it has none.
			get { return Grid.GetExpressionRowCol(row, col); }
		}

		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style Style
		{
			// Assigning Style overrides the cell's style; it has no getter, so the value cannot be
			// read back.
			set { OverrideStyle(value); Grid.CurrentCellDirty = true; }
		}

		internal bool Dirty
		{
			get {return dirty;}
			set 
			{ 
				dirty = value; 
				// Keeps the grid-level dirty flag in step with this cell, so clearing it here also
				// clears the grid's flag.
				Grid.CurrentCellDirty = value;
			}
		}

		public bool ApplyNewStyle(Style st) { return ChangeStyle(st, CellModifyType.ApplyNew); }
		public bool OverrideStyle(Style st) { return ChangeStyle(st, CellModifyType.Override); }
		public bool CopyStyle(Style st) { return ChangeStyle(st, CellModifyType.Copy); }
		public bool ExcludeStyle(Style st) { return ChangeStyle(st, CellModifyType.Exclude); }

		/// <summary>
		/// Clears style and value; ClearValue passes false to keep the style.
		/// </summary>
		public bool ClearStyle() { return Grid.ClearCells(Range.Cell(row, col)); }
		public bool ClearValue() { return Grid.ClearCells(Range.Cell(row, col), false); }
		public bool CopyCell(Cell src) { return CopyCells(Range.Cell(src.Row,src.Col)); }
		public bool CopyCells(Range src) { return Grid.CopyCells(src, row, col, RedrawFlags.UpdateNow); }
		public bool MoveCell(Cell src) { return MoveCells(Range.Cell(src.Row,src.Col)); }
		public bool MoveCells(Range src) { return Grid.MoveCells(src, row, col, RedrawFlags.UpdateNow); }

		public void Select(bool bSelect, bool bUpdate)
		{
			Grid.SelectRange(Range.Cell(row, col), bSelect, bUpdate);
		}

        /// <summary>
        /// Selects without an immediate update.
        /// </summary>
        public void Select(bool bSelect){ Select(bSelect, false);}

		public bool ScrollInView(RedrawFlags rd, bool bFloatCell)
		{
			return Grid.ScrollCellInView(row, col, rd, bFloatCell);
		}

        public bool ScrollInView() { return Grid.ScrollCellInView(row, col); }

		private bool ChangeStyle(Style st, CellModifyType mt)
		{
			// The previously held style is disposed when replaced, unless the same instance is
			// passed again.
			if( cellStyle != null && cellStyle != st )
				cellStyle.__dtor();

			cellStyle = st;

			// Returns the grid's success flag; the new style is kept even if applying it fails.
			return Grid.SetStyleRange(Range.Cell(row, col), cellStyle, mt);
		}
		
		public void __dtor() {
		System.GC.SuppressFinalize(this);
	}
}
}
