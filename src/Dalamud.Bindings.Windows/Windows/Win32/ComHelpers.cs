using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32;

internal static unsafe class ComHelpers
{
    /// <summary>
    /// Gets the C# object behind a COM pointer that a <see cref="ComWrappers"/> handed out, as a vtable method receives it.
    /// </summary>
    internal static HRESULT UnwrapCCW<TThis, TInterface>(TThis* @this, out TInterface @object)
        where TThis : unmanaged
        where TInterface : class
    {
        // The runtime keeps the object behind the dispatch pointer it handed out. A null result
        // becomes COR_E_OBJECTDISPOSED, so the method returns a failure rather than dereference
        // null.
        @object = ComWrappers.ComInterfaceDispatch.GetInstance<TInterface>((ComWrappers.ComInterfaceDispatch*)@this);
        return @object is null ? HRESULT.COR_E_OBJECTDISPOSED : HRESULT.S_OK;
    }
}
