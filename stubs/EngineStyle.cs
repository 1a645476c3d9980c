// Stand-in for the native grid engine, its styles: CGXStyle, CGXBrush and the style functions of
// Module. A style is a block of unmanaged memory whose include-flag word says which attributes it
// carries (bit n for attribute n, as Style's Include properties read them). It is not the engine's
// style class.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

/// <summary>
/// A cell style: +4 include flags (bit n: attribute n is set), +8 maximum length, +12 interior brush,
/// +24 control id, +28 alignment, text-colour type and value type bits, +32 text colour, +36 format
/// and places, +40 the values of the bool attributes (bit n for attribute n), +44 font index,
/// +48 value, +56 choice list, +64 merge type, +68 3D frame, +72 item data, +80 the GCHandle of the
/// user attributes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
internal unsafe partial struct CGXStyle
{
	[FieldOffset(4)] public uint m_nInclude;
	[FieldOffset(8)] public int m_nMaxLength;
	[FieldOffset(12)] public CGXBrush m_brInterior;
	[FieldOffset(24)] public ushort m_nControl;
	[FieldOffset(28)] public uint m_nBits;
	[FieldOffset(32)] public uint m_clrText;
	[FieldOffset(36)] public uint m_nFormat;
	[FieldOffset(40)] public uint m_nBools;
	[FieldOffset(44)] public int m_nFont;
	[FieldOffset(48)] public ATL.CSimpleStringW m_sValue;
	[FieldOffset(56)] public ATL.CSimpleStringW m_sChoiceList;
	[FieldOffset(64)] public int m_nMergeCell;
	[FieldOffset(68)] public int m_nDraw3dFrame;
	[FieldOffset(72)] public void* m_pItemData;
	[FieldOffset(80)] public int m_hUserAttributes;

	public const int Value = 10, ChoiceList = 11;

	/// <summary>A new style that carries no attribute.</summary>
	public static CGXStyle* Create()
	{
		CGXStyle* p = Engine.Alloc<CGXStyle>();
		ATL.CSimpleStringW.Init(&p->m_sValue);
		ATL.CSimpleStringW.Init(&p->m_sChoiceList);
		return p;
	}

	public static CGXStyle* Clone(CGXStyle* src)
	{
		CGXStyle* p = Create();
		ChangeStyle(p, src, CellModifyType.Copy);
		return p;
	}

	public static void Destroy(CGXStyle* p)
	{
		ATL.CSimpleStringW.Destroy(&p->m_sValue);
		ATL.CSimpleStringW.Destroy(&p->m_sChoiceList);
		if (p->m_hUserAttributes != 0)
			GCHandle.FromIntPtr((IntPtr)p->m_hUserAttributes).Free();
		Engine.Free(p);
	}

	public bool Includes(int nAttribute)
	{
		return (m_nInclude >> nAttribute & 1) != 0;
	}

	public static string GetValue(CGXStyle* p)
	{
		return ATL.CSimpleStringW.ToString(&p->m_sValue);
	}

	/// <summary>The user attributes (ids from 51000) of a style, as text, made on first use.</summary>
	public static Dictionary<ushort, string> UserAttributes(CGXStyle* p)
	{
		if (p->m_hUserAttributes == 0)
			p->m_hUserAttributes = Mfc.Handle(new Dictionary<ushort, string>());
		return (Dictionary<ushort, string>)Mfc.Object(p->m_hUserAttributes);
	}

	public static string GetUserAttribute(CGXStyle* p, ushort id)
	{
		string value;
		return p->m_hUserAttributes != 0 && UserAttributes(p).TryGetValue(id, out value) ? value : null;
	}

	public static void SetUserAttribute(CGXStyle* p, ushort id, string value)
	{
		UserAttributes(p)[id] = value;
	}

	/// <summary>
	/// Combines src into dst: Override takes every attribute src carries, ApplyNew only those dst
	/// lacks, Copy makes dst equal to src, Exclude removes from dst the attributes src carries and
	/// Remove removes them all.
	/// </summary>
	public static void ChangeStyle(CGXStyle* dst, CGXStyle* src, CellModifyType mt)
	{
		if (mt == CellModifyType.Copy || mt == CellModifyType.Remove)
		{
			for (int n = 0; n < 32; n++)
				Exclude(dst, n);
			if (dst->m_hUserAttributes != 0)
				UserAttributes(dst).Clear();
			if (mt == CellModifyType.Remove)
				return;
		}
		for (int n = 0; n < 32; n++)
		{
			if (!src->Includes(n))
				continue;
			if (mt == CellModifyType.Exclude)
				Exclude(dst, n);
			else if (mt != CellModifyType.ApplyNew || !dst->Includes(n))
				CopyAttribute(dst, src, n);
		}
		if (src->m_hUserAttributes != 0)
		{
			Dictionary<ushort, string> to = UserAttributes(dst);
			foreach (KeyValuePair<ushort, string> ua in UserAttributes(src))
			{
				if (mt == CellModifyType.Exclude)
					to.Remove(ua.Key);
				else if (mt != CellModifyType.ApplyNew || !to.ContainsKey(ua.Key))
					to[ua.Key] = ua.Value;
			}
		}
	}

	private static void Exclude(CGXStyle* p, int n)
	{
		p->m_nInclude &= ~(1u << n);
		if (n == Value)
			Module.__clrcall_old_Empty(&p->m_sValue);
		else if (n == ChoiceList)
			Module.__clrcall_old_Empty(&p->m_sChoiceList);
	}

	private static void CopyAttribute(CGXStyle* dst, CGXStyle* src, int n)
	{
		switch (n)
		{
			case 0: dst->m_nBits = Merge(dst->m_nBits, src->m_nBits, 0xC000u); break;
			case 1: dst->m_nBits = Merge(dst->m_nBits, src->m_nBits, 0x30000u); break;
			case 3: dst->m_nControl = src->m_nControl; break;
			case 4: dst->m_brInterior = src->m_brInterior; break;
			case 5: dst->m_nBits = Merge(dst->m_nBits, src->m_nBits, 0xC0000u); dst->m_clrText = src->m_clrText; break;
			case 9: dst->m_nFont = src->m_nFont; break;
			case Value:
				Module.__clrcall_old_Assign(&dst->m_sValue, &src->m_sValue);
				dst->m_nBits = Merge(dst->m_nBits, src->m_nBits, 0x700000u);
				break;
			case ChoiceList: Module.__clrcall_old_Assign(&dst->m_sChoiceList, &src->m_sChoiceList); break;
			case 13: dst->m_nMaxLength = src->m_nMaxLength; break;
			case 17: dst->m_nDraw3dFrame = src->m_nDraw3dFrame; break;
			case 20: dst->m_pItemData = src->m_pItemData; break;
			case 23: dst->m_nMergeCell = src->m_nMergeCell; break;
			case 24: dst->m_nFormat = Merge(dst->m_nFormat, src->m_nFormat, 0x1Fu); break;
			case 25: dst->m_nFormat = Merge(dst->m_nFormat, src->m_nFormat, 0x1E0u); break;
			default: dst->m_nBools = Merge(dst->m_nBools, src->m_nBools, 1u << n); break;
		}
		dst->m_nInclude |= 1u << n;
	}

	private static uint Merge(uint dst, uint src, uint mask)
	{
		return dst & ~mask | src & mask;
	}
}

/// <summary>
/// A brush: +0 colour type (bits 3-4) and fore colour (bits 7-30), +4 back colour (bits 0-23) with
/// the hatch in the top byte, +8 the style (bits 0-1: 0 solid, 1 none, 2 and 3 hatch).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
internal unsafe partial struct CGXBrush
{
	[FieldOffset(0)] public uint m_nColor;
	[FieldOffset(4)] public uint m_nBkColor;
	[FieldOffset(8)] public uint m_nStyle;

	/// <summary>The RGB of a colour stored with a type: type 3 is an index into the system colours.</summary>
	public static uint ToRGB(uint type, uint value)
	{
		if (type == 3)
			return (uint)ColorTranslator.ToWin32(ColorTranslator.FromOle(unchecked((int)0x80000000u | (int)value)));
		return value & 0xFFFFFF;
	}
}

/// <summary>
/// A font: +8 flags (bit 0 cached, bits 1-3 italic, underline and strike-out set, bits 4-7 weight
/// in hundreds with 15 for unset, bits 8-17 size in tenths of a point with 0 for unset, bits 18-20
/// italic, underline and strike-out, bits 21-29 orientation in degrees with 511 for unset), +12 the
/// face name's index in the face table (1023 for none). Styles hold fonts as an index into the font
/// table (index 0: no font).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe partial struct CGXFont
{
	[FieldOffset(8)] public uint m_nFlags;
	[FieldOffset(12)] public uint m_nFace;

	private static readonly List<long> table = new List<long> { 0 };
	private static readonly List<IntPtr> faces = new List<IntPtr>();
	private static readonly Dictionary<long, Font> cache = new Dictionary<long, Font>();

	/// <summary>A font with no attribute set.</summary>
	public static void Init(CGXFont* font)
	{
		font->m_nFlags = 15u << 4 | 511u << 21;
		font->m_nFace = 1023;
	}

	/// <summary>The index of a font in the font table, added when new.</summary>
	public static int Index(CGXFont* font)
	{
		long key = (long)font->m_nFace << 32 | (font->m_nFlags & ~1u);
		int n = table.IndexOf(key);
		if (n < 0)
		{
			table.Add(key);
			n = table.Count - 1;
		}
		return n;
	}

	public static void FromIndex(CGXFont* font, int index)
	{
		Init(font);
		if (index <= 0 || index >= table.Count)
			return;
		font->m_nFlags = (uint)table[index];
		font->m_nFace = (uint)(table[index] >> 32);
	}

	public static uint AddFaceName(string name)
	{
		for (int n = 0; n < faces.Count; n++)
			if (new string((char*)faces[n]) == name)
				return (uint)n;
		faces.Add(Marshal.StringToHGlobalUni(name));
		return (uint)(faces.Count - 1);
	}

	public static ushort* FaceName(uint index)
	{
		return (ushort*)faces[(int)index];
	}

	/// <summary>The GDI+ font a style's font index stands for, with base supplying what the font leaves unset.</summary>
	public static Font GdiFont(int index, Font baseFont)
	{
		CGXFont f;
		FromIndex(&f, index);
		long key = (long)index << 32 | (uint)baseFont.GetHashCode();
		Font font;
		if (cache.TryGetValue(key, out font))
			return font;
		uint flags = f.m_nFlags;
		FontStyle style = baseFont.Style;
		if ((flags >> 4 & 15) != 15)
			style = (flags >> 4 & 15) >= 7 ? style | FontStyle.Bold : style & ~FontStyle.Bold;
		if ((flags & 2) != 0)
			style = (flags >> 18 & 1) != 0 ? style | FontStyle.Italic : style & ~FontStyle.Italic;
		if ((flags & 4) != 0)
			style = (flags >> 19 & 1) != 0 ? style | FontStyle.Underline : style & ~FontStyle.Underline;
		if ((flags & 8) != 0)
			style = (flags >> 20 & 1) != 0 ? style | FontStyle.Strikeout : style & ~FontStyle.Strikeout;
		float size = (flags >> 8 & 1023) != 0 ? (flags >> 8 & 1023) / 10f : baseFont.SizeInPoints;
		string face = f.m_nFace != 1023 ? new string((char*)FaceName(f.m_nFace)) : baseFont.FontFamily.Name;
		font = new Font(face, size, style);
		cache[key] = font;
		return font;
	}

	/// <summary>Drops the cached GDI+ fonts.</summary>
	public static void Uncache()
	{
		cache.Clear();
	}
}

internal partial class Module
{
    public static unsafe void SetUserAttribute(CGXStyle* style, ushort id, int value)
    {
        CGXStyle.SetUserAttribute(style, id, value.ToString());
    }

    /// <summary>Adds (b != 0) or removes the user attribute id.</summary>
    public static unsafe void SetIncludeUserAttribute(CGXStyle* style, ushort id, int b)
    {
        if (b == 0)
            CGXStyle.UserAttributes(style).Remove(id);
        else if (CGXStyle.GetUserAttribute(style, id) == null)
            CGXStyle.SetUserAttribute(style, id, string.Empty);
    }

    public static unsafe int GetIncludeUserAttribute(CGXStyle* style, ushort id)
    {
        return CGXStyle.GetUserAttribute(style, id) != null ? 1 : 0;
    }

    /// <summary>Marks a pen as set (b) or not: bit 21 of its first word, after the colour type.</summary>
    public static unsafe CGXPen* __clrcall_old_SetPen(CGXPen* pen, int b)
    {
        *(int*)pen = *(int*)pen & ~(1 << 21) | (b != 0 ? 1 << 21 : 0);
        return pen;
    }

    public static unsafe void __clrcall_old_ResetBrush(CGXBrush* brush)
    {
        *brush = default(CGXBrush);
    }

    public static unsafe void __clrcall_old_SetHatch(CGXBrush* brush, int hatch)
    {
        brush->m_nStyle = brush->m_nStyle & ~3u | (uint)BrushStyle.gxBrushHatch;
        ((byte*)brush)[7] = (byte)(hatch & 127);
    }

    public static unsafe void __clrcall_old_SetFontIndex(CGXFont* font, int index)
    {
        CGXFont.FromIndex(font, index);
    }

    public static unsafe void __clrcall_old_DeleteAtFont(CGXFont* font, long key)
    {
        CGXFont.Uncache();
        font->m_nFlags &= ~1u;
    }

    public static unsafe void __clrcall_old_ReleaseFont(CGXFont* font)
    {
        if ((font->m_nFlags & 1) != 0)
            Module.__clrcall_old_DeleteAtFont(font, *(long*)&font->m_nFlags >> 1);
    }

    public static unsafe uint __clrcall_old_ConvWeightWin2Log(int nWeight)
    {
        return (uint)Math.Max(0, Math.Min(9, (nWeight + 50) / 100));
    }

    public static unsafe int __clrcall_old_ConvWeightLog2Win(uint logWeight)
    {
        return (int)logWeight * 100;
    }

    public static unsafe int ConvWeightLog2Win(uint logWeight)
    {
        return Module.__clrcall_old_ConvWeightLog2Win(logWeight);
    }

    public static unsafe uint __clrcall_old_ConvHeightWin2Log(double size)
    {
        return (uint)Math.Max(0, Math.Min(1023, Math.Round(size * 10)));
    }

    public static unsafe double ConvHeightLog2Win(uint logHeight)
    {
        return logHeight / 10.0;
    }

    /// <summary>Orientation in tenths of a degree, as Win32 gives it, to whole degrees (0 to 359).</summary>
    public static unsafe uint __clrcall_old_ConvOrientationWin2Log(int orientation)
    {
        return (uint)((orientation / 10 % 360 + 360) % 360);
    }

    public static unsafe int ConvOrientationLog2Win(uint logOrientation)
    {
        return (int)logOrientation * 10;
    }

    public static unsafe uint __clrcall_old_AddFaceName(ushort* facename)
    {
        return CGXFont.AddFaceName(new string((char*)facename));
    }

    public static unsafe ushort* GetFaceName(uint nFaceName)
    {
        return CGXFont.FaceName(nFaceName);
    }

    public static unsafe void SetTextColor(CGXStyle* style, uint rgbColor)
    {
        // The text colour: bits 18-19 and the word at +32, include bit 5.
        Module.__clrcall_old_SetTextColor(style, rgbColor);
    }

    public static unsafe void SetColor(CGXBrush* brush, uint color)
    {
        Module.__clrcall_old_SetColor(brush, color);
    }

    public static unsafe uint GetColor(CGXBrush* brush)
    {
        return CGXBrush.ToRGB(brush->m_nColor >> 3 & 3, brush->m_nColor >> 7 & 0xFFFFFF);
    }

    public static unsafe uint GetBkColor(CGXBrush* brush)
    {
        return CGXBrush.ToRGB(brush->m_nColor >> 5 & 3, brush->m_nBkColor & 0xFFFFFF);
    }
}
