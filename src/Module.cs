/*
 * Static helpers on a partial Module class connect a managed grid control to a native MFC grid
 * library through raw pointers and fixed byte offsets. Most of them pack values into bit fields of
 * native font, brush, pen and style records. Font setters release a cached font handle, flagged by
 * bit 0 of the word at offset 8, before the packed font word changes. Style setters record which
 * attributes were set in the flag word at offset 4. Grid-control methods come in pairs: one
 * recovers the managed GridControl from a GCHandle kept at offset 1872 and forwards the call to
 * it, and the other carries managed arguments back into the native core, choosing between two core
 * entry points by the flag at offset 1828.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

unsafe internal partial class Module
{
    /// <summary>
    /// MFC Extension DLL specific<br />
    /// this is placed in an App object's InitInstance to setup this MFC extension DLL
    /// </summary>
    public static unsafe void __clrcall_old_InitExtensionDllInstance(COGCtrlApp* hInstance)
    {
        // The app object is passed on as its CWinApp base, and nothing else is prepared here.
        Module.AfxInitExtensionModule(((CWinApp*)hInstance));
    }
    
    public static unsafe int __clrcall_old_InitAppInstance(COGCtrlApp* pAppInstance)
    {
        // The order is common controls, then the grid library and its grid-line mode, then MFC's
        // own setup. The caller sees only AfxWinInit's result, so the grid calls have already run
        // even when that result is zero.
        InitCommonControls();
        // initialize the grid dll
        Module.GXInit(1808, 0, 0);
        Module.GXSetNewGridLineMode(1/* TRUE*/, 2/* gxColorFrame*/, 1/* TRUE*/);
        return Module.AfxWinInit(((CWinApp*)pAppInstance));
    }
    
    public static unsafe int __clrcall_old_TermAppInstance(COGCtrlApp* pAppInstance)
    {
        // This tears down the same CWinApp base that InitAppInstance passed to AfxWinInit and
        // returns AfxWinTerm's result.
        return Module.AfxWinTerm(((CWinApp*)pAppInstance));
    }
    
    public static unsafe void __clrcall_old_CreateInvoke(CObject* mfcObj, CArchive* ar)
    {
    }
    
    public static System.UInt32 __clrcall_old_DeferExceptionLifetime()
    {
        return 3;
    }
    
    public static void __clrcall_old_Throw(int hr)
    {
        // Only this one code is routed to the memory exception. Every other hr, success values
        // included, goes to the OLE exception carrying that hr.
        if ((hr == -2147024882)) {
            Module.AfxThrowMemoryException();
        }
        Module.AfxThrowOleException(hr);
    }
    
    public static unsafe void __clrcall_DeleteNow(void* p)
    {
        delete(p);
    }
    
    public static unsafe void __clrcall_old_DeleteFont(CGXFont* font)
    {
        // Bit 0 of the font word at offset 8 marks a cached handle. Only then is DeleteAtFont
        // called, and it is given the 64-bit value at offset 8 shifted right by one.
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
    }
    
    public static unsafe CGXFont* __clrcall_old_SetWeight(CGXFont* font, int nWeight)
    {
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        // The Windows weight is converted to its stored code before the field is written. The
        // value is tested against the cache flag before and after the write.
        System.UInt32 logWeight = Module.__clrcall_old_ConvWeightWin2Log(nWeight);
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) 
                    ^ ((((int)logWeight << 4) 
                        ^ *(int*)((nint)font + 8)) & 240));
        // The cache flag is checked a second time after the new weight code is in bits 4-7.
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        return font;
    }
    
    public static unsafe int __clrcall_old_GetWeight(CGXFont* font)
    {
        // Bits 4-7 hold the weight code. Converted back, a weight below 700 returns 0 and a weight
        // of 700 or more returns 1, so the caller learns only bold or not bold.
        if ((Module.__clrcall_old_ConvWeightLog2Win(((System.UInt32)((*(int*)((nint)font + 8) >> 4) & 15))) < 700)) {
            return 0;
        }
        else {
            return 1;
        }
    }
    
    public static unsafe CGXFont* __clrcall_old_SetBold(CGXFont* font, int bBold)
    {
        // Bold maps to weight 700 and non-bold to 400, which lines up with the 700 threshold in
        // GetWeight.
        Module.__clrcall_old_SetWeight(font, ((bBold != 0)?700:400));
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        return font;
    }
    
    public static unsafe CGXFont* __clrcall_old_SetIncludeItalic(CGXFont* font, int bItalic)
    {
        // Only bit 1, the include-italic flag, is written from bItalic shifted left by one. The
        // italic value in bit 18 is left as it is.
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) 
                    ^ (((bItalic << 1) 
                        ^ *(int*)((nint)font + 8)) & 2));
        return font;
    }
    
    public static unsafe CGXFont* __clrcall_old_SetItalic(CGXFont* font, int bItalic)
    {
        // SetItalic writes the italic value to bit 18 and then sets bit 1, so setting italic also
        // marks it as included. SetIncludeItalic writes bit 1 alone.
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        // Any nonzero bItalic is normalized to 1 before it is shifted into bit 18, so bits other
        // than bit 18 are not disturbed.
        int value = ((bItalic != 0) ? 1 : 0);
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) 
                    ^ (((value << 18) 
                        ^ *(int*)((nint)font + 8)) & 262144));
        // The cache is checked again before bit 1 is turned on, so no handle built from the old
        // value survives.
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) | 2);
        return font;
    }
    
    public static unsafe CGXFont* __clrcall_old_SetIncludeUnderline(CGXFont* font, int bUnderline)
    {
        // Only bit 2, the include-underline flag, is written here. The underline value in bit 19
        // is left as it is.
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) 
                    ^ (((bUnderline << 2) 
                        ^ *(int*)((nint)font + 8)) & 4));
        return font;
    }
    
    public static unsafe CGXFont* __clrcall_old_SetUnderline(CGXFont* font, int bUnderline)
    {
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        // Any nonzero value becomes 1 and goes into bit 19. Bit 2 is then set so that underline
        // counts as included.
        int value = ((bUnderline != 0) ? 1 : 0);
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) 
                    ^ (((value << 19) 
                        ^ *(int*)((nint)font + 8)) & 524288));
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) | 4);
        return font;
    }
    
    public static unsafe CGXFont* __clrcall_old_SetIncludeStrikeOut(CGXFont* font, int bStrikeOut)
    {
        // Only bit 3, the include-strike-out flag, is written here. The strike-out value in bit 20
        // is left as it is.
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) 
                    ^ (((bStrikeOut << 3) 
                        ^ *(int*)((nint)font + 8)) & 8));
        return font;
    }
    
    public static unsafe CGXFont* __clrcall_old_SetStrikeOut(CGXFont* font, int bStrikeOut)
    {
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        // Any nonzero value becomes 1 and goes into bit 20. Bit 3 is then set so that strike-out
        // counts as included.
        int value = ((bStrikeOut != 0) ? 1 : 0);
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) 
                    ^ (((value << 20) 
                        ^ *(int*)((nint)font + 8)) & 1048576));
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) | 8);
        return font;
    }
    
    public static unsafe CGXFont* __clrcall_old_SetHeight(CGXFont* font, double size)
    {
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        // The converted height code goes into bits 8-17 (mask 261888). That gives ten bits, so any
        // code above 1023 loses its high bits.
        System.UInt32 logHeight = Module.__clrcall_old_ConvHeightWin2Log(size);
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) 
                    ^ ((((int)logHeight << 8) 
                        ^ *(int*)((nint)font + 8)) & 261888));
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        return font;
    }
    
    public static unsafe CGXFont* __clrcall_old_SetOrientation(CGXFont* font, int Orientation)
    {
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        // The converted orientation code goes into bits 21-29 (mask 1071644672), which holds nine
        // bits.
        System.UInt32 logOrientation = Module.__clrcall_old_ConvOrientationWin2Log(Orientation);
        *(int*)((nint)font + 8) = (*(int*)((nint)font + 8) 
                    ^ ((((int)logOrientation << 21) 
                        ^ *(int*)((nint)font + 8)) & 1071644672));
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        return font;
    }
    
    public static unsafe CGXFont* __clrcall_old_SetFaceName(CGXFont* font, ushort* facename)
    {
        // The face name is added or looked up before the cache check. Its returned offset is
        // written to the low 10 bits of the word at offset 12, and the upper 22 bits of that word
        // stay unchanged.
        System.UInt32 ofsFaceName = Module.__clrcall_old_AddFaceName(facename);
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        *(int*)((nint)font + 12) = (*(int*)((nint)font + 12) 
                    ^ ((((int)ofsFaceName) 
                        ^ *(int*)((nint)font + 12)) & 1023));
        return font;
    }
    
    /// <summary>
    /// Works like the string overload, except that the face-name number is stored as given, masked
    /// to the low 10 bits at offset 12, with no lookup.
    /// </summary>
    public static unsafe CGXFont* __clrcall_old_SetFaceName(CGXFont* font, System.UInt32 nFaceName)
    {
        //
        // Invalidate cached font handle
        //
        if (((*(int*)((nint)font + 8) & 1) != 0/* false*/)) {
            Module.__clrcall_old_DeleteAtFont(font, (*(long*)((nint)font + 8) >> 1));
        }
        *(int*)((nint)font + 12) = (*(int*)((nint)font + 12) 
                    ^ ((((int)nFaceName) 
                        ^ *(int*)((nint)font + 12)) & 1023));
        return font;
    }
    
    public static unsafe CGXBrush* __clrcall_old_SetColor(CGXBrush* brush, System.UInt32 color)
    {
        int storedValue;
        // The top byte of the color selects how it is stored. A top byte from 65 to 254 means an
        // indexed color; anything else keeps the low 24 bits as the color value.
        byte type = ((byte)((color >> 24)));
        System.UInt32 cl;
        if (((type > 64) 
                    && (type <= 254))) {
            // The mask 24 keeps two bits of the type in bits 3-4. So type 0, 1 or 2 is stored as
            // itself, type 255 ends up as 3, and a type such as 4 ends up as 0.
            storedValue = 3;
        }
        else {
            storedValue = type;
        }
        *(int*)brush = (*(int*)brush 
                    ^ (((storedValue << 3) 
                        ^ *(int*)brush) & 24));
        // The flags are read after the type bits were written, so the color write that follows
        // keeps the new type. The color then goes into bits 7-30 (mask 2147483520).
        int nFlags = *(int*)brush;
        if (((type > 64) 
                    && (type <= 254))) {
            // An indexed color stores 254 minus the top byte. For example, 0xFD000000 stores 1 and
            // 0xFE000000 stores 0, while 0x00FF8040 stores type 0 with color 0xFF8040.
            cl = 254u - type;
        }
        else {
            cl = (color & 16777215);
        }
        *(int*)brush = ((((((int)cl) << 7) 
                    ^ nFlags) & 2147483520) 
                    ^ nFlags);
        return brush;
    }
    
    public static unsafe CGXBrush* __clrcall_old_SetBkColor(CGXBrush* brush, System.UInt32 color)
    {
        int storedValue;
        byte type = ((byte)((color >> 24)));
        System.UInt32 cl;
        // The background color follows the same type rule, but the type goes into bits 5-6 (mask
        // 96) of the first word. The color goes into the low 24 bits of the word at offset 4.
        if (((type > 64) 
                    && (type <= 254))) {
            storedValue = 3;
        }
        else {
            storedValue = type;
        }
        *(int*)brush = (*(int*)brush 
                    ^ (((storedValue << 5) 
                        ^ *(int*)brush) & 96));
        if (((type > 64) 
                    && (type <= 254))) {
            cl = 254u - type;
        }
        else {
            cl = (color & 16777215);
        }
        *(int*)((nint)brush + 4) = (*(int*)((nint)brush + 4) 
                    ^ ((*(int*)((nint)brush + 4) 
                        ^ (int)cl) & 16777215));
        return brush;
    }
    
    /// <summary>
    /// The style takes the low three bits of the first pen word. SetPen(pen, 1) then runs on the
    /// changed pen, and its result is returned.
    /// </summary>
    public static unsafe CGXPen* __clrcall_old_SetStyle(CGXPen* pen, System.UInt32 style)
    {
        *(int*)pen = (*(int*)pen 
                    ^ ((*(int*)pen 
                        ^ ((int)(style))) & 7));
        return Module.__clrcall_old_SetPen(pen, 1);
    }
    
    /// <summary>
    /// The width is stored in bits 3-18 (mask 524280), so a width of 5 becomes 40 in the word.
    /// Widths above 65535 lose their high bits.
    /// </summary>
    public static unsafe CGXPen* __clrcall_old_SetWidth(CGXPen* pen, int width)
    {
        *(int*)pen = (*(int*)pen 
                    ^ (((width << 3) 
                        ^ *(int*)pen) & 524280));
        return Module.__clrcall_old_SetPen(pen, 1);
    }
    
    public static unsafe CGXPen* __clrcall_old_SetColor(CGXPen* pen, System.UInt32 color)
    {
        int storedValue;
        byte type = ((byte)((color >> 24)));
        System.UInt32 cl;
        // The pen color uses the brush's type rule. The type goes into bits 19-20 (mask 1572864)
        // and the color into the low 24 bits at offset 4, then SetPen applies the change.
        if (((type > 64) 
                    && (type <= 254))) {
            storedValue = 3;
        }
        else {
            storedValue = type;
        }
        *(int*)pen = (*(int*)pen 
                    ^ (((storedValue << 19) 
                        ^ *(int*)pen) & 1572864));
        if (((type > 64) 
                    && (type <= 254))) {
            cl = 254u - type;
        }
        else {
            cl = (color & 16777215);
        }
        *(int*)((nint)pen + 4) = (*(int*)((nint)pen + 4) 
                    ^ ((*(int*)((nint)pen + 4) 
                        ^ (int)cl) & 16777215));
        return Module.__clrcall_old_SetPen(pen, 1);
    }
    
    public static unsafe uint __clrcall_old_GetAlignment(CGXStyle* ft)
    {
        // Horizontal alignment sits in bits 14-15 of the style word at offset 28. Field values 1
        // and 2 are returned as is, while 0 and 3 both come back as 0.
        System.UInt32 nAlignment = ((System.UInt32)(((*(int*)((nint)ft + 28) 
                        >> 14) 
                        & 3)));
        switch (nAlignment) {
            case 1:
                return 1;
            case 2:
                return 2;
            default:
                return 0;
        }
    }
    
    public static unsafe CGXStyle* __clrcall_old_SetAlignment(CGXStyle* ft, System.UInt32 dwAlign)
    {
        // Code 1 sets bit 14 and clears bit 15, code 2 does the reverse, and any other code clears
        // both. After the switch, bit 0 at offset 4 is set in every case, so clearing the
        // alignment also counts as setting it.
        switch (dwAlign) {
            case 1:
                *(int*)((nint)ft + 28) = ((*(int*)((nint)ft + 28) & -32769) 
                            | 16384);
                break;
            case 2:
                *(int*)((nint)ft + 28) = ((*(int*)((nint)ft + 28) & -16385) 
                            | 32768);
                break;
            default:
                *(int*)((nint)ft + 28) = (*(int*)((nint)ft + 28) & -49153);
                break;
        }
        *(int*)((nint)ft + 4) = (*(int*)((nint)ft + 4) | 1);
        return ft;
    }
    
    /// <summary>
    /// The vertical alignment is read from the low two bits of the ushort at offset 30, which are bits
    /// 16-17 of the word that SetVerticalAlignment writes. Field value 1 maps to 4 and 2 maps to 8.
    /// </summary>
    public static unsafe uint __clrcall_old_GetVerticalAlignment(CGXStyle* ft)
    {
        System.UInt32 nAlignment = ((System.UInt32)((*(ushort*)((nint)ft + 30) 
                        & 3)));
        if ((nAlignment != 1)) {
            if ((nAlignment == 2)) {
                return 8;
            }
            return 0;
        }
        return 4;
    }
    
    /// <summary>
    /// Takes the same 4/8 codes that GetVerticalAlignment returns and stores them as field values 1 and 2;
    /// any other code clears the field.
    /// </summary>
    public static unsafe CGXStyle* __clrcall_old_SetVerticalAlignment(CGXStyle* ft, System.UInt32 dwAlign)
    {
        // Bit 1 at offset 4 is set after every branch, the clearing default included.
        switch (dwAlign) {
            case 4:
                *(int*)((nint)ft + 28) = ((*(int*)((nint)ft + 28) & -131073) 
                            | 65536);
                break;
            case 8:
                *(int*)((nint)ft + 28) = ((*(int*)((nint)ft + 28) & -65537) 
                            | 131072);
                break;
            default:
                *(int*)((nint)ft + 28) = (*(int*)((nint)ft + 28) & -196609);
                break;
        }
        *(int*)((nint)ft + 4) = (*(int*)((nint)ft + 4) | 2);
        return ft;
    }
    
    public static unsafe CGXFont* __clrcall_old_GetFont(CGXStyle* ft, CGXFont* font)
    {
        // The caller's font object is filled from the style's font index and the same font pointer
        // is returned. The style itself is not written.
        Module.__clrcall_old_SetFontIndex(font, ft->m_nFont);
        return font;
    }
    
    /// <summary>
    /// Uses the same indexed-color rule as the brush: the type goes into bits 18-19 at offset 28
    /// and the color into the low 24 bits at offset 32. Bit 5 at offset 4 marks the text color as
    /// set.
    /// </summary>
    public static unsafe CGXStyle* __clrcall_old_SetTextColor(CGXStyle* ft, uint rgbColor)
    {
        int storedValue;
        byte type = ((byte)((rgbColor >> 24)));
        System.UInt32 cl;
        if (((type > 64) 
                    && (type <= 254))) {
            storedValue = 3;
        }
        else {
            storedValue = type;
        }
        *(int*)((nint)ft + 28) = (*(int*)((nint)ft + 28) 
                        ^ (((storedValue << 18) 
                            ^ *(int*)((nint)ft + 28)) 
                            & 786432));
        if (((type > 64) 
                    && (type <= 254))) {
            // A top byte of 254 stores index 0, and 65 stores index 189.
            cl = 254u - type;
        }
        else {
            cl = (rgbColor & 16777215);
        }
        *(int*)((nint)ft + 32) = (*(int*)((nint)ft + 32) 
                    ^ ((*(int*)((nint)ft + 32) 
                        ^ (int)cl) & 16777215));
        *(int*)((nint)ft + 4) = (*(int*)((nint)ft + 4) | 32);
        return ft;
    }
    
    /// <summary>
    /// The enabled flag is bit 15: its value in the word at offset 40, and bit 15 at offset 4 marks
    /// it as set.
    /// </summary>
    public static unsafe CGXStyle* __clrcall_old_SetEnabled(CGXStyle* ft, int bValue)
    {
        *(int*)((nint)ft + 40) = (*(int*)((nint)ft + 40) 
                        ^ ((((bValue != 0 ? 1 : 0) << 15) 
                            ^ *(int*)((nint)ft + 40)) 
                            & 32768));
        *(int*)((nint)ft + 4) = (*(int*)((nint)ft + 4) | 32768);
        return ft;
    }
    
    public static unsafe CGXStyle* __clrcall_old_SetValue(CGXStyle* ft, ushort* s)
    {
        // A null string is passed as length 0. After the string is stored, bits 20-22 of the word
        // at offset 28 are cleared and bit 10 at offset 4 marks the value as set.
        Module.__clrcall_DoSetString(&ft->m_sValue, s, ((s == null)? 
                        (0) : 
                        ((int)(Module.wcslen(s)))));
        *(int*)((nint)ft + 28) = (*(int*)((nint)ft + 28) & -7340033);
        *(int*)((nint)ft + 4) = (*(int*)((nint)ft + 4) | 1024);
        return ft;
    }
    
    public static unsafe CGXStyle* __clrcall_old_SetValue(CGXStyle* ft, ATL.CStringW* s)
    {
        // The CStringW overload makes the same flag changes as the ushort* overload after
        // assigning the string.
        Module.__clrcall_old_Assign(&ft->m_sValue, (ATL.CSimpleStringW*)s);
        *(int*)((nint)ft + 28) = (*(int*)((nint)ft + 28) & -7340033);
        *(int*)((nint)ft + 4) = (*(int*)((nint)ft + 4) | 1024);
        return ft;
    }
    
    public static unsafe CGXStyle* __clrcall_old_SetChoiceList(CGXStyle* ft, ATL.CStringW* s)
    {
        // The choice list lives at offset 56, after the value string at 48, and is marked by bit 11 at
        // offset 4.
        Module.__clrcall_old_Assign(&ft->m_sChoiceList, (ATL.CSimpleStringW*)s);
        *(int*)((nint)ft + 4) = (*(int*)((nint)ft + 4) | 2048);
        return ft;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe CGXStyle* op_Assign(CGXStyle* ft, ushort* s)
    {
        // Assigning raw characters to a style goes through SetValue, so the same flag changes
        // follow.
        Module.__clrcall_old_SetValue(ft, s);
        return ft;
    }
    
    public static unsafe int __clrcall_old_GetScrollLines(CGXProperties* prop)
    {
        // The int at offset 180 picks which stored setting is returned: offset 260 when it is
        // nonzero, and 168 when it is zero.
        if (*(int*)((nint)prop + 180) != 0) {
            return *(int*)((nint)prop + 260);
        }
        else {
            return *(int*)((nint)prop + 168);
        }
    }
    
    public static unsafe int __clrcall_old_GetScrollCells(CGXProperties* prop)
    {
        // The same switch at offset 180 picks offset 268 when it is nonzero and 164 when it is
        // zero.
        if (*(int*)((nint)prop + 180) != 0) {
            return *(int*)((nint)prop + 268);
        }
        else {
            return *(int*)((nint)prop + 164);
        }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe Cyrodor.Grid._marshal.CGXBrush* op_Assign(Cyrodor.Grid._marshal.CGXBrush* marshalTarget, Cyrodor.Grid.OGBrush ov)
    {
        // The brush is reset first, so fields the chosen style doesn't write keep their reset
        // values. A style not listed below leaves only the reset.
        Module.__clrcall_old_ResetBrush(((CGXBrush*)(marshalTarget)));
        switch (ov.Style) {
            case Cyrodor.Grid.BrushStyle.gxBrushNull:
                (*((int*)(((nint)marshalTarget) + 8))) = (((*((int*)(((nint)marshalTarget) + 8))) & -3) | 1);
                // ColorTranslator.ToWin32 returns 0x00BBGGRR, whose top byte is zero. Such a color
                // therefore takes the type-0 path and is stored as its RGB value.
                Module.__clrcall_old_SetBkColor(((CGXBrush*)(marshalTarget)), ((System.UInt32)(System.Drawing.ColorTranslator.ToWin32(ov.BackColor))));
                break;
            case Cyrodor.Grid.BrushStyle.gxBrushSolid:
                (*((int*)(((nint)marshalTarget) + 8))) = ((*((int*)(((nint)marshalTarget) + 8))) & -4);
                Module.__clrcall_old_SetColor(((CGXBrush*)(marshalTarget)), ((System.UInt32)(System.Drawing.ColorTranslator.ToWin32(ov.ForeColor))));
                break;
            case Cyrodor.Grid.BrushStyle.gxBrushHatch:
                Module.__clrcall_old_SetBkColor(((CGXBrush*)(marshalTarget)), ((System.UInt32)(System.Drawing.ColorTranslator.ToWin32(ov.BackColor))));
                Module.__clrcall_old_SetColor(((CGXBrush*)(marshalTarget)), ((System.UInt32)(System.Drawing.ColorTranslator.ToWin32(ov.ForeColor))));
                // The managed hatch value is shifted by 41 before it reaches the native brush, so
                // Hatch 0 is stored as 41. Both colors are set first.
                Module.__clrcall_old_SetHatch(((CGXBrush*)(marshalTarget)), (((int)(ov.Hatch)) 
                                + 41));
                break;
        }
        return marshalTarget;
    }
    
    public static unsafe void __clrcall_old_InvalidateFont(Cyrodor.Grid._marshal.CGXFont* font)
    {
        // The native font is released through ReleaseFont, viewed as the unmarshaled CGXFont type.
        Module.__clrcall_old_ReleaseFont((CGXFont*)font);
    }
    
    public static unsafe ushort* __clrcall_DoGetBuffer(ATL.CSimpleStringW* v, int nMinBufferLength)
    {
        // The ATL string header sits 16 bytes before the character pointer held by the string.
        ATL.CStringData* pData = ((ATL.CStringData*)((nint)(*(ushort**)v) - 16));
        // The OR is negative when the buffer is shared (nRefs above 1) or too small. For example,
        // with nRefs 1, nAllocLength 10 and a minimum of 20, the terms are 0 | -10, which is below
        // zero, so DoSetLength runs before the pointer is re-read.
        if ((((1 - pData->nRefs) 
                    | (pData->nAllocLength - nMinBufferLength)) < 0)) {
            Module.__clrcall_DoSetLength(v, nMinBufferLength);
        }
        return *(ushort**)v;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe ATL.CSimpleStringW* op_Assign(ATL.CSimpleStringW* v, ATL.CSimpleStringW* strSrc)
    {
        // The target receives the character pointer of the clone, which is CloneData's header plus
        // 16. The source is read only through CloneData.
        ATL.CStringData* pSrcData = ((ATL.CStringData*)((nint)(*(ushort**)strSrc) - 16));
        *(ushort**)v = ((ushort*)(((nint)Module.__clrcall_CloneData(pSrcData)) 
                        + 16));
        return v;
    }
    
    public static unsafe ushort* __clrcall_DoPrepareWrite(ATL.CSimpleStringW* v, int nLength)
    {
        ATL.CStringData* pData = ((ATL.CStringData*)((nint)(*(ushort**)v) - 16));
        // This is the same shared-or-too-small test as DoGetBuffer, using the requested length.
        if ((((1 - pData->nRefs) 
                    | (pData->nAllocLength - nLength)) < 0)) {
            Module.__clrcall_DoSetLength(v, nLength);
        }
        return *(ushort**)v;
    }
    
    public static unsafe sbyte* __clrcall__current_buffer(std.basic_string* str)
    {
        sbyte* p_buffer;
        int BUF_SIZE = 16;
        // The int at offset 24 is the capacity. A capacity of 16 or more means offset 4 holds a
        // heap pointer, and a smaller one means the characters are stored inline at offset 4. For
        // example, a capacity of 15 returns the inline address.
        if ((BUF_SIZE <= *(int*)((nint)str + 24))) {
            p_buffer = *(sbyte**)((nint)str + 4);
        }
        else {
            p_buffer = ((sbyte*)((nint)str + 4));
        }
        return p_buffer;
    }
    
    public static unsafe void __clrcall_DoSetString(ATL.CSimpleStringW* v, ushort* pszSrc)
    {
        int nNewLength;
        // A null source is treated as an empty string, and its length of 0 is passed to the
        // three-argument overload.
        if ((pszSrc == null)) {
            nNewLength = 0;
        }
        else {
            nNewLength = ((int)(Module.wcslen(pszSrc)));
        }
        Module.__clrcall_DoSetString(v, pszSrc, nNewLength);
    }
    
    public static unsafe void __clrcall_DoSetLength(ATL.CSimpleStringW* v, int nLength)
    {
        ATL.CStringData* pData = ((ATL.CStringData*)((nint)(*(ushort**)v) - 16));
        // never shrink below the current length
        int nDataLength = pData->nDataLength;
        if ((nDataLength > nLength)) {
            nLength = nDataLength;
        }
        // a shared buffer is copied, an own buffer grows when too small
        if ((pData->nRefs > 1)) {
            Module.__clrcall_Fork(v, nLength);
        }
        else {
            int nAllocLength = pData->nAllocLength;
            // Growth happens only when the buffer is too small. For example, 600 allocated and 700
            // needed doubles to 1200, while 2000 allocated and 5000 needed gives 3024, which is
            // then raised to 5000.
            if ((nAllocLength < nLength)) {
                int nNewAllocLength = nAllocLength;
                // grow by 1024 past 1024 characters, otherwise double
                if ((nNewAllocLength > 1024)) {
                    nNewAllocLength = (nNewAllocLength 
                                + 1024);
                }
                else {
                    nNewAllocLength = (nNewAllocLength << 1);
                }
                if ((nNewAllocLength < nLength)) {
                    nNewAllocLength = nLength;
                }
                Module.__clrcall_Reallocate(v, nNewAllocLength);
            }
        }
    }
    
    public static void __clrcall_NewHandler()
    {
        // The code passed here is the one Throw maps to the memory exception, so an allocation
        // failure reaching this handler ends in that exception.
        Module.__clrcall_old_Throw(-2147024882);
    }
    
    public static System.Drawing.Bitmap __clrcall_BitmapHatchedBrush(System.Drawing.Drawing2D.HatchStyle hatch)
    {
        // The caller owns the returned 8 by 8 bitmap. It stays blank when the hatch style is out
        // of range.
        System.Drawing.Bitmap bm = new System.Drawing.Bitmap(8, 8);
        Module.__clrcall_BitmapHatchedBrush(bm, hatch);
        return bm;
    }
    
    public static void __clrcall_BitmapHatchedBrush(System.Drawing.Bitmap bm, System.Drawing.Drawing2D.HatchStyle hatch)
    {
        // Only hatch styles from Horizontal through SolidDiamond are drawn, and any other value
        // leaves the bitmap untouched.
        if ((((int)(System.Drawing.Drawing2D.HatchStyle.Horizontal) <= (int)hatch) 
                    && ((int)hatch <= (int)System.Drawing.Drawing2D.HatchStyle.SolidDiamond))) {
            System.Drawing.Color backcolor = System.Drawing.Color.White;
            System.Drawing.Color forecolor = System.Drawing.Color.Black;
            // The pattern is black on white and fills the whole bitmap.
            System.Drawing.Brush brush = new System.Drawing.Drawing2D.HatchBrush(hatch, forecolor, backcolor);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm);
            g.FillRectangle(brush, 0, 0, bm.Width, bm.Height);
            // The Graphics and brush are disposed here, while the bitmap stays with the caller.
            g.Dispose();
            brush.Dispose();
        }
    }
    
    public static unsafe void __clrcall_IndexInit(Cyrodor.Grid.CGXGdipDrawingAndFormatting* idx)
    {
        *(int*)((nint)idx + 4) = Module._gxnPatternCount;
        *(int*)((nint)idx + 8) = 54;
        // Each instance reserves 54 pattern slots from a shared counter. With the counter at 0,
        // the first instance gets base 0 and the counter moves to 54, so the next instance gets
        // base 54.
        Module._gxnPatternCount = (*(int*)((nint)idx + 4) 
                    + 54);
        int* pPatternTable = (int*)((nint)idx + 12);
        // The table at offset 12 is zeroed for as many entries as the count at offset 8, and the
        // pens are built after that.
        for (int n = 0; n < *(int*)((nint)idx + 8); n++) {
            pPatternTable[n] = 0;
        }
        Module.__clrcall_ConstructPens(idx);
    }
    
    public static unsafe int __clrcall_old_CreateBitmap(CBitmap* bm, int nWidth, int nHeight, System.UInt32 nPlanes, System.UInt32 nBitcount, void* lpBits)
    {
        // The new GDI bitmap handle is attached to the CBitmap, and AttachHandle's result is
        // returned.
        return Module.__clrcall_AttachHandle(((CGdiObject*)(bm)), Module.CreateBitmap(nWidth, nHeight, nPlanes, nBitcount, lpBits));
    }
    
    public static unsafe void __clrcall_ClearNodes(Cyrodor.Grid.CGXNodeBuffer* recs)
    {
        // The word at offset 4 is compared with the word at offset 0. Only when they differ are
        // nodes freed from the offset-4 value, after which offset 4 is reset to equal offset 0.
        System.UInt32 oldptr = ((System.UInt32)(*(int*)((nint)recs + 4)));
        if ((((int)oldptr) != *(int*)recs)) {
            Module.__clrcall_old_FreeNodes(oldptr);
            *(int*)((nint)recs + 4) = *(int*)recs;
        }
    }
    
    public static unsafe void __clrcall_InitModuleState(_AFX_WIN_STATE* pWinState)
    {
    }
    
    public static unsafe void __clrcall_old_Enable(CWnd* wnd)
    {
        // The int at offset 28 of the window is passed to EnableWindow as the window handle.
        Module.EnableWindow(*(int*)((nint)wnd + 28), 1/* TRUE*/);
    }
    
    public static unsafe void __clrcall_old_Disable(CWnd* wnd)
    {
        // This uses the same handle at offset 28 as Enable and disables the window.
        Module.EnableWindow(*(int*)((nint)wnd + 28), 0/* FALSE*/);
    }
    
    public static unsafe void __clrcall_old_DoDataExchange(CWnd* wnd, CDataExchange* pDX)
    {
    }
    
    public static unsafe CGXRange* __clrcall_old_SetCells(CGXRange* range, System.UInt32 nRow, System.UInt32 nCol)
    {
        // A single cell is expressed as a range whose start and end are both (nRow, nCol).
        return Module.__clrcall_old_SetCells(range, nRow, nCol, nRow, nCol);
    }
    
    public static unsafe int __clrcall_LoadString(ATL.CStringW* v, uint nID)
    {
        // When no module holds the string, 0 is returned and v is not touched.
        HINSTANCE__* hInst = Module.AfxFindStringResourceHandle(nID);
        if ((hInst == null)) {
            return 0;
        }
        else {
            return Module.__clrcall_LoadString(v, hInst, nID);
        }
    }
    
    public static unsafe ATL.ATLSTRINGRESOURCEIMAGE* __clrcall_old_LoadStringResourceInstance(HINSTANCE__* hInstance, System.UInt32 id)
    {
        //FindResource(hInstance, id, RT_STRING)
        HRSRC__* hResource = Module.FindResourceW(hInstance, ((ushort)(((id >> 4) 
                                    + 1u))), 6);
        // The resource name is id divided by 16 plus 1, because string ids are grouped sixteen to
        // a block, so id 35 looks up block 3. A missing block yields null.
        if ((hResource == null)) {
            return null;
        }
        return Module.__clrcall_old_AtlGetStringResourceImage(hInstance, hResource, id);
    }
    
    public static unsafe void __clrcall_old_WaitCursor(CGXWaitCursor* wait)
    {
        // Only the int at offset 4 of the module state is passed on, and the wait object itself is
        // not read.
        Module.__clrcall_old_DisplayWaitCursor(*(int*)((nint)Module.AfxGetModuleState() + 4));
    }
    
    public static unsafe CGXStyle* __clrcall_old_SetInterior(CGXStyle* ft, uint rgbColor)
    {
        // The interior brush is made solid by clearing bits 0-1 at offset 8, its color is set, and
        // bit 4 at offset 4 marks the interior as set.
        CGXBrush* interiorBrush = &ft->m_brInterior;
        (*((int*)(((nint)interiorBrush) 
                    + 8))) = ((*((int*)(((nint)interiorBrush) 
                        + 8))) & -4);
        Module.__clrcall_old_SetColor(interiorBrush, rgbColor);
        *(int*)((nint)ft + 4) = (*(int*)((nint)ft + 4) | 16);
        return ft;
    }
    
    public static unsafe System.UInt32* __clrcall_old_ElementAt(CDWordArray* array, int nIndex)
    {
        // Out-of-range indexes throw.
        if ((((0 <= nIndex) 
                    && (nIndex < array->m_nSize)))) {
            // An index from 0 to m_nSize - 1 yields a pointer into m_pData.
            return (array->m_pData 
                    + nIndex);
        }
        Module.AfxThrowInvalidArgException();
        return null;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe Cyrodor.Grid._marshal.CGXRange* op_Assign(Cyrodor.Grid._marshal.CGXRange* marshalTarget, Cyrodor.Grid.Range ov)
    {
        // The range is reset first. The four listed range types map to 0 through 3, and any other
        // type keeps whatever the reset wrote at offset 0.
        Module.__clrcall_old_ResetRange(((CGXRange*)(marshalTarget)));
        switch (ov.RangeType) {
            case Cyrodor.Grid.RangeType.BlockRange:
                (*((int*)(((nint)marshalTarget)))) = 0;
                break;
            case Cyrodor.Grid.RangeType.RowRange:
                (*((int*)(((nint)marshalTarget)))) = 1;
                break;
            case Cyrodor.Grid.RangeType.ColRange:
                (*((int*)(((nint)marshalTarget)))) = 2;
                break;
            case Cyrodor.Grid.RangeType.TableRange:
                (*((int*)(((nint)marshalTarget)))) = 3;
                break;
        }
        (*((int*)(((nint)marshalTarget) + 4))) = ov.Top;
        (*((int*)(((nint)marshalTarget) + 8))) = ov.Left;
        (*((int*)(((nint)marshalTarget) + 12))) = ov.Bottom;
        (*((int*)(((nint)marshalTarget) + 16))) = ov.Right;
        (*((int*)(((nint)marshalTarget) + 20))) = ((ov.IsValid)? 
                    (1) : 
                    (0));
        // The layout is type at offset 0, then top, left, bottom and right at offsets 4-16, and a
        // 1-or-0 validity flag at 20.
        return marshalTarget;
    }
    
    public static unsafe void __clrcall_Cleanup(std.ContainerA* container)
    {
        // Each Cleanup overload reinterprets its container as the matching value type and forwards
        // it to CleanupVal.
        Module.__clrcall_CleanupVal((std.ContainerValA*)container);
    }
    
    public static unsafe void __clrcall_Cleanup(std.ContainerB* container)
    {
        Module.__clrcall_CleanupVal((std.ContainerValB*)container);
    }
    
    public static unsafe void __clrcall_Cleanup(std.ContainerC* container)
    {
        Module.__clrcall_CleanupVal((std.ContainerValC*)container);
    }
    
    public static unsafe void __clrcall_Cleanup(CGXDLLCoreImpl* core)
    {
        // The core implementation is cleaned up through its CGXDLLCoreObj base.
        Module.__clrcall_CleanupBase((CGXDLLCoreObj*)core);
    }
    
    public static unsafe int __clrcall_old_WindowProc(Cyrodor.Grid.MFCGridControl* ctrl, uint message, uint wParam, nint lParam)
    {
        // The control is passed to CallWindowProc as a CGXGridWnd with the message arguments
        // unchanged, and its result is returned.
        return Module.__clrcall_CallWindowProc((CGXGridWnd*)ctrl, message, wParam, lParam);
    }
    
    public static unsafe void __clrcall_InvokeOnGridDraw(Cyrodor.Grid.MFCGridControl* ctrl, CDC* pDC)
    {
        nint v;
        // The int at offset 1872 holds a GCHandle. It is converted back to find the managed
        // GridControl that handles the event.
        v = new System.IntPtr(*(int*)((nint)ctrl + 1872));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(v));
        Cyrodor.Grid.GridControl impl = handle.Target as Cyrodor.Grid.GridControl;
        nint dc = new System.IntPtr(pDC);
        // The native device context travels as an IntPtr inside CDCPointer, and OnGridDraw unwraps
        // it again.
        impl.InvokeOnGridDraw(new Cyrodor.Grid.GridDrawEventArgs(new Cyrodor.Grid.CDCPointer(dc)));
    }
    
    public static unsafe void __clrcall_old_OnGridDraw(Cyrodor.Grid.MFCGridControl* mfcCtrl, Cyrodor.Grid.GridDrawEventArgs e)
    {
        System.IntPtr dc = e.CDC.CDC;
        CDC* pDC = (CDC*)dc.ToPointer();
        {
            CGXGridCore* pCore = &mfcCtrl->CGXGridCore;
            // The int at offset 1828 of the core decides the path: zero draws through
            // CallDrawGridObj, and nonzero goes through DoDoubleBuffer.
            if ((*(int*)((nint)pCore + 1828) == 0/* FALSE*/)) {
                Module.__clrcall_CallDrawGridObj(pCore, pDC);
            }
            else {
                Module.__clrcall_old_DoDoubleBuffer(((CGXDLLCoreObj*)(pCore)), pDC);
            }
        }
    }
    
    public static unsafe int __clrcall_old_InvokeOnProcessKeys(Cyrodor.Grid.MFCGridControl* ctrl, CWnd* pSender, System.UInt32 nMessage, System.UInt32 nChar, System.UInt32 nRepCnt, System.UInt32 flags)
    {
        nint h;
        h = new System.IntPtr(*(int*)((nint)ctrl + 1872));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(h));
        Cyrodor.Grid.GridControl impl = handle.Target as Cyrodor.Grid.GridControl;
        nint v = new System.IntPtr(((void*)(pSender)));
        // The managed result is converted to 1 or 0 for the native caller.
        return ((impl.InvokeOnProcessKeys(new Cyrodor.Grid.ProcessKeysEventArgs(new Cyrodor.Grid.CWndPointer(v), ((int)(nMessage)), ((int)(nChar)), ((int)(nRepCnt)), ((int)(flags)))))? 
                    (1) : 
                    (0));
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool __clrcall_old_OnProcessKeys(Cyrodor.Grid.MFCGridControl* ctrl, Cyrodor.Grid.ProcessKeysEventArgs e)
    {
        System.IntPtr pSender = e.CWnd.CWnd;
        // The sender pointer and key fields are unpacked from the event args and passed to the
        // native key handler.
        return Cyrodor.Grid._cast._bool(Module.__clrcall_CallOnProcessKeys(&ctrl->CGXGridCore, ((CWnd*)(pSender.ToPointer())), ((System.UInt32)(e.Message)), ((System.UInt32)(e.Char)), ((System.UInt32)(e.RepCount)), ((System.UInt32)(e.Flags))));
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool __clrcall_old_OnLButtonDblClkRowCol(Cyrodor.Grid.MFCGridControl* ctrl, int nRow)
    {
        {
            // The row passed in is mapped back through GXGetOldRow, using the grid's hierarchy map,
            // before it reaches the core.
            System.UInt32 _nOldRow = Module.GXGetOldRow((nint)ctrl->m_HierGrid, ((System.UInt32)(nRow)));
            CGXGridCore* pCore = &ctrl->CGXGridCore;
            // This uses the same offset-1828 switch as OnGridDraw to pick between the two native
            // double-click handlers.
            if ((*(int*)((nint)pCore + 1828) == 0/* FALSE*/)) {
                return Cyrodor.Grid._cast._bool(Module.__clrcall_CallOnLButtonDblClkRowCol(pCore, _nOldRow));
            }
            else {
                return Cyrodor.Grid._cast._bool(Module.__clrcall_old_CallOnLButtonDblClkRowCol(((CGXDLLCoreImpl*)(pCore)), _nOldRow));
            }
        }
    }
    
    public static unsafe int __clrcall_old_GetFontHeight(Cyrodor.Grid.MFCGridControl* ctrl)
    {
        nint v;
        v = new System.IntPtr(*(int*)((nint)ctrl + 1872));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(v));
        Cyrodor.Grid.GridControl impl = handle.Target as Cyrodor.Grid.GridControl;
        // The font height comes from the managed control, while BaseGetFontHeight asks the native
        // core directly.
        return impl.GetFontHeight();
    }
    
    public static unsafe int __clrcall_old_BaseGetFontHeight(Cyrodor.Grid.MFCGridControl* ctrl)
    {
        // The native core's own height is returned without going through the managed control.
        return Module.__clrcall_CallGetFontHeight(&ctrl->CGXGridCore);
    }
    
    public static unsafe int __clrcall_old_GetFontWidth(Cyrodor.Grid.MFCGridControl* ctrl)
    {
        nint v;
        v = new System.IntPtr(*(int*)((nint)ctrl + 1872));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(v));
        Cyrodor.Grid.GridControl impl = handle.Target as Cyrodor.Grid.GridControl;
        // The font width comes from the managed control, while BaseGetFontWidth asks the native
        // core directly.
        return impl.GetFontWidth();
    }
    
    public static unsafe int __clrcall_old_BaseGetFontWidth(Cyrodor.Grid.MFCGridControl* ctrl)
    {
        // The native core's own width is returned without going through the managed control.
        return Module.__clrcall_CallGetFontWidth(&ctrl->CGXGridCore);
    }
    
    // Move cell
    public static unsafe int __clrcall_old_MoveCurrentCell(Cyrodor.Grid.MFCGridControl* ctrl, int direction, System.UInt32 nCell, int bCanSelectRange)
    {
        nint v;
        v = new System.IntPtr(*(int*)((nint)ctrl + 1872));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(v));
        Cyrodor.Grid.GridControl impl = handle.Target as Cyrodor.Grid.GridControl;
        // The native direction int is cast to DirectionType, nCell to int, and the flag to bool.
        // The managed result is then turned back into 1 or 0.
        return impl.MoveCurrentCell(((Cyrodor.Grid.DirectionType)(direction)), ((int)(nCell)), Cyrodor.Grid._cast._bool(bCanSelectRange))? 
                    (1) : 
                    (0);
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool __clrcall_old_MoveCurrentCell(Cyrodor.Grid.MFCGridControl* ctrl, Cyrodor.Grid.DirectionType direction, int nCell, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bCanSelectRange)
    {
        // The managed bool is turned back into the 1 or 0 the native core expects.
        int canSelectRange = (bCanSelectRange? 1 : 0);
        {
            CGXGridCore* pCore = &ctrl->CGXGridCore;
            int ret;
            // The offset-1828 flag picks which native move routine runs, and its int result is
            // returned as a bool.
            if ((*(int*)((nint)pCore + 1828) == 0/* FALSE*/)) {
                ret = Module.__clrcall_CallMoveCurrentCell(pCore, ((int)(direction)), ((System.UInt32)(nCell)), canSelectRange);
            }
            else {
                ret = Module.__clrcall_old_CallMoveCurrentCell(((CGXDLLCoreObj*)(pCore)), ((int)(direction)), ((System.UInt32)(nCell)), canSelectRange);
            }
            return Cyrodor.Grid._cast._bool(ret);
        }
    }
    
    // Transfer cell
    public static unsafe int __clrcall_old_TransferCurrentCell(Cyrodor.Grid.MFCGridControl* ctrl, int bSaveAndValidate, System.UInt32 redrawFlags, int bCreateHint)
    {
        nint v;
        v = new System.IntPtr(*(int*)((nint)ctrl + 1872));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(v));
        Cyrodor.Grid.GridControl impl = handle.Target as Cyrodor.Grid.GridControl;
        // The native arguments become managed bool and RedrawFlags values before the managed
        // control handles the transfer.
        return impl.TransferCurrentCell(Cyrodor.Grid._cast._bool(bSaveAndValidate), ((Cyrodor.Grid.RedrawFlags)(redrawFlags)), Cyrodor.Grid._cast._bool(bCreateHint))? 
                    (1) : 
                    (0);
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool __clrcall_old_TransferCurrentCell(Cyrodor.Grid.MFCGridControl* ctrl, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bSaveAndValidate, Cyrodor.Grid.RedrawFlags redrawFlags, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bCreateHint)
    {
        // The managed arguments are converted back to native ints and passed to the core's
        // transfer routine.
        return Cyrodor.Grid._cast._bool(Module.__clrcall_CallTransferCurrentCell(&ctrl->CGXGridCore, (bSaveAndValidate? 1 : 0), ((System.UInt32)redrawFlags), (bCreateHint? 1 : 0)));
    }
    
    public static unsafe int __clrcall_old_SetFrozenRows(Cyrodor.Grid.MFCGridControl* ctrl, System.UInt32 nFrozenRows, System.UInt32 nHeaderRows, System.UInt32 flags, int ctCmd)
    {
        // When FrozenInRange holds, both counts become 2n + 2 before reaching the core, so 3
        // frozen rows are passed as 8.
        if (Module.__clrcall_old_FrozenInRange((nint)ctrl->m_HierGrid)) {
            nFrozenRows = ((nFrozenRows * 2u) 
                        + 2u);
            nHeaderRows = ((nHeaderRows * 2u) 
                        + 2u);
        }
        return Module.__clrcall_CallSetFrozenRows(&ctrl->CGXGridCore, nFrozenRows, nHeaderRows, flags, ctCmd);
    }
    
    public static unsafe uint __clrcall_old_GetFrozenRows(Cyrodor.Grid.MFCGridControl* ctrl)
    {
        System.UInt32 rf = Module.__clrcall_CallGetFrozenRows(&ctrl->CGXGridCore);
        // This reverses SetFrozenRows' mapping, so 8 returns 3. A count of 0 or 1 is returned
        // unchanged, and 2 gives 0.
        if ((Module.__clrcall_old_FrozenInRange((nint)ctrl->m_HierGrid) 
                    && (1u < rf))) {
            rf = ((rf - 2u) 
                        >> 1);
        }
        return rf;
    }
}
