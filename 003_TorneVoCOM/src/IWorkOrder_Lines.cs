/*
 * Declares an imported dual interface over work order lines with two calls, Add and
 * SetCurrentLine, which takes an integer line number.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, TypeLibType(0x1040), Guid("8A7B7302-F7B1-4E68-91FF-3F407B63A6BB")]
    public interface IWorkOrder_Lines
    {
        [DispId(1)]
        void Add();
        [DispId(3)]
        void SetCurrentLine(int LineNum);
    }
}
