using System.Windows.Forms;
using System.ComponentModel;

namespace Cyrodor.Grid {
    #region OGProperties Class

    [TypeConverter(typeof(ExpandableObjectConverter))] 
    public partial class OGProperties
    {
        /// <summary>
        /// Raw native pointer. It is hidden from the property grid because the designer cannot show
        /// or edit it.
        /// </summary>
        [Browsable(false)]
        unsafe internal CGXProperties* GridProperties
        {
            get { return gxProp; }
        }
        

        [Browsable(false)]  
        unsafe internal CGXGridCore * Grid
        {
            // Resolved from the native properties on each read rather than cached.
            get { return Module.GetGrid(gxProp); }
        }


        [
            DefaultValue(typeof(bool), "True"),
            Category("Appearance")
        ]
        public unsafe bool DisplayHorizontalLines
        {
            get { return *(int*)((byte*)gxProp + 168) != 0; }
            // Writes the native flag as 1 or 0 straight into the properties block, then redraws so
            // the change shows at once.
            set 
            { 
                *(int*)((byte*)gxProp + 168) = value ? 1 : 0;
                RedrawGridNow();
            }
        }
 

        [
            DefaultValue(typeof(bool), "True")
        ]
        public unsafe bool DisplayVerticalLines
        {
            get { return *(int*)((byte*)gxProp + 164) != 0; }
            set 
            { 
                *(int*)((byte*)gxProp + 164) = value ? 1 : 0;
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
                // Any nonzero native value reads as true.
                return (*(int*)((byte*)gxProp + 160) != 0);
            }
            set 
            { 
                *(int*)((byte*)gxProp + 160) = value ? 1 : 0;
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
                return (*(int*)((byte*)gxProp + 172) != 0);
            }
            set 
            { 
                *(int*)((byte*)gxProp + 172) = value ? 1 : 0;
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
                return (*(int*)((byte*)gxProp + 176) != 0);
            }
            set 
            { 
                *(int*)((byte*)gxProp + 176) = value ? 1 : 0;
                RedrawGridNow();
            }
        }

        /// <summary>
        /// Every accessor above dereferences this pointer, so it must point to a live native block
        /// before any property is touched.
        /// </summary>
        private unsafe CGXProperties* gxProp;

        internal unsafe OGProperties(CGXProperties* prop)
        {
            gxProp = prop;
        }

        /// <summary>Shows or hides the row of column headers (row 0); hiding it is not undone by Undo.</summary>
        public unsafe bool DisplayColHeaders
        {
            get { return Grid->IsRowHidden(0) == 0; }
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
		/// Starts with every flag bit set (255), so all kinds of selection are allowed.
		/// </summary>
		public AllowableCellSelections(Param param_)
        {
            param = param_;
            selFlags = 255;
		}

		/// <summary>
		/// Caches the mask before passing it to the native grid. The bool setters below build their
		/// next mask from this cache.
		/// </summary>
		unsafe public void EnableSelection(int wFlags)
		{
            selFlags = wFlags;
            Module.EnableSelection(param.GridParam, (uint)wFlags);
		}

        /// <summary>
        /// Restores the full mask of 255.
        /// </summary>
        public void EnableSelection()
        {
            EnableSelection(255);
        }

        /// <summary>
        /// Reads the native state rather than the cached selFlags.
        /// </summary>
        unsafe public bool IsEnableSelection(int wFlags)
        {
            return Module.IsEnableSelection(param.GridParam, (ushort)wFlags) != 0;
        }

		[DefaultValue(1)]
		public bool EnableSelectRow
		{
			get  { return IsEnableSelection(1); }
			// Sets or clears one bit and keeps the rest. For example, clearing 1 from 255 sends
			// 254, and setting it again sends 255.
			set  { EnableSelection(value ? (selFlags | 1) : (selFlags & ~1)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectCol
		{
			get  { return IsEnableSelection(2); }
			// Same pattern with bit 2.
			set  { EnableSelection(value ? (selFlags | 2) : (selFlags & ~2)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectTable
		{
			get  { return IsEnableSelection(4); }
            set  { EnableSelection(value ? (selFlags | 4) : (selFlags & ~4)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectCell
		{
			get  { return IsEnableSelection(8) ; }
            set  { EnableSelection(value ? (selFlags | 8) : (selFlags & ~8)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectMultiple
		{
			get  { return IsEnableSelection(16); }
            set  { EnableSelection(value ? (selFlags | 16) : (selFlags & ~16)); }
		}

		[DefaultValue(1)]
		public bool EnableSelectShift
		{
			get  { return IsEnableSelection(32); }
            set  { EnableSelection(value ? (selFlags | 32) : (selFlags & ~32)); }
		}

		[DefaultValue(1)]
        public bool EnableSelectKeyboard
		{
			get  { return IsEnableSelection(64); }
            set  { EnableSelection(value ? (selFlags | 64) : (selFlags & ~64)); }
		}

        /// <summary>
        /// Supplies the native grid parameter that each call passes on.
        /// </summary>
        Param param;
        int selFlags;
	}
    #endregion

	#endregion
} // namespace Cyrodor.Grid
