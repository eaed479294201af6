/*
 * Carries transferred data; the union declares only hGlobal, the one member this code reads or
 * writes.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.System.Com;

internal unsafe partial struct STGMEDIUM
{
    internal uint tymed;
    internal _Anonymous_e__Union u;
    internal IUnknown* pUnkForRelease;

    [StructLayout(LayoutKind.Explicit)]
    internal partial struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        internal nint hGlobal;
    }
}
