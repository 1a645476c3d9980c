using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.CodeDom;


namespace Cyrodor.Grid.Design
{
	/// <summary>
	/// Designer for the grid control.
	/// </summary>
	public partial class GridControlDesigner : System.Windows.Forms.Design.ScrollableControlDesigner
	{
		IComponentChangeService changeService;
		ISelectionService selectionService;
		IDesignerSerializationManager designerSerializationManager;
		protected ModifyCellEventHandler handleModifyCell;

		///<summary>Constructs a GridControlDesigner</summary>
		public GridControlDesigner()
		{
			changeService = null;
			selectionService = null;
			designerSerializationManager = null;
		}
			
		/// <summary>
		/// Hooks the change service and registers HandleModifyCell with the grid, so edits made in
		/// the designer reach the serializer.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			// ChangeService is looked up on first use. If the host offers no
			// IComponentChangeService, this line throws.
			ChangeService.ComponentChanged += new ComponentChangedEventHandler(HandleComponentChanged);
			(Control as GridControl).SetDesignerModifyCellHandler( new ModifyCellEventHandler(HandleModifyCell) );
		}

		/// <summary>Get's the grid control's change service.</summary>
		public IComponentChangeService ChangeService
		{
			// Services are fetched once and cached. A null result is not cached, so it is looked
			// up again on the next access.
			get
			{
				if (changeService == null) changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				return changeService;
			}
		}

		/// <summary>Get's the current selection service.</summary>
		public ISelectionService SelectionService
		{
			get
			{
				if (selectionService == null) selectionService = GetService(typeof(ISelectionService)) as ISelectionService;
				return selectionService;
			}
		}

		/// <summary>Get's the designer serialization manager.</summary>
		public IDesignerSerializationManager DesignerSerializationManager
		{
			get
			{
				if (designerSerializationManager == null) designerSerializationManager = GetService(typeof(IDesignerSerializationManager)) as IDesignerSerializationManager;
				return designerSerializationManager;
			}
		}

		/// <summary>Override overlays the base designers ability to draw a grid.</summary>
		protected override bool DrawGrid
		{
			// Always false, so the designer's dot grid is never drawn over the cells.
			get
			{
				return false;
			}
		}

		/// <summary>Override monitors messages before sending them on to controls and base designers.</summary>
		protected override void WndProc(ref Message msg)
		{
			//   Get the grid control
			GridControl pGrid = Control as GridControl;
		
			//   Trap WM_SETFOCUS, WM_KILLFOCUS, WM_LBUTTONDOWN and WM_LBUTTONUP
			switch ( msg.Msg )
			{
			// Focus changes go to the grid first and then to the base designer, so both see them.
			case (int)Msg.WM_SETFOCUS:
			case (int)Msg.WM_KILLFOCUS:
			{
				pGrid.DesignerWndProc( ref msg );
				base.WndProc (ref msg);
			}
			break;
			case (int)Msg.WM_LBUTTONDOWN:
			{
				// LParam holds the click point in client coordinates. Clicks outside the client
				// area, such as on scroll bars, are left to the base designer.
				System.Drawing.Point ptClickPoint = new System.Drawing.Point(msg.LParam.ToInt32());
				Rectangle rcInside = pGrid.ClientRectangle;
				if ( rcInside.Contains(ptClickPoint) )
				{
					// DesignerSelect returns false when the click moves to another cell, and
					// ChangeCell is then told the cell changed. Serializing right afterwards
					// writes any pending edit to the form code before the selection moves.
					ChangeCell( ( pGrid.DesignerSelect( ref msg ) == false ) );
					new GridControlSerializer().Serialize(DesignerSerializationManager, pGrid);
					//	Mark the message as handled before passing it to the grid.
					// A nonzero WParam tells the grid that the designer has already handled this
					// click.
					msg.WParam = new IntPtr(1);
					pGrid.DesignerWndProc( ref msg );
					// Makes the grid the primary selection, so the property grid shows it after a
					// click inside a cell.
					if (SelectionService.PrimarySelection != this.Control)
					{
						System.Collections.Stack selectionHistory = new System.Collections.Stack();
						selectionHistory.Push(this.Control);
						SelectionService.SetSelectedComponents(selectionHistory);
					}
					// Cleared only after serializing, so the next serialization stores cell
					// statements only if something sets the flag again.
					GridControlSerializer.Dirty = false;
				}
				else
				{
					base.WndProc (ref msg);
				}
			}
			break;
			case (int)Msg.WM_LBUTTONUP:
			{
				System.Drawing.Point ptClickPoint = new System.Drawing.Point(msg.LParam.ToInt32());
				Rectangle rcInside = pGrid.ClientRectangle;
				if ( rcInside.Contains(ptClickPoint) )
				{
					pGrid.DesignerWndProc( ref msg );
				}
				else
				{
					base.WndProc (ref msg);
				}
			}
			break;
			default:
			{
				base.WndProc (ref msg);
			}
			break;
			} 
		} 

		/// <summary> Serializes control when cells are modified.</summary>
		protected void HandleModifyCell(object sender, ModifyCellEventArgs e)
		{
			GridControl pGrid = Control as GridControl;

			// The cell being edited is moved into the grid before serializing; without this the
			// generated code would miss the edit.
			pGrid.TransferCurrentCell();

			//This is needed to force serialization of the control.
			ChangeCell( true );

			new GridControlSerializer().Serialize(DesignerSerializationManager, pGrid);
		} 

		protected void HandleComponentChanged(object sender, ComponentChangedEventArgs e)
		{
		}

		/// <summary>
		/// Sets whether the next serialization stores the current cell's statements; a change is
		/// also reported to the host, so that it generates the form's code again.
		/// </summary>
		private void ChangeCell(bool bChanged)
		{
			GridControlSerializer.Dirty = bChanged;
			if (bChanged)
			{
				ChangeService.OnComponentChanging(Control, null);
				ChangeService.OnComponentChanged(Control, null, null, null);
			}
		}
	} 


	/// <summary>CodeDomSerializer class for grid control.</summary>
	public partial class GridControlSerializer : CodeDomSerializer
	{
		/// <summary>
		/// Shared by every serializer instance; the designer sets and clears it around each click.
		/// </summary>
		static bool dirty = false;

		private bool processedStatement;
		private bool processedFeature;
		private CodeStatementCollection statements;
		private GridControl grid;
		private CodeStatementCollection collStatements;
		private CodeStatementCollection collFeatures;
		private string hashKey;
		private string gridName;
		private int colCount;
		private int rowCount;

		///<summary>Constructs a GridControlSerializer</summary>
		public GridControlSerializer() 
		{
			processedStatement = false;
			processedFeature = false;
			statements = null;
			grid = null;
			collStatements = null;
			collFeatures = null;
			hashKey = null;
			colCount = -1;
			rowCount = -1;
		}

		/// <summary>Overrides serialize of base CodeDomSerializer</summary>
		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			// Get the serializer.
			CodeDomSerializer serializer = manager.GetSerializer(
				typeof(GridControl).BaseType, typeof(CodeDomSerializer)) 
				as CodeDomSerializer;

			// Use the serializer to get the object, unless we're composing. 
			object baseResult = serializer.Serialize(manager, value);
			object decoratedResult = baseResult;

			// If we're composing, we don't have anything to decorate.
			if (baseResult.GetType() == typeof(CodeStatementCollection))
			{	
				decoratedResult = ProcessStatementCollection(baseResult, value);
			}

			AddCellSpecificCode(decoratedResult as CodeStatementCollection);
			PrependFeatures(decoratedResult as CodeStatementCollection);

			return decoratedResult;
		}

		static public bool Dirty
		{
			get { return dirty; }
			set { dirty = value; }
		}

		/// <summary>
		/// Rebuilds the statement list. Statements marked to store or final are taken out, and the
		/// rest keep their order.
		/// </summary>
		private object ProcessStatementCollection(object serialized, object value)
		{
			CodeStatementCollection newStatements = new CodeStatementCollection();

			processedStatement = false;
			processedFeature = false;
			statements = serialized as CodeStatementCollection;
			grid = value as GridControl;
			collStatements = null;
			collFeatures = null;

			for (int i = 0; i < statements.Count; i++)
			{
				CodeStatement statement = statements[i] as CodeStatement; // might be a comment.
				bool bStore;
				bool bFinal;
				ProcessStatement( statement, out bFinal, out bStore );
				if ( ( bStore == false ) && ( bFinal == false ) )
				{
					newStatements.Add(statement);
				}
			}

			// Cleared after the pass, so further serializations skip storing cell statements until
			// the cell is edited again.
			grid.CurrentCellDirty = false;

			return newStatements;
		}

		/// <summary>
		/// Always returns true, so the statement is never copied into the main output. The stored
		/// set for hashKey is replaced only on the first statement of a pass, and only while
		/// something is dirty.
		/// </summary>
		private bool ProcessStoreableStatement(CodeStatement statement)
		{
			if ( ( GridControlSerializer.Dirty == true ) || ( grid.CurrentCellDirty == true ) )
			{
				if(!processedStatement)
				{
					collStatements = new CodeStatementCollection();
					grid.CellStatements.Remove(hashKey);
					grid.CellStatements.Add(hashKey, collStatements);
					processedStatement = true;
				}
				// Without a window handle the statement is dropped rather than stored.
				if ( grid.IsHandleCreated ) collStatements.Add(statement);
			}
			return true;
		}

		private bool ProcessFeatureStatement(CodeStatement statement)
		{
			if(!processedFeature)
			{
				collFeatures = new CodeStatementCollection();
				processedFeature = true;
			}
			if ( grid.IsHandleCreated ) collFeatures.Add(statement);
			return true;
		}

		private void PrependFeatures(CodeStatementCollection code)
		{
			if(collFeatures != null)
			{
				for (int i = 0; i < collFeatures.Count; i++)
				{
					CodeStatement state = collFeatures[i] as CodeStatement;  // might be add comment.
					// The features go in their own order from index 5 on, or at the end of a shorter
					// list.
					code.Insert(Math.Min(5 + i, code.Count), state);  // Always insert after InitializeComponent, InitializeStyle, EndInit.
				}
			}
		}

		/// <summary>Appends the statements stored for each cell, after the grid's own.</summary>
		private void AddCellSpecificCode(CodeStatementCollection code)
		{
			if (code == null)
				return;
			foreach (CodeStatementCollection cellCode in grid.CellStatements.Values)
				code.AddRange(cellCode);
		}

		/// <summary>
		/// Sorts out the statements that set a feature (final: PrependFeatures puts them back) and
		/// those that set the current cell (stored: they are kept for that cell, and address it
		/// as grid[row, col] so that the code sets the same cell again at run time).
		/// </summary>
		private void ProcessStatement(CodeStatement statement, out bool bFinal, out bool bStore)
		{
			bFinal = false;
			bStore = false;
			CodeAssignStatement assign = statement as CodeAssignStatement;
			if (assign == null)
				return;
			CodePropertyReferenceExpression outer = null;
			for (CodePropertyReferenceExpression p = assign.Left as CodePropertyReferenceExpression; p != null;
				outer = p, p = p.TargetObject as CodePropertyReferenceExpression)
			{
				if (p.PropertyName == "Features")
				{
					bFinal = ProcessFeatureStatement(statement);
					return;
				}
				if (p.PropertyName == "CurrentCell" && outer != null)
				{
					Cell cell = grid.CurrentCell;
					hashKey = cell.Row + "," + cell.Col;
					outer.TargetObject = new CodeIndexerExpression(p.TargetObject,
						new CodePrimitiveExpression(cell.Row), new CodePrimitiveExpression(cell.Col));
					bStore = ProcessStoreableStatement(statement);
					return;
				}
			}
		}
	} 


	/// <summary>DesignerCell is a simple object that contains properties for a grid cell.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DesignerCell
	{
		int row;
		int col;
		Style style;
		string formula;

		///<summary>Get or set the cell's row</summary>
		public int Row { get { return row; } set { row = value; } }

		///<summary>Get or set the cell's column</summary>
		public int Col { get { return col; } set { col = value; } }

		///<summary>Get or set the cell's style</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style Style { get { return style; } set { style = value; } }

		///<summary>Get or set the cell's formula</summary>
		public string Formula { get { return formula; } set { formula = value; } }
	}
}
