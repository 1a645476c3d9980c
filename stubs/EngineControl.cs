// Stand-in for the native grid engine's control base (CGXControl, CGXStatic) that the project's cell
// controls (MFCCellControl) stand on: a control knows its grid and the cell it serves, and its base
// behaviour hands each step to the grid's overrides, which raise the grid's events and do the
// engine's own part. It is not the engine's control code.

using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

internal unsafe partial struct CGXControl
{
	[FieldOffset(0)] public CGXGridCore* m_pGrid;
	[FieldOffset(8)] public uint m_nRow;
	[FieldOffset(12)] public uint m_nCol;

	public MFCGridControl* Ctrl { get { return CGXGridCore.Ctrl(m_pGrid); } }

	/// <summary>Stores a value into the control's cell.</summary>
	public int Store(string value)
	{
		return m_pGrid->StoreValue(m_nRow, m_nCol, value);
	}

	public int OnStartEditing()
	{
		return Ctrl->OnStartEditing(m_nRow, m_nCol);
	}

	public int OnLeftCell(uint nNewRow, uint nNewCol)
	{
		return Ctrl->OnLeftCell(m_nRow, m_nCol, nNewRow, nNewCol);
	}
}

internal partial class Module
{
    /// <summary>CGXControl::Init: the control now serves the cell.</summary>
    public static unsafe void Init(CGXControl* control, uint nRow, uint nCol)
    {
        control->m_nRow = nRow;
        control->m_nCol = nCol;
    }

    // The base notifications go to the grid's overrides for the control's cell.
    public static unsafe int OnValidate(CGXControl* control) { return control->Ctrl->OnValidateCell(control->m_nRow, control->m_nCol); }

    public static unsafe void OnModifyCell(CGXControl* control) { control->Ctrl->OnModifyCell(control->m_nRow, control->m_nCol); }

    public static unsafe int OnCancelEditing(CGXControl* control) { return control->Ctrl->OnCancelEditing(control->m_nRow, control->m_nCol); }

    public static unsafe void OnCanceledEditing(CGXControl* control) { control->Ctrl->OnCanceledEditing(control->m_nRow, control->m_nCol); }

    public static unsafe int OnEndEditing(CGXControl* control) { return control->Ctrl->OnEndEditing(control->m_nRow, control->m_nCol); }

    /// <summary>The control's text becomes the value of its cell, shown as flags ask.</summary>
    public static unsafe int CMN_CGXControlStrVal(CGXControl* ctl, uint nRow, uint nCol, ATL.CStringW* str, uint nFlags, CGXStyle* pOldStyle)
    {
        int ok = ctl->m_pGrid->StoreValue(nRow, nCol, ATL.CSimpleStringW.ToString((ATL.CSimpleStringW*)str));
        ctl->m_pGrid->Redraw(nFlags);
        return ok;
    }

    /// <summary>Characters typed into the control's cell, nRepCnt times, edit it as the grid's typing does; 0 when none was taken.</summary>
    public static unsafe int CMN_CGXControlPasteChar(CGXControl* ctl, ATL.CStringW* sChar, uint nRepCnt, uint nFlags)
    {
        int ok = 0;
        for (uint i = 0; i < nRepCnt; i++)
            foreach (char ch in ATL.CSimpleStringW.ToString((ATL.CSimpleStringW*)sChar))
                ok |= ctl->m_pGrid->OnChar(ch);
        return ok;
    }

    /// <summary>The control's end: it serves no grid and cell any more.</summary>
    public static unsafe void Destruct(CGXControl* control)
    {
        *control = default(CGXControl);
    }

    /// <summary>CGXControl::GetCellRect: the control fills the cell inside its grid lines.</summary>
    public static unsafe void GetCellRect(CGXStatic* control, CRect* result, uint nRow, uint nCol, tagRECT* rectItem, CGXStyle* pStyle)
    {
        result->left = rectItem->left;
        result->top = rectItem->top;
        result->right = rectItem->right - 1;
        result->bottom = rectItem->bottom - 1;
    }
}
