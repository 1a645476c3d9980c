/*
 * Wraps a native grid parameter block and exposes its settings as managed properties. Boolean
 * settings are stored natively as integers, and any nonzero value reads as true. Enum settings are
 * translated to and from native codes. Several setters repaint the grid at once through
 * RedrawGridNow. The constructor builds the data, properties, styles-map and selection wrappers
 * once. While CacheLockReadOnly is on, LockReadOnly reads and writes a managed copy instead of the
 * native flag.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;


namespace Cyrodor.Grid
{
/////////////////////////////////////////////////////////////////////////
// Grid Parameters

    [TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class Param
	{
  		private unsafe  CGXGridParam* gxParam;

		/// <summary>
		/// The param pointer is dereferenced at once, so it must be valid and its grid reachable.
		/// Each wrapper receives the pointer value current at this moment.
		/// </summary>
		internal unsafe Param(CGXGridParam* param)
		{
			gxParam = param;
			innerData = new OGData(Module.GetGrid(param)->m_pData);
			innerProp = new OGProperties(param->m_pProperties);
			innerStylesMap = new OGStylesMap(param->m_StylesMap);
			// The selections object is handed this instance so it can work back through this
			// parameter block.
			selections = new AllowableCellSelections(this);
		}
		
		[Browsable(false)]
		internal unsafe CGXGridParam* GridParam { get {return gxParam;} } 

		[Browsable(false), Category("Display Properties")]
		internal unsafe CGXProperties* GridProperties
		{ 
			get { return gxParam->m_pProperties; } 
		}

		[Browsable(false)]
		internal unsafe  CGXStylesMap* GridStylesMap 
        { get { return gxParam->m_StylesMap; } } 

		/// <summary>
		/// Looks up the grid from the parameter block on every access rather than storing it.
		/// </summary>
		[Browsable(false)]
		internal unsafe  CGXGridCore* Grid { get {return Module.GetGrid(gxParam);} } 

		private OGData innerData;

		[Browsable(false)]
			internal bool CacheLockReadOnly  
		{ 
			get { return cacheLockReadOnly; } 
			set 
			{ 
				// The snapshot is taken through LockReadOnly before the flag is set, while it still
				// reads the native value, and written back after the flag is cleared, when it
				// reaches the native object again: the assignment order here matters.
				if(value)
					cachedLockReadOnly = LockReadOnly;
				cacheLockReadOnly = value;
				if(!value)
					LockReadOnly = cachedLockReadOnly;
			} 
		}

		[Browsable(false)]
		internal OGData Data  
		{ 
			get { return innerData; } 
		}

		private OGProperties innerProp;

		private OGStylesMap innerStylesMap;

		[Browsable(false)]
		internal OGStylesMap StylesMap  { get { return innerStylesMap; } } 

		private AllowableCellSelections selections;

		[DefaultValue(false)]
		public unsafe bool ExcelLikeCurrentCell
		{
			// The setter always writes exactly 1 or 0; the getter treats any nonzero value as
			// true.
			get { return (gxParam->m_boExcelLikeFrameCurrentCell != 0); }
			set 
			{
				gxParam->m_boExcelLikeFrameCurrentCell = (value!=false)?1:0; 
				RedrawGridNow();
			}
		}

		[DefaultValue(false)]
		public unsafe bool ExcelLikeSelectionFrame
		{
			get { return (gxParam->m_boExcelLikeSelectionFrame != 0); }
			set 
			{
				gxParam->m_boExcelLikeSelectionFrame = (value!=false)?1:0; 
				RedrawGridNow();
			}
		}

		[DefaultValue(false)]
		public unsafe bool ExcelLikeHeaders
		{
			get { return gxParam->m_boExcelLikeHeaders != 0; }
			set 
			{
				gxParam->m_boExcelLikeHeaders = (value!=false)?1:0; 
				RedrawGridNow();
			}
		}

		[DefaultValue(true)]
		public unsafe bool ExcelLikeScrolling
		{
			get { return (gxParam->m_boExcelLikeScrolling != 0); }
			// Unlike the display flags above, this setter does not call RedrawGridNow.
			set { gxParam->m_boExcelLikeScrolling = (value!=false)?1:0; }
		}

		[DefaultValue(true)]
		public unsafe bool NumberedRowHeaders
		{
			get { return (gxParam->m_boNumberedRowHeaders != 0); }
			set 
			{
				gxParam->m_boNumberedRowHeaders = (value!=false)?1:0; 
				RedrawGridNow();
			}
		}
		
		[DefaultValue(true)]
		public unsafe bool NumberedColHeaders
		{
			get { return (gxParam->m_boNumberedColHeaders != 0); }
			set 
			{
				gxParam->m_boNumberedColHeaders = (value!=false)?1:0;
				RedrawGridNow();
			}
		}

		[DefaultValue(false)]
		public unsafe bool EnableVerticalSorting
		{
			get { return (gxParam->m_boSortVertical != 0); }
			set {gxParam->m_boSortVertical = (value!=false)?1:0; }
		}

		[ DefaultValue(false)]
		public unsafe bool EnableHorizontalSorting
		{
			get { return (gxParam->m_boSortHorizontal != 0); }
			set { gxParam->m_boSortHorizontal = (value!=false)?1:0; }
		}

		[DefaultValue(HideCellMode.InActiveFrame)]
		public unsafe HideCellMode HideCurrentCellMode
		{
			get
			{
				// Native 0 and 1 map to Never and Always; any other value reads as InActiveFrame.
				// The setter writes 2 for InActiveFrame and for any undefined enum value.
				switch( gxParam->m_hcmHideCurrentCellMode )
				{
					case 0:
						return HideCellMode.Never;
					case 1:
						return HideCellMode.Always;
					default:
						return HideCellMode.InActiveFrame;
				}
			}
			set 
			{
				switch( value )
				{
					case HideCellMode.Never:
						gxParam->m_hcmHideCurrentCellMode = 0;
						break;
					case HideCellMode.Always:
						gxParam->m_hcmHideCurrentCellMode = 1;
						break;
					default:
						gxParam->m_hcmHideCurrentCellMode = 2;
						break;
				}
			}
		}

		[DefaultValue(false),Browsable( false)]
		public unsafe bool TransparentBackground
		{
			get { return gxParam->m_boTransparent != 0; }
			set 
			{
				gxParam->m_boTransparent = (value!=false)?1:0; 
				RedrawGridNow();
			}
		}

		[DefaultValue(true)]
		public unsafe bool SmartResize
		{
			get { return gxParam->m_boSmartResize != 0; }
			set { gxParam->m_boSmartResize = (value!=false)?1:0; }
		}

		/// <summary>
		/// True while LockReadOnly is redirected to the managed copy held in cachedLockReadOnly.
		/// </summary>
		private bool cacheLockReadOnly;
		private bool cachedLockReadOnly;

		[DefaultValue(true)]
		public unsafe bool LockReadOnly
		{
			get 
			{
				// For example, with caching on and the native flag at 1, setting false changes
				// only the copy. Turning caching off then writes 0 to the native flag.
				if(cacheLockReadOnly)
					return cachedLockReadOnly;
				else
					return gxParam->m_boLockReadOnly != 0; 
			}
			set 
			{
				if(cacheLockReadOnly)
					cachedLockReadOnly = value; 
				else
					gxParam->m_boLockReadOnly = (value!=false)?1:0; 
			}
		}

		[DefaultValue(GridDrawOrder.RowsFirst)]
		public unsafe GridDrawOrder DrawOrder 
		{
			get
			{
				// Only native 1 reads as ColumnsFirst. The setter stores the enum's numeric value
				// cast to short.
				if(gxParam->m_drawOrder == 1)
				   return GridDrawOrder.ColumnsFirst;

				return GridDrawOrder.RowsFirst;
			}
			set
			{
				gxParam->m_drawOrder = (short)value; 
			}
		}

		[DefaultValue(ListBoxMode.None)]
		public unsafe ListBoxMode SpecialMode
		{
			get
			{
				// Read straight from the native field, but the setter goes through
				// Module.SetSpecialMode instead of writing that field.
				switch(gxParam->m_nListMode)
				{
					case 1:
						return ListBoxMode.SingleSelection;
					case 2:
						return ListBoxMode.MultipleSelection;
					default:
						return ListBoxMode.None;
				}
			}
			set 
			{
				switch(value)
				{
					case ListBoxMode.SingleSelection :
						Module.SetSpecialMode(gxParam, 1);
                        break;
					case ListBoxMode.MultipleSelection:
						Module.SetSpecialMode(gxParam, 2);
                        break;
					default:
						Module.SetSpecialMode(gxParam, 0);
                        break;
				}
			}
		}

		[DefaultValue(DisplayExpression.ActiveCell)]
		public unsafe DisplayExpression ExpressionDisplayMode
		{
			get 
			{
				// Only native 2 reads as Always, and the setter writes 1 for anything else. A
				// native value other than 1 or 2 therefore reads as ActiveCell and becomes 1 on
				// the next assignment.
				if( gxParam->m_nExpressionDisplay == 2)
					return DisplayExpression.Always;
				else
					return DisplayExpression.ActiveCell;
			}
			set 
			{
				if(value == DisplayExpression.Always)
					gxParam->m_nExpressionDisplay = 2;
				else
					gxParam->m_nExpressionDisplay = 1;
				RedrawGridNow();
			}
		}

		[DefaultValue(ActivateFlags.OnClickInText)]
		public unsafe ActivateFlags CellActivationMode
		{
			get
			{
				// Native 2, 4 and 8 map to the three named modes; every other value, including 1,
				// reads as OnClickInText. The setter writes 1 for that default.
				switch(gxParam->m_nActivateCurCell)
				{
					case 2:
						return ActivateFlags.OnClick; 
					case 4:
						return ActivateFlags.OnSetCurrentCell;
					case 8:
						return ActivateFlags.OnDoubleClick;
					default:
						return ActivateFlags.OnClickInText;
				}
			}
			set
			{
				switch(value)
				{
					case ActivateFlags.OnClick:
						gxParam->m_nActivateCurCell = 2;
						break;
					case ActivateFlags.OnSetCurrentCell:
						gxParam->m_nActivateCurCell = 4;
						break;
					case ActivateFlags.OnDoubleClick:
						gxParam->m_nActivateCurCell = 8;
						break;
					default:
						gxParam->m_nActivateCurCell = 1;
						break;
				}
			}
		}

		[Browsable(false)]
		public OGProperties Properties  { get { return innerProp; } } 

        public unsafe void EnableTrackingColWidth(uint trackingWidth)
		{
			// The tracking value is passed to the native routine unchanged.
			Module.EnableTrackingColWidth(gxParam, trackingWidth);
		}

        /// <summary>
        /// Parameterless overload passes RowColTracking.Default as the tracking value.
        /// </summary>
        public void EnableTrackingColWidth() {EnableTrackingColWidth((uint)RowColTracking.Default);}

        public unsafe void EnableTrackingRowHeight(uint trackingHeight)
		{
			Module.EnableTrackingRowHeight(gxParam, trackingHeight);
		}

        public void EnableTrackingRowHeight() {EnableTrackingRowHeight((uint)RowColTracking.Default);}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
			public AllowableCellSelections Selections { get { return selections; } }

		/// <summary>
		/// Only suppresses finalization; it releases neither the wrappers nor the native parameter
		/// block.
		/// </summary>
		public void __dtor() {
		System.GC.SuppressFinalize(this);
	}

		/// <summary>Redraws the grid of this parameter object at once.</summary>
		internal unsafe void RedrawGridNow()
		{
			// The grid is found through the parameter block at call time, so the redraw reaches
			// whichever grid the block belongs to then.
			Module.GetGrid(gxParam)->Redraw((uint)RedrawFlags.UpdateNow);
		}
	}
}
