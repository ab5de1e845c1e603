/*
 * Declares embedded Excel interop types: the cell reference style enum and a workbook interface
 * with only Close. Both are matched to the real COM types by their identifiers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.Excel
{
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlReferenceStyle")]
    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }

    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface _Workbook
    {
        /// <summary>
        /// Any of the three arguments may be left out. The unmanaged call also receives a locale ID
        /// after them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(3)]
        [DispId(277)]
        void Close([Optional][In][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Filename, [Optional][In][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
    }
}
