internal partial class Module {
    public static unsafe void aim(Cyrodor.Grid.ActiveAppearance* grid, uint nChildId, uint* nChildRow, uint* nChildCol) {
        *(int*)nChildRow = (int)nChildId * 2 + 2;
        *(int*)nChildCol = 2;
    }
    public static unsafe int aio(Cyrodor.Grid.ActiveAppearance* grid, uint nLogRow, uint nLogCol, uint* nOrigRow, uint* nOrigCol) {
        *(int*)nOrigRow = (int)nLogRow * 2 + 1;
        uint origCol = nLogCol + 1u;
        *(int*)nOrigCol = (int)origCol;
        // The result is 0 only when the mapped values wrap to -1 or uint.MaxValue. This happens
        // for logical row or column input equal to uint.MaxValue.
        if (*(int*)nOrigRow != -1 && origCol != uint.MaxValue) {
            return 1;
        }
        return 0;
    }
    public static unsafe int aip(Cyrodor.Grid.ActiveAppearance* grid) {
        // This always reports 1.
        return 1;
    }
    public static unsafe void aiu(AFX_EXCEPTION_LINK* link) {
        AfxTryCleanup();
    }
    public static unsafe CRect* ajd(CGXGridCore* grid, CRect* result, uint nRow, uint nCol) {
        // This forwards as a single-cell range with both corners set to (nRow, nCol).
        ajd(grid, result, nRow, nCol, nRow, nCol, 0);
        return result;
    }
    public static unsafe void aje(Cyrodor.Grid.BasicGridUI* grid, ushort* lpszFind) {
        if (*(nint*)((nint)grid + 1752) == 0) {
            MessageBeep(0u);
        }
    }
    public static unsafe int ajh(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCol, uint flags, CPoint point) {
        // Cell (1,1) and every cell in row 2 never start the base handler, so they always return
        // 0.
        if (nCol == 1u && nRow == 1u || nRow == 2u) {
            return 0;
        }
        return bey((CGXGridCore*)grid, nRow, nCol, flags, point);
    }
    public static unsafe void ajj(Cyrodor.Grid.ActiveAppearance* grid, __POSITION* SelRectId, uint nTop, uint nLeft, uint nBottom, uint nRight) {
        // When SelRectId is null, the rectangle is passed on unchanged.
        if (SelRectId != null) {
            if (nLeft == 0u || nRight == 0u) {
                // A selection that touches column 0 is widened to whole records. An even top row
                // is moved up to its header row, and an odd bottom row is moved down to its child
                // row. For example, rows 4 to 5 become rows 3 to 6.
                if ((nTop & 1u) == 0u) {
                    nTop = nTop - 1u;
                }
                if ((nBottom & 1u) == 1u) {
                    nBottom = nBottom + 1u;
                }
            }
        }
        bet((CGXGridCore*)grid, SelRectId, nTop, nLeft, nBottom, nRight);
    }
    public static unsafe void ajk(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) {
        beu((CGXGridCore*)grid, nRow, nCol, nTrackingMode, size);
    }
    public static unsafe void ajl(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) {
        bev((CGXGridCore*)grid, nRow, nCol, nTrackingMode, size);
    }
    public static unsafe int ajm(Cyrodor.Grid.ActiveAppearance* grid, uint ncRow, uint ncCol, CPoint* ptTest, CRect* rect) {
        return ber((CGXGridCore*)grid, ncRow, ncCol, ptTest, rect);
    }
    public static unsafe int ajn(Cyrodor.Grid.ActiveAppearance* grid, CPoint* pt, uint* pnRow, uint* pnCol, CRect* rectHit) {
        return beq((CGXGridCore*)grid, pt, pnRow, pnCol, rectHit);
    }
    public static unsafe int ajt(Cyrodor.Grid.ActiveAppearance* grid, uint nFirstCol, uint nLastCol, uint nDestCol) {
        int result;
        // Columns may be moved only to a destination after column 1, so the first two columns keep
        // their places.
        if (nDestCol > 1u) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe void aju(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, CGXSortInfoArray* sortInfo, CStringArray* keys) {
        // Sorting is keyed on the header row. An even row, which is a child row, is moved to the
        // odd row above it in the same record.
        if ((nRow & 1u) == 0u) {
            nRow = nRow - 1u;
        }
        bes((CGXGridCore*)grid, nRow, sortInfo, keys);
    }
    public static unsafe int ajy(Cyrodor.Grid.ActiveAppearance* grid, uint nFromRow, uint nToRow, uint nDestRow, int bProcessed) {
        uint destBit, toBit, fromBit;
        // The bit array and the hierarchy are updated only when the engine reports that the move
        // succeeded. On failure they are left alone, so they still match the unchanged grid.
        int result = bbl((CGXGridCore*)grid, nFromRow, nToRow, nDestRow, bProcessed);
        if (result != 0) {
            // Rows come in pairs per record: record k has header row 2k+1 and child row 2k+2, so
            // (row + 1) >> 1 gives the same bit for both rows of a record. For example, rows 5 and
            // 6 both map to bit 3.
            fromBit = nFromRow + 1u >> 1;
            // Each endpoint's bit is written back with its own current value before the bit array
            // is moved. Keep this touch ahead of the move in line 90.
            bbk((CGXBitArray*)((nint)grid + 1804), fromBit, bas((CGXBitArray*)((nint)grid + 1804), fromBit));
            toBit = nToRow + 1u >> 1;
            bbk((CGXBitArray*)((nint)grid + 1804), toBit, bas((CGXBitArray*)((nint)grid + 1804), toBit));
            destBit = nDestRow + 1u >> 1;
            bbk((CGXBitArray*)((nint)grid + 1804), destBit, bas((CGXBitArray*)((nint)grid + 1804), destBit));
            bbj((CGXBitArray*)((nint)grid + 1804), fromBit, toBit, destBit);
            // The hierarchy side counts records from zero, so (row - 1) >> 1 is used here instead
            // of the one-based bit index. For example, rows 5 and 6 map to record 2. Both
            // indexings must stay in step with the moved rows.
            aqn((IGXExHierarchyGrid*)((nint)grid + 1740), nFromRow - 1u >> 1, nToRow - 1u >> 1, nDestRow - 1u >> 1);
        }
        return result;
    }
    public static unsafe int ajz(Cyrodor.Grid.ActiveAppearance* grid, uint nFromRow, uint nToRow, int bProcessed) {
        int result = bbi((CGXGridCore*)grid, nFromRow, nToRow, bProcessed);
        if (result != 0) {
            // The bits are removed only after the engine has removed the rows, and the endpoints
            // are mapped with (row + 1) >> 1. Removing rows 3 to 6 therefore clears bits 2 to 3.
            bbh((CGXBitArray*)((nint)grid + 1804), nFromRow + 1u >> 1, nToRow + 1u >> 1);
        }
        return result;
    }
    public static unsafe int aka(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCount, int bProcessed) {
        uint count;
        int result = bbg((CGXGridCore*)grid, nRow, nCount, bProcessed);
        if (result != 0) {
            // nCount counts grid rows, and each record takes two rows, so the number of records is
            // half of it. An odd count drops its last row here. For example, 6 rows become 3
            // records.
            count = nCount >> 1;
            bbf((CGXBitArray*)((nint)grid + 1804), nRow + 1u >> 1, count);
            aql((IGXExHierarchyGrid*)((nint)grid + 1740), nRow - 1u >> 1, count);
        }
        return result;
    }
    public static unsafe int akb(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, uint nCol, CGXStyle* pStyle, int mt, int nType) {
        return bbe((CGXGridCore*)grid, nRow, nCol, pStyle, mt, nType);
    }
    public static unsafe void akf(Cyrodor.Grid.ActiveAppearance* grid) {
        akg((Cyrodor.Grid.BasicGridUI*)grid);
    }
    public static unsafe int akn(Cyrodor.Grid.ActiveAppearance* grid, uint nRow, int nHeight) {
        // The requested height is returned unchanged, so no row is resized on this path.
        return nHeight;
    }
    public static unsafe int ako(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow) {
        uint bit;
        int result;
        bit = default(uint);
        result = default(int);
        // Rows 1 and 2 both map to bit 1. That record depends on two grid fields instead of the
        // bit array. Every other record returns 1 when its bit is set and 2 when it is clear.
        bit = nRow + 1u >> 1;
        if (bit == 1u) {
            if (*(int*)((nint)grid + 24) == 0 || *(int*)((nint)grid + 28) != 0) {
                result = 2;
            } else {
                result = 1;
            }
        } else if (bas((CGXBitArray*)((nint)grid + 64), bit) == 0) {
            result = 2;
        } else {
            result = 1;
        }
        return result;
    }
    public static unsafe int akp(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol) {
        return 0;
    }
    public static unsafe int akq(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint* nChildId) {
        int result;
        // Only even rows at column 2 or beyond are child cells. Header rows, which are odd, and
        // the first two columns report no child. The id is derived as row/2 - 1, so row 2 gives 0
        // and row 8 gives 3.
        if ((nRow & 1u) == 0u && nCol >= 2u) {
            *(int*)nChildId = ((int)nRow >>> 1) - 1;
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe void akr(Cyrodor.Grid.ColumnHierarchy* grid, int direction, int xCenterOfCurrentCell) {
        aia((Cyrodor.Grid.BasicGridUI*)grid, direction, xCenterOfCurrentCell);
    }
    public static unsafe int aks(Cyrodor.Grid.ColumnHierarchy* grid, uint nChildId, int direction, int xCenterOfCurrentCell) {
        return aib((Cyrodor.Grid.BasicGridUI*)grid, nChildId, direction, xCenterOfCurrentCell);
    }
    public static unsafe void akt(Cyrodor.Grid.ColumnHierarchy* grid, CGXGridHint* pHint) {
        // The ColumnHierarchy pointer sits 1740 bytes into the grid object, so subtracting 1740
        // recovers the CGXGridCore base. The same offset is used in akz, and it matches the +1740
        // hierarchy pointer used in ajy and aka.
        bdz((CGXGridCore*)((nint)grid - 1740), 0, 0, (CObject*)pHint);
    }
    public static unsafe ushort akw(Cyrodor.Grid.ColumnHierarchy* grid, IGXExHierarchyGrid* pHierGrid, ushort id) {
        return aif((Cyrodor.Grid.ActiveAppearance*)grid, pHierGrid, id);
    }
    public static unsafe void aky(Cyrodor.Grid.ColumnHierarchy* grid, uint nLogRow, int bShow) {
        // Showing or hiding a row only happens when the field at offset 88 equals 1. Any other
        // value makes this a no-op.
        if (*(int*)((nint)grid + 88) == 1) {
            aih((Cyrodor.Grid.ActiveAppearance*)grid, nLogRow, bShow);
        }
    }
    public static unsafe void akz(Cyrodor.Grid.ColumnHierarchy* grid, int bHide, uint flags, int ctCmd) {
        // This acts on row 1, column 1 of the grid base.
        bcm((CGXGridCore*)((nint)grid - 1740), 1u, 1u, bHide, 0, flags, ctCmd);
    }
    /// <summary>
    /// The indent width is ignored on this path.
    /// </summary>
    public static unsafe void ala(Cyrodor.Grid.ColumnHierarchy* grid, ushort nIndentWidth) {
    }
    public static unsafe void ald(Cyrodor.Grid.ColumnHierarchy* grid, uint nChildId, uint* nChildRow, uint* nChildCol) {
        *(int*)nChildRow = (int)nChildId * 2 + 2;
        *(int*)nChildCol = 2;
    }
    public static unsafe int alf(Cyrodor.Grid.ColumnHierarchy* grid, uint nLogRow, uint nLogCol, uint* nOrigRow, uint* nOrigCol) {
        *(int*)nOrigRow = (int)nLogRow * 2 + 1;
        int result;
        uint origCol = nLogCol + 1u;
        *(int*)nOrigCol = (int)origCol;
        if (*(int*)nOrigRow != -1 && origCol != uint.MaxValue) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe int alg(Cyrodor.Grid.ColumnHierarchy* grid) {
        return 1;
    }
    public static unsafe void alh(CGXGridWnd* wnd, uint nBar, int bShow) {
        ShowScrollBar(*(int*)((nint)wnd - 52), (int)nBar, bShow);
    }
    public static unsafe void ali(Cyrodor.Grid.ColumnHierarchy* grid, CWnd* pNewWnd) {
        if (*(int*)((nint)grid + 1828) == 0) {
            beh((CGXGridCore*)grid, pNewWnd);
        } else {
            aiq((Cyrodor.Grid.BasicGridUI*)grid, pNewWnd);
        }
    }
    public static unsafe void alj(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bfg((CGXGridCore*)grid, pDC);
        } else {
            air((Cyrodor.Grid.BasicGridUI*)grid, pDC);
        }
    }
    public static unsafe void alk(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC, CPrintInfo* pInfo) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bfi((CGXGridCore*)grid, pDC, pInfo);
        } else {
            ait((Cyrodor.Grid.BasicGridUI*)grid, pDC, pInfo);
        }
    }
    public static unsafe void all(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC, CPrintInfo* pInfo) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bfo((CGXGridCore*)grid, pDC, pInfo);
        } else {
            aiv((Cyrodor.Grid.BasicGridUI*)grid, pDC, pInfo);
        }
    }
    public static unsafe int alm(Cyrodor.Grid.ColumnHierarchy* grid, int direction, uint nCell) {
        int result;
        // Each dispatcher in this group tests the same field at offset 1828. When it is zero, the
        // plain CGXGridCore behaviour is used. When it is nonzero, the hierarchy-aware override is
        // used. Keep the test identical across the methods so that both paths switch together.
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bdy((CGXGridCore*)grid, direction, nCell);
        } else {
            result = ajb((Cyrodor.Grid.BasicGridUI*)grid, direction, nCell);
        }
        return result;
    }
    public static unsafe void aln(Cyrodor.Grid.ColumnHierarchy* grid, ushort* lpszFind) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bfh((CGXGridCore*)grid, lpszFind);
        } else if (*(nint*)((nint)grid + 1752) == 0) {
            MessageBeep(0u);
        }
    }
    public static unsafe void alo(Cyrodor.Grid.ColumnHierarchy* grid, CGXRange* range) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bfd((CGXGridCore*)grid, range);
        } else {
            ajf((Cyrodor.Grid.ActiveAppearance*)grid, range);
        }
    }
    public static unsafe CGXRange* alp(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, CGXRange* range) {
        CGXRange* result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = beo((CGXGridCore*)grid, nRow, nCol, range);
        } else {
            result = ajg((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, range);
        }
        return result;
    }
    public static unsafe int alq(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint flags, CPoint point) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bey((CGXGridCore*)grid, nRow, nCol, flags, point);
        } else {
            result = ajh((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, flags, point);
        }
        return result;
    }
    public static unsafe void alr(Cyrodor.Grid.ColumnHierarchy* grid, __POSITION* SelRectId, uint nTop, uint nLeft, uint nBottom, uint nRight) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bet((CGXGridCore*)grid, SelRectId, nTop, nLeft, nBottom, nRight);
            return;
        }
        uint bottom, top;
        bottom = nBottom;
        top = nTop;
        // This is the same record-wide widening as in ajj. It is applied only on the hierarchy
        // path, and it works on local copies so the arguments keep their original values.
        if (SelRectId != null) {
            if (nLeft == 0u || nRight == 0u) {
                if ((nTop & 1u) == 0u) {
                    top = nTop - 1u;
                }
                if ((nBottom & 1u) == 1u) {
                    bottom = nBottom + 1u;
                }
            }
        }
        bet((CGXGridCore*)grid, SelRectId, top, nLeft, bottom, nRight);
    }
    public static unsafe void als(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) {
        if (*(int*)((nint)grid + 1828) == 0) {
            beu((CGXGridCore*)grid, nRow, nCol, nTrackingMode, size);
        } else {
            ajk((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, nTrackingMode, size);
        }
    }
    public static unsafe void alt(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, int nTrackingMode, CSize* size) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bev((CGXGridCore*)grid, nRow, nCol, nTrackingMode, size);
        } else {
            ajl((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, nTrackingMode, size);
        }
    }
    public static unsafe int alu(Cyrodor.Grid.ColumnHierarchy* grid, uint ncRow, uint ncCol, CPoint* ptTest, CRect* rect) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = ber((CGXGridCore*)grid, ncRow, ncCol, ptTest, rect);
        } else {
            result = ber((CGXGridCore*)grid, ncRow, ncCol, ptTest, rect);
        }
        return result;
    }
    public static unsafe int alv(Cyrodor.Grid.ColumnHierarchy* grid, CPoint* pt, uint* pnRow, uint* pnCol, CRect* rectHit) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = beq((CGXGridCore*)grid, pt, pnRow, pnCol, rectHit);
        } else {
            result = beq((CGXGridCore*)grid, pt, pnRow, pnCol, rectHit);
        }
        return result;
    }
    public static unsafe void alw(Cyrodor.Grid.ColumnHierarchy* grid, uint nFromCol, uint nToCol, int* anOldWidth, uint flags, int bCreateHint) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bfa((CGXGridCore*)grid, nFromCol, nToCol, anOldWidth, flags, bCreateHint);
        } else {
            ajo((Cyrodor.Grid.ActiveAppearance*)grid, nFromCol, nToCol, anOldWidth, flags, bCreateHint);
        }
    }
    public static unsafe int alx(Cyrodor.Grid.ColumnHierarchy* grid, uint nFirstCol, uint nLastCol, uint nDestCol) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bfe((CGXGridCore*)grid, nFirstCol, nLastCol, nDestCol);
        } else {
            int canMove;
            if (nDestCol > 1u) {
                canMove = 1;
            } else {
                canMove = 0;
            }
            result = canMove;
        }
        return result;
    }
    public static unsafe void aly(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, CGXSortInfoArray* sortInfo, CStringArray* keys) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bes((CGXGridCore*)grid, nRow, sortInfo, keys);
        } else {
            uint row = nRow;
            if ((nRow & 1u) == 0u) {
                row = nRow - 1u;
            }
            bes((CGXGridCore*)grid, row, sortInfo, keys);
        }
    }
    public static unsafe int alz(Cyrodor.Grid.ColumnHierarchy* grid, CGXRange* sortRange, CDWordArray* awRowIndex) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bex((CGXGridCore*)grid, sortRange, awRowIndex);
        } else {
            result = ajv((Cyrodor.Grid.ActiveAppearance*)grid, sortRange, awRowIndex);
        }
        return result;
    }
    public static unsafe void ama(Cyrodor.Grid.ColumnHierarchy* grid, uint nFromCol, uint nToCol, int* anOldWidths, uint flags, int bCreateHint) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bfb((CGXGridCore*)grid, nFromCol, nToCol, anOldWidths, flags, bCreateHint);
        } else {
            ajw((Cyrodor.Grid.ActiveAppearance*)grid, nFromCol, nToCol, anOldWidths, flags, bCreateHint);
        }
    }
    public static unsafe void amb(Cyrodor.Grid.ColumnHierarchy* grid, uint nCol, uint nCount, uint flags, int bCreateHint) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bez((CGXGridCore*)grid, nCol, nCount, flags, bCreateHint);
            return;
        }
        // The field at 1836 is a one-shot flag. It is cleared before the setup call, so the setup
        // runs only on the first insert along the hierarchy path.
        if (*(int*)((nint)grid + 1836) != 0) {
            *(int*)((nint)grid + 1836) = 0;
            azt((CGXGridCore*)grid, 1u, 1u, 18, 0, 2u, 0);
        }
        ajx((Cyrodor.Grid.ActiveAppearance*)grid, nCol, nCount, flags, bCreateHint);
    }
    public static unsafe void amc(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCount, uint flags, int bCreateHint) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bff((CGXGridCore*)grid, nRow, nCount, flags, bCreateHint);
            return;
        }
        // This is the same one-shot pattern using the field at 1832. It is cleared first, so the
        // three setup calls on rows 1 and 2 run once, and then the rows are inserted as usual.
        if (*(int*)((nint)grid + 1832) != 0) {
            *(int*)((nint)grid + 1832) = 0;
            azu((CGXGridCore*)grid, 1u, 1u, 18, 0, 2u, 0);
            azh((CGXGridCore*)grid, 2u, 2u, 2u, 0);
            bcl((CGXGridCore*)grid, 0u, 0u, 1, 0, 2u, 0);
        }
        bff((CGXGridCore*)grid, nRow, nCount, flags, bCreateHint);
    }
    public static unsafe void amd(Cyrodor.Grid.ColumnHierarchy* grid) {
        if (*(int*)((nint)grid + 1828) == 0) {
            beg((CGXGridCore*)grid);
        } else {
            akg((Cyrodor.Grid.BasicGridUI*)grid);
        }
    }
    public static unsafe void amf(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC, CPrintInfo* pInfo) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bfj((CGXGridCore*)grid, pDC, pInfo);
        } else {
            aki((Cyrodor.Grid.BasicGridUI*)grid, pDC, pInfo);
        }
    }
    public static unsafe void amg(Cyrodor.Grid.ColumnHierarchy* grid, int mode, int bClientToRect) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bee((CGXGridCore*)grid, mode, bClientToRect);
        } else {
            akj((Cyrodor.Grid.BasicGridUI*)grid, mode, bClientToRect);
        }
    }
    public static unsafe int amh(Cyrodor.Grid.ColumnHierarchy* grid) {
        return *(int*)((nint)grid + 1908);
    }
    public static unsafe int ami(Cyrodor.Grid.ColumnHierarchy* grid) {
        return akk((Cyrodor.Grid.ActiveAppearance*)grid);
    }
    public static unsafe CPoint* amp(CRect* rect, CPoint* center) {
        // The centre is calculated as the integer midpoint, with the division truncating toward
        // zero. For example, left 3 and right 8 give x = 5.
        int centerY = (*(int*)((nint)rect + 12) + *(int*)((nint)rect + 4)) / 2;
        *(int*)center = (*(int*)((nint)rect + 8) + *(int*)rect) / 2;
        *(int*)((nint)center + 4) = centerY;
        return center;
    }
    public static unsafe void amq(Cyrodor.Grid.ColumnHierarchy* grid, uint nAbsRow, uint nAbsCol) {
        // The field at 88 must be 1 for this to do anything. The record's expand state is flipped:
        // when its bit is clear, 1 is passed, otherwise 0. The record is indexed as (row - 1) >>
        // 1.
        if (*(int*)((nint)grid + 88) == 1) {
            if (bas((CGXBitArray*)((nint)grid + 64), nAbsRow + 1u >> 1) == 0) {
                aqs((IGXExHierarchyGrid*)grid, nAbsRow - 1u >> 1, 1);
            } else {
                aqs((IGXExHierarchyGrid*)grid, nAbsRow - 1u >> 1, 0);
            }
        }
    }
    public static unsafe int amr(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol) {
        int result;
        if (*(int*)((nint)grid + 88) == 0) {
            result = 0;
        } else if (nRow != 0u && nCol == 1u) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe uint ams(CGXGridCore* grid) {
        int value;
        // The field at 1280 chooses which of the two stored values is returned.
        if (*(int*)((nint)grid + 1280) != 0) {
            value = *(int*)((nint)grid + 1308);
        } else {
            value = *(int*)((nint)grid + 1148);
        }
        return (uint)value;
    }
    public static unsafe uint amt(CGXGridCore* grid) {
        int value;
        if (*(int*)((nint)grid + 1280) != 0) {
            value = *(int*)((nint)grid + 1304);
        } else {
            value = *(int*)((nint)grid + 1144);
        }
        return (uint)value;
    }
    public static unsafe void amv(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, CGXStyle* pStyle, int bApplyStandard) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bel((CGXGridCore*)grid, nRow, nCol, pStyle, bApplyStandard);
        } else {
            akc((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, pStyle, bApplyStandard);
        }
    }
    public static unsafe int amx(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint flags, int bFloatCell) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bao((CGXGridCore*)grid, nRow, nCol, flags, bFloatCell);
        } else {
            result = ajc((Cyrodor.Grid.BasicGridUI*)grid, nRow, nCol, flags, bFloatCell);
        }
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CGXRange* amz(CGXRange* range, uint nRow, uint nCol) {
        // The range is filled in as a single cell, with top-left equal to bottom-right.
        xp(range, nRow, nCol, nRow, nCol);
        return range;
    }
    public static unsafe void ane(Cyrodor.Grid.ColumnHierarchy* grid, int bShow) {
        *(int*)((nint)grid + 1908) = bShow;
    }
    public static unsafe int anf(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, CGXStyle* style, int mt, int nType) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bfk((CGXGridCore*)grid, nRow, nCol, style, mt, nType);
        } else {
            result = akd((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, style, mt, nType);
        }
        return result;
    }
    public static unsafe int ang(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, CGXStyle* pStyle, int mt, int nType) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bbe((CGXGridCore*)grid, nRow, nCol, pStyle, mt, nType);
        } else {
            result = bbe((CGXGridCore*)grid, nRow, nCol, pStyle, mt, nType);
        }
        return result;
    }
    public static unsafe int anh(Cyrodor.Grid.ColumnHierarchy* grid, uint nFromRow, uint nToRow, int bProcessed) {
        int removed, result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bbi((CGXGridCore*)grid, nFromRow, nToRow, bProcessed);
        } else {
            removed = bbi((CGXGridCore*)grid, nFromRow, nToRow, bProcessed);
            if (removed != 0) {
                bbh((CGXBitArray*)((nint)grid + 1804), nFromRow + 1u >> 1, nToRow + 1u >> 1);
            }
            result = removed;
        }
        return result;
    }
    public static unsafe int ani(Cyrodor.Grid.ColumnHierarchy* grid, uint nFromRow, uint nToRow, uint nDestRow, int bProcessed) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bbl((CGXGridCore*)grid, nFromRow, nToRow, nDestRow, bProcessed);
        } else {
            result = ajy((Cyrodor.Grid.ActiveAppearance*)grid, nFromRow, nToRow, nDestRow, bProcessed);
        }
        return result;
    }
    public static unsafe int anj(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCount, int bProcessed) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bbg((CGXGridCore*)grid, nRow, nCount, bProcessed);
        } else {
            result = aka((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCount, bProcessed);
        }
        return result;
    }
    public static unsafe int anl(Cyrodor.Grid.ColumnHierarchy* grid, int direction, uint nCell, int bCanSelectRange) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bar((CGXGridCore*)grid, direction, nCell, bCanSelectRange);
        } else {
            result = aiz((Cyrodor.Grid.BasicGridUI*)grid, direction, nCell, bCanSelectRange);
        }
        return result;
    }
    public static unsafe int anm(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bav((CGXGridCore*)grid, nRow);
        } else {
            result = ajs((Cyrodor.Grid.ActiveAppearance*)grid, nRow);
        }
        return result;
    }
    public static unsafe int anp(Cyrodor.Grid.ColumnHierarchy* grid, uint nCol) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bat((CGXGridCore*)grid, nCol);
        } else {
            result = ajp((Cyrodor.Grid.ActiveAppearance*)grid, nCol);
        }
        return result;
    }
    public static unsafe int anq(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bau((CGXGridCore*)grid, nRow);
        } else {
            result = ajq((Cyrodor.Grid.ActiveAppearance*)grid, nRow);
        }
        return result;
    }
    public static unsafe int anr(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bay((CGXGridCore*)grid, nRow, nCol, nFlags, pt);
        } else {
            result = aiw((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, nFlags, pt);
        }
        return result;
    }
    public static unsafe int ans(Cyrodor.Grid.ColumnHierarchy* grid, uint nRow, uint nCol, uint nFlags, CPoint pt) {
        int result;
        if (*(int*)((nint)grid + 1828) == 0) {
            result = bax((CGXGridCore*)grid, nRow, nCol, nFlags, pt);
        } else {
            result = aix((Cyrodor.Grid.ActiveAppearance*)grid, nRow, nCol, nFlags, pt);
        }
        return result;
    }
    public static unsafe void ant(Cyrodor.Grid.ColumnHierarchy* grid, CDC* pDC) {
        if (*(int*)((nint)grid + 1828) == 0) {
            bei((CGXGridCore*)grid, pDC);
        } else {
            ais((Cyrodor.Grid.BasicGridUI*)grid, pDC);
        }
    }
    public static unsafe void anv(CGXBitArray* bits) {
        bbo((CByteArray*)bits);
    }
    public static unsafe void any(CGXStatic* control) {
        bft((CGXControl*)control);
    }
    public static unsafe void aoa(Cyrodor.Grid.MFCCellControl* cell, int bActive) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        // The native cell keeps a GCHandle to its managed CellControl at offset 48. The handle
        // must stay allocated for as long as the native cell exists. If Target is not a
        // CellControl, the "as" cast yields null and the call throws.
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        (handle.Target as Cyrodor.Grid.CellControl).InvokeSetActive(Cyrodor.Grid._cast._bool(bActive));
    }
    public static unsafe int aob(Cyrodor.Grid.MFCCellControl* cell) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (handle.Target as Cyrodor.Grid.CellControl).InvokeIsActive() ? 1 : 0;
    }
    public static unsafe int aoc(Cyrodor.Grid.MFCCellControl* cell) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (handle.Target as Cyrodor.Grid.CellControl).InvokeIsActiveAlways() ? 1 : 0;
    }
    public static unsafe void aod(Cyrodor.Grid.MFCCellControl* cell, int bModified) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        (handle.Target as Cyrodor.Grid.CellControl).InvokeSetModify(Cyrodor.Grid._cast._bool(bModified));
    }
    public static unsafe int aoe(Cyrodor.Grid.MFCCellControl* cell) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (handle.Target as Cyrodor.Grid.CellControl).InvokeGetModify() ? 1 : 0;
    }
    public static unsafe void aof(Cyrodor.Grid.MFCCellControl* cell, uint nRow, uint nCol) {
        Cyrodor.Grid.CellControl control;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        *(sbyte*)((nint)cell + 52) = 0;
        // The managed control is initialised and its modified flag is cleared before the native
        // base init runs, so the base sees a control that is not modified.
        control.InvokeOnInit(new Cyrodor.Grid.InitCurrentCellEventArgs((int)nRow, (int)nCol));
        control.InvokeSetModify(false);
        bfz((CGXControl*)cell, nRow, nCol);
    }
    public static unsafe void aog(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // The cell is reset using the row and column stored on the managed control, not values
        // from the native side.
        control.InvokeOnReset(new Cyrodor.Grid.ResetCurrentCellEventArgs(control.Row, control.Col));
    }
    // CellControl.InvokeOnStore
    public static unsafe int aoh(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control = cell->Managed;
        Cyrodor.Grid.StoreCurrentCellEventArgs e = new Cyrodor.Grid.StoreCurrentCellEventArgs(control.Row, control.Col);
        // Stored unless a handler clears CanStore; the base then stores the control's value into its cell.
        e.CanStore = true;
        return control.InvokeOnStore(e) && cell->CGXControl.Store(aox(cell)) != 0 ? 1 : 0;
    }
    public static unsafe int aoi(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        bool valid;
        int baseValid, result;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // Both the managed handler and the native base are always called. The cell is valid only
        // if both agree, so either one can veto.
        valid = control.InvokeOnValidate(new Cyrodor.Grid.ValidateCellEventArgs(control.Row, control.Col) { IsValid = true });
        baseValid = bga((CGXControl*)cell);
        if (valid && baseValid != 0) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    // CellControl.InvokeOnStartEditing
    public static unsafe int aoj(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control = cell->Managed;
        Cyrodor.Grid.StartEditingEventArgs e = new Cyrodor.Grid.StartEditingEventArgs(control.Row, control.Col);
        // As in aoi, both are asked and either one can refuse.
        e.CanStart = true;
        return control.InvokeOnStartEditing(e) & cell->CGXControl.OnStartEditing() != 0 ? 1 : 0;
    }
    public static unsafe void aok(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // The managed handler is notified before the native base processes the modification.
        control.InvokeOnModifyCell(new Cyrodor.Grid.ModifyCellEventArgs(control.Row, control.Col));
        bgc((CGXControl*)cell);
    }
    public static unsafe int aol(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        bool canCancel;
        int baseCanCancel, result;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // The managed handler runs first and the base second. Cancelling is allowed only if both
        // allow it.
        canCancel = control.InvokeOnCancelEditing(new Cyrodor.Grid.CancelEditingEventArgs(control.Row, control.Col) { CanCancel = true });
        baseCanCancel = bgd((CGXControl*)cell);
        if (canCancel && baseCanCancel != 0) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    public static unsafe void aom(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // The managed handler is notified before the native cleanup runs.
        control.InvokeOnCanceledEditing(new Cyrodor.Grid.CanceledEditingEventArgs(control.Row, control.Col));
        bge((CGXControl*)cell);
    }
    public static unsafe int aon(Cyrodor.Grid.MFCCellControl* cell) {
        Cyrodor.Grid.CellControl control;
        bool canEnd;
        int baseCanEnd, result;
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        control = handle.Target as Cyrodor.Grid.CellControl;
        // Editing ends only when both the managed handler and the native base return success. Both
        // are called even if the first one refuses.
        canEnd = control.InvokeOnEndEditing(new Cyrodor.Grid.EndEditingEventArgs(control.Row, control.Col) { IsValid = true });
        baseCanEnd = bgf((CGXControl*)cell);
        if (canEnd && baseCanEnd != 0) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }
    // CellControl.InvokeOnLeftCell
    public static unsafe int aoo(Cyrodor.Grid.MFCCellControl* cell, uint nNewRow, uint nNewCol) {
        Cyrodor.Grid.CellControl control = cell->Managed;
        Cyrodor.Grid.LeftCellEventArgs e = new Cyrodor.Grid.LeftCellEventArgs(control.Row, control.Col);
        e.NewRow = (int)nNewRow;
        e.NewCol = (int)nNewCol;
        // As in aoi, both are asked and either one can keep the cell current.
        e.Refresh = true;
        return control.InvokeOnLeftCell(e) & cell->CGXControl.OnLeftCell(nNewRow, nNewCol) != 0 ? 1 : 0;
    }
    public static unsafe CRect* aop(Cyrodor.Grid.MFCCellControl* cell, CRect* result, uint nRow, uint nCol, tagRECT* rectItem, CGXStyle* pStyle) {
        bfu((CGXStatic*)cell, result, nRow, nCol, rectItem, pStyle);
        return result;
    }
    public static unsafe int aoq(Cyrodor.Grid.MFCCellControl* cell, uint nRow, uint nCol, CGXStyle* style, int bFloatOrFlood) {
        nint ptr;
        System.Runtime.InteropServices.GCHandle handle;
        ptr = default(nint);
        ptr = new System.IntPtr(*(int*)((nint)cell + 48));
        handle = (System.Runtime.InteropServices.GCHandle)ptr;
        // The native style pointer is wrapped in a Style for the managed call. The int flag is
        // converted to bool, and the answer is converted back to 1 or 0.
        return (handle.Target as Cyrodor.Grid.CellControl).InvokeCanFloatCell((int)nRow, (int)nCol, new Cyrodor.Grid.Style(style), Cyrodor.Grid._cast._bool(bFloatOrFlood)) ? 1 : 0;
    }
}
