// Stand-in for ATL's strings under the native grid: reference-counted UTF-16 buffers in unmanaged memory
// with the header the grid's own string code reads. It is not ATL.

using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

namespace ATL
{
/// <summary>A string: one pointer to its characters, with its CStringData header before them.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CSimpleStringW
{
	[FieldOffset(0)] public ushort* m_pszData;

	/// <summary>Makes a new string empty (a constructor).</summary>
	public static void Init(CSimpleStringW* s)
	{
		s->m_pszData = CStringData.Nil->Chars;
	}

	/// <summary>Lets go of the text (a destructor).</summary>
	public static void Destroy(CSimpleStringW* s)
	{
		CStringData.Release(CStringData.Of(s));
		s->m_pszData = null;
	}

	public static string ToString(CSimpleStringW* s)
	{
		return new string((char*)s->m_pszData, 0, CStringData.Of(s)->nDataLength);
	}

	public static void Set(CSimpleStringW* s, string value)
	{
		fixed (char* p = value ?? "")
			global::Module.__clrcall_DoSetString(s, (ushort*)p, (value ?? "").Length);
	}
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct CStringW
{
}

/// <summary>
/// The header before the characters of a string: +4 length, +8 allocated length, +12 reference
/// count; the characters follow at +16.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe partial struct CStringData
{
	[FieldOffset(4)] public int nDataLength;
	[FieldOffset(8)] public int nAllocLength;
	[FieldOffset(12)] public int nRefs;

	/// <summary>The empty string every string starts as; its count never reaches 1, so it is never written or freed.</summary>
	public static readonly CStringData* Nil = Allocate(0, 2);

	public ushort* Chars { get { fixed (CStringData* p = &this) return (ushort*)(p + 1); } }

	public static CStringData* Of(void* str)
	{
		return (CStringData*)(*(ushort**)str) - 1;
	}

	public static CStringData* Allocate(int nLength, int nRefs = 1)
	{
		CStringData* data = (CStringData*)Marshal.AllocHGlobal(sizeof(CStringData) + (nLength + 1) * 2);
		*data = default(CStringData);
		data->nAllocLength = nLength;
		data->nRefs = nRefs;
		data->Chars[0] = 0;
		return data;
	}

	public static void Release(CStringData* data)
	{
		if (data != Nil && --data->nRefs == 0)
			Marshal.FreeHGlobal((IntPtr)data);
	}
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ATLSTRINGRESOURCEIMAGE
{
}

}

internal partial class Module
{
    /// <summary>Makes str a new string with the characters at psz, up to their terminating 0.</summary>
    public static unsafe void XString_XString(ATL.CStringW* str, nint psz)
    {
        ATL.CSimpleStringW.Init((ATL.CSimpleStringW*)str);
        ATL.CSimpleStringW.Set((ATL.CSimpleStringW*)str, new string((char*)psz));
    }

    public static unsafe void __clrcall_old_Empty(ATL.CSimpleStringW* s)
    {
        ATL.CStringData.Release(ATL.CStringData.Of(s));
        s->m_pszData = ATL.CStringData.Nil->Chars;
    }

    public static unsafe void __clrcall_DoSetString(ATL.CSimpleStringW* v, ushort* psz, int nLength)
    {
        ushort* p = Module.__clrcall_DoPrepareWrite(v, nLength);
        Buffer.MemoryCopy(psz, p, (nLength + 1) * 2, nLength * 2);
        ATL.CStringData.Of(v)->nDataLength = nLength;
        p[nLength] = 0;
    }

    public static unsafe void __clrcall_old_Assign(ATL.CSimpleStringW* dst, ATL.CSimpleStringW* src)
    {
        ATL.CStringData* old = ATL.CStringData.Of(dst);
        Module.op_Assign(dst, src);
        ATL.CStringData.Release(old);
    }

    public static unsafe ATL.CStringData* __clrcall_CloneData(ATL.CStringData* data)
    {
        // A shared buffer gains a reference; the empty string is shared by all and never counted.
        if (data != ATL.CStringData.Nil)
            data->nRefs++;
        return data;
    }

    public static unsafe void __clrcall_Fork(ATL.CSimpleStringW* v, int nLength)
    {
        // Copies the shared text into a buffer of its own and lets go of the shared one.
        ATL.CStringData* old = ATL.CStringData.Of(v);
        int n = Math.Min(old->nDataLength, nLength);
        ATL.CStringData* data = ATL.CStringData.Allocate(nLength);
        Buffer.MemoryCopy(old->Chars, data->Chars, (nLength + 1) * 2, n * 2);
        data->nDataLength = n;
        data->Chars[n] = 0;
        ATL.CStringData.Release(old);
        v->m_pszData = data->Chars;
    }

    public static unsafe void __clrcall_Reallocate(ATL.CSimpleStringW* v, int nLength)
    {
        ATL.CStringData* old = ATL.CStringData.Of(v);
        ATL.CStringData* data = (ATL.CStringData*)Marshal.ReAllocHGlobal((IntPtr)old, (IntPtr)(sizeof(ATL.CStringData) + (nLength + 1) * 2));
        data->nAllocLength = nLength;
        v->m_pszData = data->Chars;
    }

    public static unsafe int __clrcall_LoadString(ATL.CStringW* v, HINSTANCE__* hInst, uint nID)
    {
        ATL.ATLSTRINGRESOURCEIMAGE* image = Module.__clrcall_old_LoadStringResourceInstance(hInst, nID);
        if (image == null)
            return 0;
        Module.__clrcall_DoSetString((ATL.CSimpleStringW*)v, (ushort*)image + 1, *(ushort*)image);
        Marshal.FreeHGlobal((IntPtr)image);
        return 1;
    }

    public static unsafe ATL.ATLSTRINGRESOURCEIMAGE* __clrcall_old_AtlGetStringResourceImage(HINSTANCE__* hInst, HRSRC__* hRes, uint id)
    {
        // The string's image: a length and its characters, made from the module's string table.
        string text;
        if (!Mfc.Strings.TryGetValue(id, out text))
            return null;
        ushort* image = (ushort*)Marshal.AllocHGlobal((text.Length + 1) * 2);
        image[0] = (ushort)text.Length;
        for (int i = 0; i < text.Length; i++)
            image[i + 1] = text[i];
        return (ATL.ATLSTRINGRESOURCEIMAGE*)image;
    }
}
