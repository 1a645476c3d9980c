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

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ContainerValA
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ContainerValB
{
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe partial struct ContainerValC
{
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

internal partial class Module
{
    public static unsafe void __clrcall_CleanupVal(std.ContainerValA* c) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_CleanupVal(std.ContainerValB* c) { throw new NotImplementedException(); }

    public static unsafe void __clrcall_CleanupVal(std.ContainerValC* c) { throw new NotImplementedException(); }

    public static unsafe int _wtoi(ushort* s) { throw new NotImplementedException(); }

    public static unsafe uint* std_deque_back_uint_(std_deque_unsigned_int* dq) { throw new NotImplementedException(); }

    public static unsafe void std_deque_push_back_CGXRange_std_allocator_CGXRange__(std_deque_CGXRange__std_allocator_CGXRange__* dq, CGXRange* rg) { throw new NotImplementedException(); }

    public static unsafe uint* std_deque_back_unsigned_int_(std_deque_unsigned_int* dq) { throw new NotImplementedException(); }

    public static unsafe uint strlen(sbyte* s) { throw new NotImplementedException(); }

    public static unsafe void std_basic_string_char_std_char_traits_char_std_allocator_char__assign_char_unsigned_int_(std_basic_string_char_std_char_traits_char_std_allocator_char__* s, sbyte* p, uint n) { throw new NotImplementedException(); }

    public static unsafe void* memmove(void* dst, void* src, uint count) { throw new NotImplementedException(); }

    public static unsafe sbyte* std_basic_string_char_std_char_traits_char_std_allocator_char__c_str(std_basic_string_char_std_char_traits_char_std_allocator_char__* s) { throw new NotImplementedException(); }

    public static unsafe void delete(void* p) { throw new NotImplementedException(); }

    public static unsafe uint wcslen(ushort* s)
    {
        uint n = 0;
        while (s[n] != 0)
            n++;
        return n;
    }
}
