/*
 * Lays out the three slots that start every COM vtable; IVTable fills them from ComWrappers'
 * IUnknown implementation.
 */
using System;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com;

internal unsafe partial struct IUnknown
{
    internal struct Vtbl
    {
        internal unsafe delegate* unmanaged[Stdcall]<IUnknown*, Guid*, void**, HRESULT> QueryInterface_1;
        internal unsafe delegate* unmanaged[Stdcall]<IUnknown*, uint> AddRef_2;
        internal unsafe delegate* unmanaged[Stdcall]<IUnknown*, uint> Release_3;
    }
}
