using Interop = System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	// Cells on a hiergrid control can be ordered a multitude of ways. One way is to 
	// simply specify the coordinates. These are referred to as logical coordinates.
	// Another way is to view them in terms of their position within the control on 
	// the screen. This is useful when investigating mouse events. These are referred to 
	// as physical coordinates. However, since rows and columns on a hiergrid control
	// can be added, deleted, shown, and hidden at any given point in time, the
	// physical coordinates do not necessarily correspond to the logical coordinates.

	// It is necessary to create a mapping of logical and physical coordinates

	public class HierGridMap
	{
		private unsafe MFCGridControl* m_pCtrl;
		private HierGridMap.LogToPhyMap m_LogToPhy;
		private HierGridMap.PhyToLogMap m_PhyToLog;

		// Basic functions for doing sanity checks
		unsafe public int Row{get{return (int)Module.Row(m_pCtrl->m_HierGrid);}} // number of visible rows
		unsafe public int Row2{get{return (int)Module.Row2(m_pCtrl->m_HierGrid);}} // no. of visible level two rows
		unsafe public int Row3{get{return (int)Module.Row3(m_pCtrl->m_HierGrid);}} // no. of visible leaf rows
		unsafe public int Col{get{return (int)Module.Col(m_pCtrl->m_HierGrid);}} // number of visible columns
		unsafe public int Col2{get{return (int)Module.Col2(m_pCtrl->m_HierGrid);}} // number of level two columns each level one column
		unsafe public int Col3{get{return (int)Module.Col3(m_pCtrl->m_HierGrid);}} // number of leaf columns

		// These structures are fundamental mappings
		public LogToPhyMap LtoP{get {return m_LogToPhy;}} 
		public PhyToLogMap PtoL{get {return m_PhyToLog;}}
        /// <summary>
        /// Passes the flag straight to the native control.
        /// </summary>
        unsafe public void Enable(  bool bEnable ) { Module.EnableHierGridMap( m_pCtrl, bEnable ); }

		/// <summary>
		/// Both maps share the same control pointer, and no copy of the control is made.
		/// </summary>
		internal unsafe HierGridMap(MFCGridControl *pCtrl)
		{
			m_LogToPhy = new LogToPhyMap(pCtrl);
			m_PhyToLog = new PhyToLogMap(pCtrl);
			m_pCtrl = pCtrl;
		}

		public class LogToPhyMap
		{
			unsafe private MFCGridControl *m_pCtrl;

			// Map straight from logical row or column to physical row or column
			unsafe public int Row(int rowLog){return (int)Module.LogToPhyRow(m_pCtrl->m_HierGrid, (uint)rowLog);}
			unsafe public int Col(int colLog){return (int)Module.LogToPhyCol(m_pCtrl->m_HierGrid, (uint)colLog);}

			unsafe internal LogToPhyMap(MFCGridControl *pCtrl){m_pCtrl = pCtrl;}
		}

		public class PhyToLogMap
		{
			unsafe private MFCGridControl *m_pCtrl;

			// Map straight from physical row or column to logical row or column
			unsafe public int Row(int rowPhy){return (int)Module.PhyToLogRow(m_pCtrl->m_HierGrid, (uint)rowPhy);}
			unsafe public int Col(int colPhy){return (int)Module.PhyToLogCol(m_pCtrl->m_HierGrid, (uint)colPhy);}

			unsafe internal PhyToLogMap(MFCGridControl *pCtrl){m_pCtrl = pCtrl;}
		}
	}
}
