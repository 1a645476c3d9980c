// Stand-in for the native grid engine, its current cell: moving it, editing its value as text
// typed into it (a plain text edit), the selection, the clipboard as tab-separated text and the
// keys that drive them. Each step calls the grid's overrides (LeftCell, StartEditing, ModifyCell,
// ValidateCell, EndEditing, CancelEditing, ...). It is not the engine's current-cell code.

using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cyrodor.Grid;

internal sealed unsafe partial class GridState
{
	public bool HasCurrent, Editing;
	public uint CurRow, CurCol;
	public string EditText = string.Empty;
	/// <summary>Selected ranges: top, left, bottom, right; whole rows or columns span the grid.</summary>
	public readonly List<uint[]> Selections = new List<uint[]>();
	/// <summary>Shift and Control as the grid's key messages left them (Win32's key state).</summary>
	public Keys KeyState;
}

internal unsafe partial struct CGXGridCore
{
	public const uint Invalid = 0xFFFFFFFF;

	public int IsCurrentCell(uint nRow, uint nCol, int bIgnorePrint)
	{
		GridState st = State(Self);
		return st.HasCurrent && (nRow == Invalid || nRow == st.CurRow) && (nCol == Invalid || nCol == st.CurCol) ? 1 : 0;
	}

	/// <summary>The current cell's position; 0 when there is none.</summary>
	public int GetCurrentCell(uint* nRow, uint* nCol)
	{
		GridState st = State(Self);
		*nRow = st.CurRow;
		*nCol = st.CurCol;
		return st.HasCurrent ? 1 : 0;
	}

	public int IsActiveCurrentCell()
	{
		return State(Self).Editing ? 1 : 0;
	}

	/// <summary>Whether a cell can become current: a cell of the grid that is not a header and not hidden.</summary>
	public int CanSelectCurrentCell(int bSelect, uint nRow, uint nCol, uint nOldRow, uint nOldCol)
	{
		MFCGridControl* ctrl = Ctrl(Self);
		return nRow >= 1 && nCol >= 1 && nRow <= ctrl->GetRowCount() && nCol <= ctrl->GetColCount()
			&& GetRowHeight(nRow) > 0 && GetColWidth(nCol) > 0 ? 1 : 0;
	}

	/// <summary>Makes (nRow, nCol) the current cell: the old one is stored and left first.</summary>
	public int SetCurrentCell(uint nRow, uint nCol, uint flags)
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		if (st.HasCurrent && st.CurRow == nRow && st.CurCol == nCol)
			return 1;
		if (ctrl->CanSelectCurrentCell(1, nRow, nCol, st.HasCurrent ? st.CurRow : 0, st.HasCurrent ? st.CurCol : 0) == 0)
			return 0;
		if (st.HasCurrent)
		{
			// A cell with a custom control is left through the control.
			MFCCellControl* old = CurrentControl();
			if (Module.__clrcall_old_TransferCurrentCell(ctrl, 1, flags, 1) == 0
				|| (old != null ? Module.OnLeftCell(old, nRow, nCol) : ctrl->OnLeftCell(st.CurRow, st.CurCol, nRow, nCol)) == 0)
				return 0;
			st.Editing = false;
			RedrawRowCol(st.CurRow, st.CurCol);
		}
		st.HasCurrent = true;
		st.CurRow = nRow;
		st.CurCol = nCol;
		// In list-box mode the current cell's row is selected, alone with single selection.
		if (m_pParam->m_nListMode == 1)
			st.Selections.Clear();
		if (m_pParam->m_nListMode != 0)
			st.Selections.Add(new uint[] { nRow, 1, nRow, Invalid });
		ctrl->OnMovedCurrentCell(nRow, nCol);
		ctrl->OnInitCurrentCell(nRow, nCol);
		// A custom control is bound to the new cell, given its value and made active; it shows when the cell is drawn.
		MFCCellControl* cc = CurrentControl();
		if (cc != null)
		{
			Module.OnInit(cc, nRow, nCol);
			LoadControl(cc);
			Module.SetActive(cc, 1);
		}
		else if ((m_pParam->m_nActivateCurCell & 4) != 0)
			Activate();
		return 1;
	}

	/// <summary>The engine's SetCurrentCell by the name MFCGridControl.QuerySplitGrid gives it.</summary>
	public int QuerySplitGrid(uint nRow, uint nCol, uint flags)
	{
		return SetCurrentCell(nRow, nCol, flags);
	}

	/// <summary>Starts editing the current cell with its value, as the activation mode asks, unless StartEditing refuses.</summary>
	public int Activate()
	{
		GridState st = State(Self);
		if (!st.HasCurrent || st.Editing || Ctrl(Self)->OnStartEditing(st.CurRow, st.CurCol) == 0)
			return 0;
		st.Editing = true;
		st.EditText = ATL.CSimpleStringW.ToString((ATL.CSimpleStringW*)GetExpressionRowCol(st.CurRow, st.CurCol));
		RedrawRowCol(st.CurRow, st.CurCol);
		return 1;
	}

	/// <summary>The custom control of the current cell, or null.</summary>
	private MFCCellControl* CurrentControl()
	{
		GridState st = State(Self);
		return st.HasCurrent ? (MFCCellControl*)GetControl(st.CurRow, st.CurCol) : null;
	}

	/// <summary>Puts the current cell's value, as entered, into its custom control.</summary>
	private void LoadControl(MFCCellControl* cc)
	{
		GridState st = State(Self);
		fixed (char* p = ATL.CSimpleStringW.ToString((ATL.CSimpleStringW*)GetExpressionRowCol(st.CurRow, st.CurCol)))
			Module.SetValue(cc, (ushort*)p);
	}

	/// <summary>
	/// A key typed into the current cell's custom control: Escape cancels the edit; Tab, Shift+Tab
	/// and Return go on to the grid, which stores the edit and moves; any other key edits the cell,
	/// the first one starting the edit unless the control is read-only or StartEditing refuses.
	/// Returns 1 when the key is not to reach the control, as for a control that does not serve the
	/// current cell.
	/// </summary>
	public int OnControlKey(MFCCellControl* cc, uint nChar)
	{
		GridState st = State(Self);
		if (cc != CurrentControl())
			return 1;
		if ((Keys)nChar == Keys.Escape)
			return CancelEditing();
		if ((Keys)nChar == Keys.Tab || (Keys)nChar == Keys.Return)
		{
			OnProcessKeys(null, CGXGridWnd.WM_KEYDOWN, nChar, 1, 0);
			return 1;
		}
		if (!st.Editing)
		{
			if (Module.IsReadOnly(cc) != 0 || Module.OnStartEditing(cc) == 0)
				return 1;
			st.Editing = true;
			Module.SetModify(cc, 1);
		}
		Module.OnModifyCell(cc);
		return 0;
	}

	/// <summary>The engine lets the current cell be left; a handler may refuse.</summary>
	public int OnLeftCell(uint nRow, uint nCol, uint nNewRow, uint nNewCol)
	{
		return 1;
	}

	/// <summary>The new current cell is scrolled into view.</summary>
	public void OnMovedCurrentCell(uint nRow, uint nCol)
	{
		ScrollCellInView(nRow, nCol, (uint)RedrawFlags.Invalidate, 0);
	}

	/// <summary>The new current cell is drawn as current.</summary>
	public void OnInitCurrentCell(uint nRow, uint nCol)
	{
		RedrawRowCol(nRow, nCol);
	}

	public int OnStartEditing(uint nRow, uint nCol)
	{
		return CanEdit(nRow, nCol);
	}

	public void OnModifyCell(uint nRow, uint nCol)
	{
		RedrawRowCol(nRow, nCol);
	}

	/// <summary>
	/// A value is valid unless the cell gives bounds (ValidMinimum, ValidMaximum) that it is not a number
	/// within; a value refused shows the cell's ValidateMessage as a tip under it.
	/// </summary>
	public int OnValidateCell(uint nRow, uint nCol)
	{
		CGXStyle* style = CGXStyle.Create();
		ComposeStyleRowCol(nRow, nCol, style);
		string min = CGXStyle.GetUserAttribute(style, (ushort)UserAttributeID.VALID_MIN), max = CGXStyle.GetUserAttribute(style, (ushort)UserAttributeID.VALID_MAX);
		string message = CGXStyle.GetUserAttribute(style, (ushort)UserAttributeID.VALID_MSG);
		CGXStyle.Destroy(style);
		if (string.IsNullOrEmpty(min) && string.IsNullOrEmpty(max))
			return 1;
		double v, bound;
		bool valid = double.TryParse(State(Self).EditText, out v) && (string.IsNullOrEmpty(min) || double.TryParse(min, out bound) && v >= bound)
			&& (string.IsNullOrEmpty(max) || double.TryParse(max, out bound) && v <= bound);
		if (!valid && !string.IsNullOrEmpty(message) && CWnd.Control(m_pGridWnd) != null)
		{
			CRect rc;
			CalcRectFromRowColEx(&rc, nRow, nCol);
			Tips().Show(message, CWnd.Control(m_pGridWnd), rc.left, rc.bottom, 5000);
		}
		return valid ? 1 : 0;
	}

	/// <summary>The engine lets an edit end once it is stored; a handler may refuse.</summary>
	public int OnEndEditing(uint nRow, uint nCol)
	{
		return 1;
	}

	/// <summary>The engine lets an edit be cancelled; a handler may refuse.</summary>
	public int OnCancelEditing(uint nRow, uint nCol)
	{
		return 1;
	}

	public void OnCanceledEditing(uint nRow, uint nCol)
	{
		RedrawRowCol(nRow, nCol);
	}

	public int OnDeleteCell(uint nRow, uint nCol)
	{
		return CanEdit(nRow, nCol);
	}

	/// <summary>Leaves no current cell; an edit is stored first.</summary>
	public void ResetCurrentCell(int bUpdate)
	{
		GridState st = State(Self);
		MFCCellControl* cc = CurrentControl();
		if (!st.HasCurrent || Module.__clrcall_old_TransferCurrentCell(Ctrl(Self), 1, (uint)RedrawFlags.NoRedraw, 1) == 0)
			return;
		st.HasCurrent = st.Editing = false;
		if (cc != null)
		{
			Module.SetActive(cc, 0);
			Module.Hide(cc);
		}
		if (bUpdate != 0)
			RedrawRowCol(st.CurRow, st.CurCol);
	}

	/// <summary>Moves the current cell nCell cells, or to an edge, in a direction; hidden rows and columns are passed over, a covered block counts as one cell.</summary>
	public int MoveCurrentCell(int direction, uint nCell, int bCanSelectRange)
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		int rows = (int)ctrl->GetRowCount(), cols = (int)ctrl->GetColCount();
		if (rows == 0 || cols == 0)
			return 0;
		int r = st.HasCurrent ? (int)st.CurRow : 1, c = st.HasCurrent ? (int)st.CurCol : 1;
		// With Shift down (and SelectKeyboard allowed) the far corner of the selection from the current cell moves instead.
		bool extend = bCanSelectRange != 0 && st.HasCurrent && (Modifiers() & Keys.Shift) != 0 && (m_pParam->m_wAllowSelection & (int)CellSelections.SelectKeyboard) != 0;
		uint[] last = extend && st.Selections.Count > 0 ? Cells(st.Selections[st.Selections.Count - 1], (uint)rows, (uint)cols) : null;
		if (last != null && (last[0] == st.CurRow || last[2] == st.CurRow) && (last[1] == st.CurCol || last[3] == st.CurCol))
		{
			r = (int)(last[0] == st.CurRow ? last[2] : last[0]);
			c = (int)(last[1] == st.CurCol ? last[3] : last[1]);
		}
		int page = Math.Max(1, VisibleRows(CWnd.Control(m_pGridWnd) != null ? CWnd.Control(m_pGridWnd).ClientSize.Height : 0).Count - 2);
		// A covered block is one cell: down and right step on from its far edge, and the cell reached stands for its block's top-left.
		uint top, left, bottom, right;
		Block((uint)r, (uint)c, out top, out left, out bottom, out right);
		switch ((DirectionType)direction)
		{
			case DirectionType.Up: r = Step(r, -(int)nCell, rows, true); break;
			case DirectionType.Down: r = Step((int)bottom, (int)nCell, rows, true); break;
			case DirectionType.Left: c = Step(c, -(int)nCell, cols, false); break;
			case DirectionType.Right: c = Step((int)right, (int)nCell, cols, false); break;
			case DirectionType.PgUp: r = Step(r, -page, rows, true); break;
			case DirectionType.PgDown: r = Step((int)bottom, page, rows, true); break;
			case DirectionType.Top: r = Step(0, 1, rows, true); break;
			case DirectionType.Bottom: r = Step(rows + 1, -1, rows, true); break;
			case DirectionType.MostLeft: c = Step(0, 1, cols, false); break;
			case DirectionType.MostRight: c = Step(cols + 1, -1, cols, false); break;
			case DirectionType.TopLeft: r = Step(0, 1, rows, true); c = Step(0, 1, cols, false); break;
			case DirectionType.BottomRight: r = Step(rows + 1, -1, rows, true); c = Step(cols + 1, -1, cols, false); break;
		}
		if (extend)
		{
			SelectSpan(st.CurRow, st.CurCol, (uint)r, (uint)c, false);
			return 1;
		}
		Block((uint)r, (uint)c, out top, out left, out bottom, out right);
		return SetCurrentCell(top, left, (uint)RedrawFlags.Invalidate);
	}

	/// <summary>The row (or column) n cells away from n0, within 1 to count, passing over hidden ones.</summary>
	private int Step(int n0, int delta, int count, bool bRows)
	{
		int n = n0, dir = Math.Sign(delta), left = Math.Abs(delta);
		while (left > 0 && n + dir >= 1 && n + dir <= count)
		{
			n += dir;
			if ((bRows ? GetRowHeight((uint)n) : GetColWidth((uint)n)) > 0)
			{
				left--;
				n0 = n;
			}
		}
		return Math.Max(1, Math.Min(count, n0));
	}

	/// <summary>Stores the value being edited (bSaveAndValidate) once ValidateCell accepts it, the edit going on; or drops the edit.</summary>
	public int TransferCurrentCell(int bSaveAndValidate, uint flags, int bCreateHint)
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		if (!st.Editing)
			return 1;
		// A custom control's text is validated, stored and ended through the control.
		MFCCellControl* cc = CurrentControl();
		if (bSaveAndValidate != 0)
		{
			if (cc != null)
				st.EditText = Module.GetCurrentText(cc);
			if ((cc != null ? Module.OnValidate(cc) : ctrl->OnValidateCell(st.CurRow, st.CurCol)) == 0)
				return 0;
			if ((cc != null ? Module.OnStore(cc) : StoreValue(st.CurRow, st.CurCol, st.EditText)) == 0
				|| (cc != null ? Module.OnEndEditing(cc) : ctrl->OnEndEditing(st.CurRow, st.CurCol)) == 0)
				return 0;
		}
		else
			st.Editing = false;
		if ((flags & (uint)(RedrawFlags.Invalidate | RedrawFlags.UpdateNow)) != 0)
			RedrawRowCol(st.CurRow, st.CurCol);
		return 1;
	}

	/// <summary>Stores a value into a cell through the grid's StoreStyleRowCol override, as a command that can be undone (or, without bRecord, as part of one).</summary>
	public int StoreValue(uint nRow, uint nCol, string value, bool bRecord = true)
	{
		CGXStyle* style = CGXStyle.Create();
		ATL.CSimpleStringW.Set(&style->m_sValue, value);
		style->m_nInclude |= 1u << CGXStyle.Value;
		if (bRecord)
			Record((int)CmdType.Do);
		int ok = Ctrl(Self)->StoreStyleRowCol(nRow, nCol, style, (int)CellModifyType.Override, 0);
		CGXStyle.Destroy(style);
		return ok != 0 || !bRecord ? ok : Refused();
	}

	/// <summary>Whether a cell may be edited: not while the grid or the cell is read-only, nor while the cell is disabled.</summary>
	public int CanEdit(uint nRow, uint nCol)
	{
		CGXStyle* style = CGXStyle.Create();
		ComposeStyleRowCol(nRow, nCol, style);
		bool readOnly = style->Includes(2) && (style->m_nBools >> 2 & 1) != 0 || State(Self).ReadOnly && m_pParam->m_boLockReadOnly != 0
			|| style->Includes(15) && (style->m_nBools >> 15 & 1) == 0;
		CGXStyle.Destroy(style);
		return readOnly ? 0 : 1;
	}

	/// <summary>A typed character edits the current cell: the first starts editing, each one modifies it.</summary>
	public int OnChar(char ch)
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		if (!st.HasCurrent || ch < ' ' && ch != '\b')
			return 0;
		if (!st.Editing)
		{
			if (ch == '\b' || ctrl->OnStartEditing(st.CurRow, st.CurCol) == 0)
				return 0;
			st.Editing = true;
			st.EditText = string.Empty;
		}
		st.EditText = ch == '\b' ? st.EditText.Substring(0, Math.Max(0, st.EditText.Length - 1)) : st.EditText + ch;
		ctrl->OnModifyCell(st.CurRow, st.CurCol);
		return 1;
	}

	/// <summary>Escape: the edit is cancelled when CancelEditing allows it, and the old value stays.</summary>
	public int CancelEditing()
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		MFCCellControl* cc = CurrentControl();
		if (!st.Editing || (cc != null ? Module.OnCancelEditing(cc) : ctrl->OnCancelEditing(st.CurRow, st.CurCol)) == 0)
			return 0;
		st.Editing = false;
		if (cc == null)
		{
			ctrl->OnCanceledEditing(st.CurRow, st.CurCol);
			return 1;
		}
		// A custom control gets the cell's value back.
		LoadControl(cc);
		Module.SetModify(cc, 0);
		Module.OnReset(cc);
		Module.OnCanceledEditing(cc);
		return 1;
	}

	/// <summary>Shift, Control and Alt as they are down now: as the grid's key messages tell, or as Windows Forms knows.</summary>
	public Keys Modifiers()
	{
		return State(Self).KeyState | Control.ModifierKeys;
	}

	/// <summary>A key message of the grid window keeps KeyState: Shift and Control are down from their WM_KEYDOWN to their WM_KEYUP, or until the grid loses the focus.</summary>
	public void TrackKeys(uint nMessage, uint nChar)
	{
		GridState st = State(Self);
		Keys key = (Keys)nChar == Keys.ShiftKey ? Keys.Shift : (Keys)nChar == Keys.ControlKey ? Keys.Control : Keys.None;
		if (nMessage == CGXGridWnd.WM_KEYDOWN)
			st.KeyState |= key;
		else
			st.KeyState &= nMessage == CGXGridWnd.WM_KEYUP ? ~key : Keys.None;
	}

	/// <summary>
	/// The keys of the grid: Ctrl+C or Ctrl+Insert, Ctrl+X or Shift+Delete, Ctrl+V or Shift+Insert,
	/// Ctrl+Z and Ctrl+Y run the edit commands through the grid's overrides, as far as its CanEdit
	/// overrides allow; Delete clears the selected cells, or else empties the current cell; arrows,
	/// Tab (Shift+Tab back) and Enter move the current cell, Shift with an arrow extends the
	/// selection; Escape cancels; characters edit the cell.
	/// </summary>
	public int OnProcessKeys(CWnd* pSender, uint nMessage, uint nChar, uint nRepCnt, uint flags)
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		if (nMessage == CGXGridWnd.WM_CHAR)
			return OnChar((char)nChar);
		if (nMessage != CGXGridWnd.WM_KEYDOWN)
			return 0;
		Keys mods = Modifiers();
		switch ((Keys)nChar | mods)
		{
			case Keys.Control | Keys.C: case Keys.Control | Keys.Insert:
				return ctrl->CanEditCopy() != 0 ? ctrl->OnEditCopy() : 0;
			case Keys.Control | Keys.X: case Keys.Shift | Keys.Delete:
				return ctrl->CanEditCut() != 0 ? ctrl->OnEditCut() : 0;
			case Keys.Control | Keys.V: case Keys.Shift | Keys.Insert:
				return ctrl->CanEditPaste() != 0 ? ctrl->OnEditPaste() : 0;
			case Keys.Control | Keys.Z:
				return ctrl->OnEditUndo();
			case Keys.Control | Keys.Y:
				return ctrl->OnEditRedo();
			case Keys.Delete:
				if (st.Selections.Count > 0 && !st.Editing)
					return ctrl->CanEditClear() != 0 ? ctrl->OnEditClear(0) : 0;
				break;
		}
		DirectionType dir;
		switch ((Keys)nChar)
		{
			case Keys.Up: dir = DirectionType.Up; break;
			case Keys.Down: case Keys.Return: dir = DirectionType.Down; break;
			case Keys.Left: dir = DirectionType.Left; break;
			case Keys.Right: dir = DirectionType.Right; break;
			case Keys.Tab: dir = (mods & Keys.Shift) != 0 ? DirectionType.Left : DirectionType.Right; break;
			case Keys.PageUp: dir = DirectionType.PgUp; break;
			case Keys.PageDown: dir = DirectionType.PgDown; break;
			case Keys.Home: dir = DirectionType.MostLeft; break;
			case Keys.End: dir = DirectionType.MostRight; break;
			case Keys.Escape:
				return CancelEditing();
			case Keys.Delete:
				if (!st.HasCurrent || st.Editing || CanEdit(st.CurRow, st.CurCol) == 0 || ctrl->OnDeleteCell(st.CurRow, st.CurCol) == 0)
					return 0;
				StoreValue(st.CurRow, st.CurCol, string.Empty);
				RedrawRowCol(st.CurRow, st.CurCol);
				return 1;
			default:
				return 0;
		}
		return Module.__clrcall_old_MoveCurrentCell(ctrl, (int)dir, 1, (Keys)nChar != Keys.Tab && (Keys)nChar != Keys.Return ? 1 : 0);
	}

	/// <summary>The selected cells as ranges top, left, bottom, right.</summary>
	private static uint[] Cells(uint[] sel, uint rows, uint cols)
	{
		return new uint[] { sel[0], sel[1], Math.Min(sel[2], rows), Math.Min(sel[3], cols) };
	}

	/// <summary>Selects or deselects a range, if the grid allows that kind of selection.</summary>
	public void SelectRange(CGXRange* range, int bSelect, int bUpdate)
	{
		GridState st = State(Self);
		uint top, left, bottom, right;
		CGXRange.Cells(range, Invalid, Invalid, out top, out left, out bottom, out right);
		RangeType type = (RangeType)((int*)range)[0];
		CellSelections kind = type == RangeType.RowRange ? CellSelections.SelectRow : type == RangeType.ColRange ? CellSelections.SelectCol
			: type == RangeType.TableRange ? CellSelections.SelectTable : CellSelections.SelectCell;
		if (bSelect != 0)
		{
			if ((m_pParam->m_wAllowSelection & (int)kind) == 0)
				return;
			if ((m_pParam->m_wAllowSelection & (int)CellSelections.SelectMultiple) == 0)
				st.Selections.Clear();
			st.Selections.Add(new uint[] { top, left, bottom, right });
		}
		else
		{
			// The cells of each selection that stay selected, as far as they lie in the grid.
			List<uint[]> kept = new List<uint[]>();
			uint rows = Ctrl(Self)->GetRowCount(), cols = Ctrl(Self)->GetColCount();
			foreach (uint[] sel in st.Selections)
			{
				uint[] s = Cells(sel, rows, cols);
				for (uint r = s[0]; r <= s[2]; r++)
					for (uint c = s[1]; c <= s[3]; c++)
						if (r < top || r > bottom || c < left || c > right)
							kept.Add(new uint[] { r, c, r, c });
			}
			st.Selections.Clear();
			st.Selections.AddRange(kept);
		}
		if (bUpdate != 0)
			Redraw((uint)RedrawFlags.UpdateNow);
		else
			Redraw((uint)RedrawFlags.Invalidate);
	}

	/// <summary>
	/// Selects, as SelectRange allows, a new range (bAdd) or in place of the last one, from (nRow,
	/// nCol) to (nRow2, nCol2): from a header (row or column 0) the whole columns or rows, from a
	/// cell the cells, no header among them.
	/// </summary>
	public void SelectSpan(uint nRow, uint nCol, uint nRow2, uint nCol2, bool bAdd)
	{
		List<uint[]> sel = State(Self).Selections;
		uint[] last = bAdd || sel.Count == 0 ? null : sel[sel.Count - 1];
		nRow2 = Math.Max(nRow2, Math.Min(nRow, 1));
		nCol2 = Math.Max(nCol2, Math.Min(nCol, 1));
		CGXRange range;
		Module.SetCells(&range, Math.Min(nRow, nRow2), Math.Min(nCol, nCol2), Math.Max(nRow, nRow2), Math.Max(nCol, nCol2));
		((int*)&range)[0] = (int)(nRow == 0 && nCol == 0 ? RangeType.TableRange : nRow == 0 ? RangeType.ColRange : nCol == 0 ? RangeType.RowRange : RangeType.BlockRange);
		SelectRange(&range, 1, 0);
		if (last != null && sel.Count > 0 && sel[sel.Count - 1] != last)
			sel.Remove(last);
	}

	public bool IsSelected(uint nRow, uint nCol)
	{
		foreach (uint[] s in State(Self).Selections)
			if (nRow >= s[0] && nRow <= s[2] && nCol >= s[1] && nCol <= s[3])
				return true;
		return false;
	}

	/// <summary>The selected rows (bRows) or columns into a; only whole selected rows or columns with bRangeOnly, the current cell's when nothing is selected and bCanUseCurrentCell.</summary>
	private uint GetSelected(CDWordArray* a, bool bRows, int bRangeOnly, int bCanUseCurrentCell)
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		SortedSet<uint> found = new SortedSet<uint>();
		foreach (uint[] s in st.Selections)
		{
			uint[] cells = Cells(s, ctrl->GetRowCount(), ctrl->GetColCount());
			bool whole = bRows ? s[1] <= 1 && s[3] >= ctrl->GetColCount() : s[0] <= 1 && s[2] >= ctrl->GetRowCount();
			if (bRangeOnly == 0 || whole)
				for (uint n = bRows ? cells[0] : cells[1]; n <= (bRows ? cells[2] : cells[3]); n++)
					found.Add(n);
		}
		if (found.Count == 0 && bCanUseCurrentCell != 0 && st.HasCurrent)
			found.Add(bRows ? st.CurRow : st.CurCol);
		foreach (uint n in found)
			CDWordArray.Add(a, n);
		return (uint)found.Count;
	}

	public uint GetSelectedRows(CDWordArray* awRows, int bRangeRowsOnly, int bCanUseCurrentCell)
	{
		return GetSelected(awRows, true, bRangeRowsOnly, bCanUseCurrentCell);
	}

	public uint GetSelectedCols(CDWordArray* awCols, int bRangeColsOnly, int bCanUseCurrentCell)
	{
		return GetSelected(awCols, false, bRangeColsOnly, bCanUseCurrentCell);
	}

	/// <summary>The cells the clipboard commands work on: the first selected range, else the current cell.</summary>
	private bool Target(out uint top, out uint left, out uint bottom, out uint right)
	{
		GridState st = State(Self);
		MFCGridControl* ctrl = Ctrl(Self);
		top = left = bottom = right = 0;
		if (st.Selections.Count > 0)
		{
			uint[] c = Cells(st.Selections[0], ctrl->GetRowCount(), ctrl->GetColCount());
			top = c[0]; left = c[1]; bottom = c[2]; right = c[3];
			return true;
		}
		if (!st.HasCurrent)
			return false;
		top = bottom = st.CurRow;
		left = right = st.CurCol;
		return true;
	}

	/// <summary>Puts the values of the target cells on the clipboard as tab-separated lines.</summary>
	public int OnEditCopy()
	{
		uint top, left, bottom, right;
		if (!Target(out top, out left, out bottom, out right))
			return 0;
		StringBuilder text = new StringBuilder();
		for (uint r = top; r <= bottom; r++)
		{
			for (uint c = left; c <= right; c++)
				text.Append(c > left ? "\t" : "").Append(ATL.CSimpleStringW.ToString((ATL.CSimpleStringW*)GetValueRowCol(r, c)));
			if (r < bottom)
				text.Append("\r\n");
		}
		Clipboard.SetText(text.ToString());
		return 1;
	}

	public int OnEditCut()
	{
		return OnEditCopy() != 0 && OnEditClear(0) != 0 ? 1 : 0;
	}

	/// <summary>Writes the clipboard's tab-separated text into the cells from the current cell on, leaving the cells that may not be edited; a paste that stores nothing leaves no undo step.</summary>
	public int OnEditPaste()
	{
		GridState st = State(Self);
		if (!st.HasCurrent || CanEditPaste() == 0 || CanEdit(st.CurRow, st.CurCol) == 0)
			return 0;
		string[] lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
		Record((int)CmdType.Do);
		int stored = 0;
		for (int i = 0; i < lines.Length; i++)
		{
			string[] values = lines[i].Split('\t');
			for (int j = 0; j < values.Length; j++)
				if (st.CurRow + i <= Ctrl(Self)->GetRowCount() && st.CurCol + j <= Ctrl(Self)->GetColCount() && CanEdit((uint)(st.CurRow + i), (uint)(st.CurCol + j)) != 0)
					stored |= StoreValue((uint)(st.CurRow + i), (uint)(st.CurCol + j), values[j], false);
		}
		Redraw((uint)RedrawFlags.UpdateNow);
		return stored != 0 ? 1 : Refused();
	}

	/// <summary>Clears the values of the target cells, or (bStyleOrValue) their styles and values, leaving the cells that may not be edited; a clear that changes nothing leaves no undo step.</summary>
	public int OnEditClear(int bStyleOrValue)
	{
		uint top, left, bottom, right;
		if (!Target(out top, out left, out bottom, out right))
			return 0;
		Record((int)CmdType.Do);
		CGXStyle* style = CGXStyle.Create();
		Module.op_Assign(style, (ushort*)null);
		int stored = 0;
		for (uint r = top; r <= bottom; r++)
			for (uint c = left; c <= right; c++)
				if (CanEdit(r, c) != 0)
					stored |= Ctrl(Self)->StoreStyleRowCol(r, c, style, (int)(bStyleOrValue != 0 ? CellModifyType.Remove : CellModifyType.Exclude), 0);
		CGXStyle.Destroy(style);
		Redraw((uint)RedrawFlags.UpdateNow);
		return stored != 0 ? 1 : Refused();
	}

	public int CanEditCopy()
	{
		uint top, left, bottom, right;
		return Target(out top, out left, out bottom, out right) ? 1 : 0;
	}

	public int CanEditCut()
	{
		return CanEditCopy();
	}

	public int CanEditClear()
	{
		return CanEditCopy();
	}

	public int CanEditPaste()
	{
		return State(Self).HasCurrent && Clipboard.ContainsText() ? 1 : 0;
	}

	public void RedrawRowCol(uint nRow, uint nCol)
	{
		Redraw((uint)RedrawFlags.Invalidate);
	}
}

internal partial class Module
{
    public static unsafe int IsActiveCurrentCell(CGXGridCore* core)
    {
        return core->IsActiveCurrentCell();
    }

    public static unsafe void SetSpecialMode(CGXGridParam* param, int nListMode)
    {
        param->m_nListMode = nListMode;
    }

    public static unsafe void EnableSelection(CGXGridParam* param, uint wFlags)
    {
        param->m_wAllowSelection = (int)wFlags;
    }

    public static unsafe int IsEnableSelection(CGXGridParam* param, ushort wFlags)
    {
        return param->m_wAllowSelection & wFlags;
    }

    /// <summary>Sets the selected range SelRectId (its place in the list, from 1) to the cells given; a null id clears the selection.</summary>
    public static unsafe void SetSelection(CGXGridCore* grid, __POSITION* SelRectId, uint nTop, uint nLeft, uint nBottom, uint nRight)
    {
        List<uint[]> selections = CGXGridCore.State(grid).Selections;
        if (SelRectId == null)
            selections.Clear();
        else
            selections[(int)SelRectId - 1] = new uint[] { nTop, nLeft, nBottom, nRight };
        grid->Redraw((uint)RedrawFlags.Invalidate);
    }

    public static unsafe int MoveCurrentCell(CGXGridCore* grid, int direction, uint nCell, int bCanSelectRange)
    {
        return grid->MoveCurrentCell(direction, nCell, bCanSelectRange);
    }

    public static unsafe int __clrcall_CallMoveCurrentCell(CGXGridCore* core, int direction, uint nCell, int bCanSelectRange)
    {
        return Module.MoveCurrentCell(core, direction, nCell, bCanSelectRange);
    }

    public static unsafe int __clrcall_old_CallMoveCurrentCell(CGXDLLCoreObj* core, int direction, uint nCell, int bCanSelectRange)
    {
        return Module.MoveCurrentCell((ColumnHierarchy*)core, direction, nCell, bCanSelectRange);
    }

    public static unsafe int __clrcall_CallTransferCurrentCell(CGXGridCore* core, int bSaveAndValidate, uint flags, int bCreateHint)
    {
        return core->TransferCurrentCell(bSaveAndValidate, flags, bCreateHint);
    }

    public static unsafe int __clrcall_CallOnProcessKeys(CGXGridCore* core, CWnd* sender, uint nMessage, uint nChar, uint nRepCnt, uint flags)
    {
        return core->OnProcessKeys(sender, nMessage, nChar, nRepCnt, flags);
    }
}
