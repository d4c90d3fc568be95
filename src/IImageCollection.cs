/*
 * Declares an imported COM interface based on IUnknown. Its only method, Item, takes an integer
 * index and returns a string marshaled from a BSTR.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace MP_CORELib
{
    [Guid("1B52F3DF-CEAE-4DFC-8954-F9C6A64D3137")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [DefaultMember("Item")]
    [ComImport]
    public interface IImageCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Item([In] int index);
    }
}
