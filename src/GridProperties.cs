/*
 * Exposes settings of a native grid as .NET properties for designers and code, through two
 * wrappers. OGProperties holds a pointer to a native properties block: getters read its integer
 * flags as booleans, and setters write 1 or 0 and then redraw the owning grid at once.
 * AllowableCellSelections keeps a local copy of the selection mask. Each boolean setter changes
 * one bit of that copy and pushes the whole mask to the native side, while each getter asks the
 * native side directly.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Cyrodor.Grid {
    #region OGProperties Class

    [TypeConverter(typeof(ExpandableObjectConverter))] 
    public partial class OGProperties
    {
        /// <summary>
        /// Hidden from the property browser because it hands out the raw native pointer stored at
        /// construction.
        /// </summary>
        [Browsable(false)]
        unsafe internal CGXProperties* GridProperties
        {
            get { return gxProp; }
        }
        

        /// <summary>
        /// The grid is looked up again through Module.GetGrid on every access rather than cached,
        /// so it follows whatever grid the properties block is linked to at that moment.
        /// </summary>
        [Browsable(false)]  
        unsafe internal CGXGridCore * Grid
        {
            get { return Module.GetGrid(gxProp); }
        }


        [
            DefaultValue(typeof(bool), "True"),
            Category("Appearance")
        ]
        public unsafe bool DisplayHorizontalLines
        {
            // The native flag is an int: any nonzero value reads as true. The setter stores
            // exactly 1 or 0 and then calls RedrawGridNow so the change shows at once.
            get { return gxProp->m_bDisplayHorzLines != 0; }
            set 
            { 
                gxProp->m_bDisplayHorzLines = value ? 1 : 0;
                RedrawGridNow();
            }
        }
 

        [
            DefaultValue(typeof(bool), "True")
        ]
        public unsafe bool DisplayVerticalLines
        {
            get { return gxProp->m_bDisplayVertLines != 0; }
            set 
            { 
                gxProp->m_bDisplayVertLines = value ? 1 : 0;
                RedrawGridNow();
            }
        }

         
        [
            DefaultValue(typeof(bool), "True")
        ]
        public unsafe bool Display3dButtons
        {
            get  
            { 
                return (gxProp->m_b3dButtons != 0);
            }
            set 
            { 
                gxProp->m_b3dButtons = value ? 1 : 0;
                RedrawGridNow();
            }
        }

        [
            DefaultValue(typeof(bool), "True")
        ]
        public unsafe bool MarkRowHeader
        {
            get  
            { 
                return (gxProp->m_bMarkRowHeader != 0);
            }
            set 
            { 
                gxProp->m_bMarkRowHeader = value ? 1 : 0;
                RedrawGridNow();
            }
        }


        [
            DefaultValue(typeof(bool), "True")
        ]
        public unsafe bool MarkColHeader
        {
            get  
            { 
                return (gxProp->m_bMarkColHeader != 0);
            }
            set 
            { 
                gxProp->m_bMarkColHeader = value ? 1 : 0;
                RedrawGridNow();
            }
        }

        /// <summary>
        /// Every property dereferences this pointer, so it must stay valid for as long as this
        /// object is used.
        /// </summary>
        private unsafe CGXProperties* gxProp;

        /// <summary>
        /// Only stores the pointer. Nothing is read or checked here, so a bad pointer first fails
        /// when a property is touched.
        /// </summary>
        internal unsafe OGProperties(CGXProperties* prop)
        {
            gxProp = prop;
        }

        /// <summary>Shows or hides the row of column headers (row 0); hiding it is not undone by Undo.</summary>
        public unsafe bool DisplayColHeaders
        {
            // Reports true when row 0 is not hidden; IsRowHidden returns 0 for a visible row.
            get { return Grid->IsRowHidden(0) == 0; }
            // true passes 0 (unhide) and false passes 1 (hide) for the single row 0. It asks only
            // for invalidation, unlike the other setters, which force an immediate redraw.
            set { Grid->HideRows(0, 0, value ? 0 : 1, null, (uint)RedrawFlags.Invalidate, (int)CmdType.Rollback); }
        }

        /// <summary>Redraws the grid of these properties at once.</summary>
        internal unsafe void RedrawGridNow()
        {
            Module.GetGrid(gxProp)->Redraw((uint)RedrawFlags.UpdateNow);
        }
    }

   #region AllowableCellSelections Class

    [TypeConverter(typeof(ExpandableObjectConverter))] 
	public class AllowableCellSelections
	{	
		/// <summary>
		/// selFlags starts as SelectFull, but the native side is not called here. The cached mask
		/// and the native state can therefore differ until EnableSelection is first called.
		/// </summary>
		public AllowableCellSelections(Param param_)
        {
            param = param_;
            selFlags = (int)CellSelections.SelectFull;
		}

		/// <summary>
		/// Replaces the cached mask completely, then sends the same mask to the native parameters.
		/// The cache must be updated first because every boolean setter builds its next mask from
		/// it.
		/// </summary>
		unsafe public void EnableSelection(int wFlags)
		{
            selFlags = wFlags;
            Module.EnableSelection(param.GridParam, (uint)wFlags);
		}

        public void EnableSelection()
        {
            EnableSelection((int)CellSelections.SelectFull);
        }

        /// <summary>
        /// Queries the native side rather than selFlags, so the getters reflect the native state
        /// even when it differs from the cache.
        /// </summary>
        unsafe public bool IsEnableSelection(int wFlags)
        {
            return Module.IsEnableSelection(param.GridParam, (ushort)wFlags) != 0;
        }

		[DefaultValue(1)]
		public bool EnableSelectRow
		{
			get  { return IsEnableSelection((int)CellSelections.SelectRow); }
			// The new mask comes from the cached selFlags. For example, starting from SelectFull,
			// setting false sends SelectFull with the SelectRow bit cleared, and setting true
			// again ORs the bit back in.
			set  { EnableSelection(value ? (selFlags | (int)CellSelections.SelectRow) : (selFlags & ~(int)CellSelections.SelectRow)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectCol
		{
			get  { return IsEnableSelection((int)CellSelections.SelectCol); }
			set  { EnableSelection(value ? (selFlags | (int)CellSelections.SelectCol) : (selFlags & ~(int)CellSelections.SelectCol)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectTable
		{
			get  { return IsEnableSelection((int)CellSelections.SelectTable); }
            set  { EnableSelection(value ? (selFlags | (int)CellSelections.SelectTable) : (selFlags & ~(int)CellSelections.SelectTable)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectCell
		{
			get  { return IsEnableSelection((int)CellSelections.SelectCell) ; }
            set  { EnableSelection(value ? (selFlags | (int)CellSelections.SelectCell) : (selFlags & ~(int)CellSelections.SelectCell)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectMultiple
		{
			get  { return IsEnableSelection((int)CellSelections.SelectMultiple); }
            set  { EnableSelection(value ? (selFlags | (int)CellSelections.SelectMultiple) : (selFlags & ~(int)CellSelections.SelectMultiple)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectShift
		{
			get  { return IsEnableSelection((int)CellSelections.SelectShift); }
            set  { EnableSelection(value ? (selFlags | (int)CellSelections.SelectShift) : (selFlags & ~(int)CellSelections.SelectShift)); }
		}

		[DefaultValue(1)]
        public bool EnableSelectKeyboard
		{
			get  { return IsEnableSelection((int)CellSelections.SelectKeyboard); }
            set  { EnableSelection(value ? (selFlags | (int)CellSelections.SelectKeyboard) : (selFlags & ~(int)CellSelections.SelectKeyboard)); }
		}

        Param param;
        /// <summary>
        /// Holds the last mask passed to EnableSelection, or SelectFull if it has not been called
        /// yet.
        /// </summary>
        int selFlags;
	}
    #endregion

	#endregion
} // namespace Cyrodor.Grid
