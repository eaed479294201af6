/*
 * Builds one native vtable for each COM struct type, on first use through a static initializer,
 * for ComWrappers to serve. CreateVTable fills the three IUnknown slots with the runtime's own
 * QueryInterface, AddRef and Release, then lets the struct fill its remaining slots through
 * PopulateVTable. The non-generic IVTable exposes that table as an IUnknown vtable pointer, so a
 * type constraint alone can reach it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>
/// Non generic interface that lets a COM struct's vtable be reached through a type constraint.
/// COM structs implement <see cref="IVTable{TComInterface, TVTable}"/>.
/// </summary>
internal unsafe interface IVTable
{
    static abstract System.Com.IUnknown.Vtbl* VTable { get; }
}

internal unsafe interface IVTable<TComInterface, TVTable> : IVTable
    where TVTable : unmanaged
    where TComInterface : unmanaged, IVTable<TComInterface, TVTable>
{
    private static readonly TVTable* vtable = CreateVTable();

    static System.Com.IUnknown.Vtbl* IVTable.VTable => (System.Com.IUnknown.Vtbl*)vtable;

    private static TVTable* CreateVTable()
    {
        // Memory tied to the type is freed only when the type unloads, so native callers can keep
        // the pointer.
        TVTable* vtbl = (TVTable*)RuntimeHelpers.AllocateTypeAssociatedMemory(typeof(TComInterface), sizeof(TVTable));
        System.Com.IUnknown.Vtbl* unknown = (System.Com.IUnknown.Vtbl*)vtbl;
        ComWrappers.GetIUnknownImpl(out nint queryInterface, out nint addRef, out nint release);
        unknown->QueryInterface_1 = (delegate* unmanaged[Stdcall]<System.Com.IUnknown*, global::System.Guid*, void**, Foundation.HRESULT>)queryInterface;
        unknown->AddRef_2 = (delegate* unmanaged[Stdcall]<System.Com.IUnknown*, uint>)addRef;
        unknown->Release_3 = (delegate* unmanaged[Stdcall]<System.Com.IUnknown*, uint>)release;
        // Runs after the IUnknown slots are set, so the struct only supplies its own methods.
        TComInterface.PopulateVTable(vtbl);
        return vtbl;
    }

    protected static abstract void PopulateVTable(TVTable* vtable);
}
