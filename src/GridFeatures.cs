/*
 * Holds a set of on/off grid feature options and later applies them to a native grid. The options
 * can change only between BeginInit and EndInit, which is the ISupportInitialize bracket a
 * designer uses while it assigns serialized properties. Outside that bracket, every setter is
 * ignored and the getters keep returning the last accepted value. SetGridFeatures then reads the
 * flags and calls the native routine for each feature that is turned on.
 */
using System.ComponentModel;

namespace Cyrodor.Grid
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridFeatures : System.ComponentModel.ISupportInitialize
    {
        public GridFeatures(GridControl pGrid)
        {
            // Starts false and is only true between BeginInit and EndInit; the feature setters
            // take effect only then.
            bCanSetProperties = false;
            m_pGrid = pGrid;
        }

		/// <summary>
		/// Opens the window in which the feature setters accept values; it stays open until
		/// EndInit.
		/// </summary>
		public virtual void BeginInit()
		{
			bCanSetProperties = true;
		}

		public virtual void EndInit()
		{
			bCanSetProperties = false;
		}

		//GXGridFeatureOptions ------------------------------------------------
        [DefaultValue(false)]
        [Category("Grid Features")]
        public bool EnableFormulaEngine
        {
            get { return bEnableFormulaEngine; }
            // An assignment outside BeginInit/EndInit is dropped without an error, so runtime code
            // that sets this after EndInit sees no change. The same rule holds for every feature
            // property below.
            set { if (bCanSetProperties) bEnableFormulaEngine = value; }
        }

		[DefaultValue(false)]
		[Category("Grid Features")]
		public bool EnableWorkSheetFunctions
		{
			get { return bEnableWorkSheetFunctions; }
			set { if (bCanSetProperties) bEnableWorkSheetFunctions = value; }
		}


        [DefaultValue(false)]
        [Category("Grid Features")]
        public bool EnableScrollTips
        {
            get { return bEnableScrollTips; }
            set { if (bCanSetProperties) bEnableScrollTips = value; }
        }

		[DefaultValue(false)]
		[Category("Grid Features")]
		public bool EnableIntelliMouse
		{
			get { return bEnableIntelliMouse; }
			set { if (bCanSetProperties) bEnableIntelliMouse = value; }
		}

        [Category("Grid Features")]
        [DefaultValue(false)]
		public bool EnableMouseWheel
		{
			get { return bEnableMouseWheel; }
			set { if (bCanSetProperties) bEnableMouseWheel = value; }
		}

        [DefaultValue(false)]
        [Category("Grid Features")]
        public bool EnableCellTips
        {
            get { return bEnableCellTips; }
            set { if (bCanSetProperties) bEnableCellTips = value; }
        }

        [DefaultValue(false)]
        [Category("Grid Features")]
        public bool EnableToolTips
        {
            get { return bEnableToolTips; }
            set { if (bCanSetProperties) bEnableToolTips = value; }
        }

        [DefaultValue(false)]
        [Category("Grid Features")]
        public bool EnableFindReplace
        {
            get { return bImplementFindReplace; }
            set { if (bCanSetProperties) bImplementFindReplace = value; }
        }

        /// <summary>
        /// Most features are only switched on here, and a false flag skips the call, so running
        /// this again after turning a flag off does not disable that feature. Tool tips are the
        /// exception.
        /// </summary>
        internal unsafe void SetGridFeatures(MFCGridControl* grid, bool bDesignMode)
        {
	            if(EnableFormulaEngine)
		            Module.EnableFormulaEngine(&grid->Grid);

				if(EnableWorkSheetFunctions)
					Module.GXEnableWorksheetFunctions();

				if(EnableScrollTips)
		            Module.EnableScrollTips(&grid->Grid);

				if(EnableIntelliMouse)
		            Module.EnableIntelliMouse(&grid->Grid);

				if(EnableMouseWheel)
	            {
		            // When both flags are true, only the IntelliMouse call runs and the mouse
		            // wheel call is skipped.
		            if(!EnableIntelliMouse) // Only enable one
			            Module.EnableMouseWheel(&grid->Grid);
	            }

	            if(EnableCellTips)
		            Module.EnableCellTips(&grid->Grid, 0, 0, 0, 500);

				// Tool tips are set on every call, with 1 or 0, so a false flag passes 0 instead
				// of being skipped.
				Module.EnableToolTips(&grid->Grid, (EnableToolTips)?1:0);
	            if( EnableFindReplace )
		            Module.EnableFindReplace(&grid->Grid);
        }

        private bool bEnableFormulaEngine;

		private bool bEnableWorkSheetFunctions;

        private bool bEnableScrollTips;
        private bool bEnableIntelliMouse;
        private bool bEnableMouseWheel;
        private bool bEnableCellTips;
        private bool bEnableToolTips;
        private bool bCanSetProperties;

        private bool bImplementFindReplace;

        GridControl m_pGrid;

    }// end of class GridFeatures.
}// end of namespace.
