// Stand-in for the C++ standard library and C runtime under the native grid: the containers and
// functions the grid calls, with the layouts its code reads. It is not the standard library.

using System;
using System.Runtime.InteropServices;
using Cyrodor.Grid;

namespace std
{
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ContainerA
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ContainerB
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ContainerC
{
}

/// <summary>A container's value: +0 its storage.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ContainerValA
{
	[FieldOffset(0)] public void* m_pData;
}

/// <summary>A container's value: +0 its storage.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ContainerValB
{
	[FieldOffset(0)] public void* m_pData;
}

/// <summary>A container's value: +0 its storage.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ContainerValC
{
	[FieldOffset(0)] public void* m_pData;
}

[StructLayout(LayoutKind.Explicit, Size = 28)]
internal unsafe partial struct basic_string
{
}

}

[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe partial struct std_deque_unsigned_int
{
}

[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe partial struct std_deque_CGXRange__std_allocator_CGXRange__
{
}

[StructLayout(LayoutKind.Explicit, Size = 28)]
internal unsafe partial struct std_basic_string_char_std_char_traits_char_std_allocator_char__
{
}

[StructLayout(LayoutKind.Explicit, Size = 40)]
internal unsafe partial struct std_logic_error
{
}

[StructLayout(LayoutKind.Explicit, Size = 1)]
internal unsafe partial struct std_random_access_iterator_tag
{
}

[StructLayout(LayoutKind.Explicit, Size = 1)]
internal unsafe partial struct std_unsigned_int___Scalar_ptr_iterator_tag
{
}

[StructLayout(LayoutKind.Explicit, Size = 1)]
internal unsafe partial struct std_CGXRange___Scalar_ptr_iterator_tag
{
}

/// <summary>
/// A deque as the grid's code reads it: +0 the map of blocks, +8 the map's size, +12 the place of the
/// first element, +16 the count; a block holds 16 bytes of elements, or one larger element.
/// </summary>
internal static unsafe class Deque
{
    public static byte* At(void* dq, uint n, int size)
    {
        uint per = (uint)Math.Max(1, 16 / size), i = *(uint*)((byte*)dq + 12) + n;
        return (byte*)(*(nint**)dq)[i / per % *(uint*)((byte*)dq + 8)] + i % per * size;
    }

    /// <summary>Makes room for one more element at the back and returns it.</summary>
    public static byte* PushBack(void* dq, int size)
    {
        uint per = (uint)Math.Max(1, 16 / size), mapSize = *(uint*)((byte*)dq + 8), off = *(uint*)((byte*)dq + 12), count = *(uint*)((byte*)dq + 16);
        if ((off + count) / per - off / per >= mapSize)
        {
            // All blocks are in use: the map doubles, each block keeping its place modulo the new size.
            uint grown = Math.Max(8, mapSize * 2);
            nint* map = (nint*)Marshal.AllocHGlobal((int)grown * sizeof(nint));
            for (uint b = 0; b < grown; b++)
                map[b] = 0;
            for (uint b = off / per; b < off / per + mapSize; b++)
                map[b % grown] = (*(nint**)dq)[b % mapSize];
            if (mapSize > 0)
                Marshal.FreeHGlobal((IntPtr)(*(nint**)dq));
            *(nint**)dq = map;
            *(uint*)((byte*)dq + 8) = mapSize = grown;
        }
        nint* block = *(nint**)dq + (off + count) / per % mapSize;
        if (*block == 0)
            *block = Marshal.AllocHGlobal((int)per * size);
        *(uint*)((byte*)dq + 16) = count + 1;
        return At(dq, count, size);
    }
}

internal partial class Module
{
    public static unsafe void __clrcall_CleanupVal(std.ContainerValA* c)
    {
        // The container's storage is freed and the container left empty.
        if (c->m_pData != null)
            Marshal.FreeHGlobal((IntPtr)c->m_pData);
        c->m_pData = null;
    }

    public static unsafe void __clrcall_CleanupVal(std.ContainerValB* c)
    {
        // The same layout as ContainerValA: +0 its storage.
        __clrcall_CleanupVal((std.ContainerValA*)c);
    }

    public static unsafe void __clrcall_CleanupVal(std.ContainerValC* c)
    {
        // The same layout as ContainerValA: +0 its storage.
        __clrcall_CleanupVal((std.ContainerValA*)c);
    }

    public static unsafe int _wtoi(ushort* s)
    {
        int i = 0, sign = 1, n = 0;
        while (s[i] == ' ' || s[i] == '\t')
            i++;
        if (s[i] == '-' || s[i] == '+')
            sign = s[i++] == '-' ? -1 : 1;
        while (s[i] >= '0' && s[i] <= '9')
            n = n * 10 + (s[i++] - '0');
        return sign * n;
    }

    public static unsafe uint* std_deque_back_uint_(std_deque_unsigned_int* dq)
    {
        return (uint*)Deque.At(dq, *(uint*)((byte*)dq + 16) - 1, sizeof(uint));
    }

    public static unsafe void std_deque_push_back_CGXRange_std_allocator_CGXRange__(std_deque_CGXRange__std_allocator_CGXRange__* dq, CGXRange* rg)
    {
        *(CGXRange*)Deque.PushBack(dq, sizeof(CGXRange)) = *rg;
    }

    public static unsafe uint* std_deque_back_unsigned_int_(std_deque_unsigned_int* dq)
    {
        return std_deque_back_uint_(dq);
    }

    public static unsafe uint strlen(sbyte* s)
    {
        uint n = 0;
        while (s[n] != 0)
            n++;
        return n;
    }

    public static unsafe void std_basic_string_char_std_char_traits_char_std_allocator_char__assign_char_unsigned_int_(std_basic_string_char_std_char_traits_char_std_allocator_char__* s, sbyte* p, uint n)
    {
        // Up to 15 characters are kept inline at +4, more in a buffer of their own.
        if (*(int*)((byte*)s + 24) >= 16)
            Marshal.FreeHGlobal(*(IntPtr*)((byte*)s + 4));
        sbyte* to = (sbyte*)((byte*)s + 4);
        if (n >= 16)
        {
            to = (sbyte*)Marshal.AllocHGlobal((int)n + 1);
            *(IntPtr*)((byte*)s + 4) = (IntPtr)to;
        }
        Module.memmove(to, p, n);
        to[n] = 0;
        *(int*)((byte*)s + 20) = (int)n;
        *(int*)((byte*)s + 24) = n >= 16 ? (int)n : 15;
    }

    public static unsafe void* memmove(void* dst, void* src, uint count)
    {
        // Copies front to back or back to front, so that overlapping blocks come out right.
        byte* d = (byte*)dst, from = (byte*)src;
        if (d < from)
            for (uint i = 0; i < count; i++)
                d[i] = from[i];
        else
            for (uint i = count; i > 0; i--)
                d[i - 1] = from[i - 1];
        return dst;
    }

    public static unsafe sbyte* std_basic_string_char_std_char_traits_char_std_allocator_char__c_str(std_basic_string_char_std_char_traits_char_std_allocator_char__* s)
    {
        return Module.__clrcall__current_buffer((std.basic_string*)s);
    }

    public static unsafe void delete(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    public static unsafe uint wcslen(ushort* s)
    {
        uint n = 0;
        while (s[n] != 0)
            n++;
        return n;
    }
}
