using System;
using System.Collections;
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.System.Com;

/// <summary>
/// Hands a C# <see cref="IDataObject.Interface"/> or <see cref="IBindCtx.Interface"/> out to native callers
/// as a COM pointer, through the struct's own vtable (<see cref="IVTable"/>).
/// </summary>
internal sealed unsafe class InterfaceComWrappers : ComWrappers
{
    private static readonly InterfaceComWrappers Instance = new();
    /// <summary>
    /// Each entry is allocated once with NativeMemory and never freed, so the runtime can read it
    /// for as long as any wrapper lives.
    /// </summary>
    private static readonly ComInterfaceEntry* DataObjectEntry = Entry<IDataObject>();
    private static readonly ComInterfaceEntry* BindCtxEntry = Entry<IBindCtx>();

    /// <summary>Gets the COM pointer of <typeparamref name="T"/> for <paramref name="obj"/>; release it with <see cref="Marshal.Release"/>.</summary>
    internal static T* GetComPointer<T>(object obj)
        where T : unmanaged, IComIID
    {
        // The returned IUnknown carries a reference, and QueryInterface adds one on T. Releasing
        // the IUnknown leaves the caller owning exactly one reference.
        nint unknown = Instance.GetOrCreateComInterfaceForObject(obj, CreateComInterfaceFlags.None);
        Marshal.ThrowExceptionForHR(Marshal.QueryInterface(unknown, T.Guid, out nint pointer));
        Marshal.Release(unknown);
        return (T*)pointer;
    }

    protected override ComInterfaceEntry* ComputeVtables(object obj, CreateComInterfaceFlags flags, out int count)
    {
        // Each object exposes exactly one interface; the runtime supplies IUnknown itself.
        count = 1;
        // Any other type throws, so only these two interfaces can be handed out.
        return obj switch
        {
            IDataObject.Interface => DataObjectEntry,
            IBindCtx.Interface => BindCtxEntry,
            _ => throw new NotSupportedException(obj.GetType().FullName),
        };
    }

    /// <summary>
    /// Only C# objects are wrapped here; native objects are never turned into C# objects.
    /// </summary>
    protected override object CreateObject(nint externalComObject, CreateObjectFlags flags) => throw new NotSupportedException();

    protected override void ReleaseObjects(IEnumerable objects) => throw new NotSupportedException();

    private static ComInterfaceEntry* Entry<T>()
        where T : IVTable, IComIID
    {
        // The entry pairs the IID with the struct's prebuilt vtable.
        var entry = (ComInterfaceEntry*)NativeMemory.Alloc((nuint)sizeof(ComInterfaceEntry));
        entry->IID = T.Guid;
        entry->Vtable = (nint)T.VTable;
        return entry;
    }
}
