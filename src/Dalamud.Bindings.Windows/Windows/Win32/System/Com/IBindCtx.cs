using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com;

[Guid("0000000E-0000-0000-C000-000000000046")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[SupportedOSPlatform("windows5.0")]
internal unsafe partial struct IBindCtx : IVTable<IBindCtx, IBindCtx.Vtbl>, IVTable, IComIID
{
    private void** lpVtbl;

    [OverloadResolutionPriority(1)]
    internal HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        {
            fixed (global::System.Guid* riidLocal = &riid)
            {
                return this.QueryInterface(riidLocal, ppvObjectLocal);
            }
        }
    }

    internal unsafe HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
    {
        return ((Vtbl*)lpVtbl)->QueryInterface_1((IBindCtx*)Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT RegisterObjectBound(IBindCtx* pThis, IUnknown* punk)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.RegisterObjectBound(punk);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT RevokeObjectBound(IBindCtx* pThis, IUnknown* punk)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.RevokeObjectBound(punk);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT ReleaseBoundObjects(IBindCtx* pThis)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.ReleaseBoundObjects();
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    [OverloadResolutionPriority(1)]
    internal void SetBindOptions(in BIND_OPTS pbindopts)
    {
        fixed (BIND_OPTS* pbindoptsLocal = &pbindopts)
            this.SetBindOptions(pbindoptsLocal);
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT SetBindOptions(IBindCtx* pThis, BIND_OPTS* pbindopts)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.SetBindOptions(pbindopts);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    internal unsafe void SetBindOptions(BIND_OPTS* pbindopts)
    {
        ((Vtbl*)lpVtbl)->SetBindOptions_7((IBindCtx*)Unsafe.AsPointer(ref this), pbindopts).ThrowOnFailure();
    }

    [OverloadResolutionPriority(1)]
    internal void GetBindOptions(ref BIND_OPTS pbindopts)
    {
        fixed (BIND_OPTS* pbindoptsLocal = &pbindopts)
            this.GetBindOptions(pbindoptsLocal);
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT GetBindOptions(IBindCtx* pThis, BIND_OPTS* pbindopts)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.GetBindOptions(pbindopts);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    internal unsafe void GetBindOptions(BIND_OPTS* pbindopts)
    {
        ((Vtbl*)lpVtbl)->GetBindOptions_8((IBindCtx*)Unsafe.AsPointer(ref this), pbindopts).ThrowOnFailure();
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT GetRunningObjectTable(IBindCtx* pThis, IRunningObjectTable** pprot)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.GetRunningObjectTable(pprot);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT RegisterObjectParam(IBindCtx* pThis, PWSTR pszKey, IUnknown* punk)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.RegisterObjectParam(pszKey, punk);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT GetObjectParam(IBindCtx* pThis, PWSTR pszKey, IUnknown** ppunk)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.GetObjectParam(pszKey, ppunk);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT EnumObjectParam(IBindCtx* pThis, IEnumString** ppenum)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.EnumObjectParam(ppenum);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT RevokeObjectParam(IBindCtx* pThis, PWSTR pszKey)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IBindCtx, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.RevokeObjectParam(pszKey);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    internal HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        var __guid = typeof(T).GUID;
        void* ptr = default;
        HRESULT __result = QueryInterface(&__guid, &ptr);

        ppv = __result.Succeeded ? (T*)ptr : default;
        return __result;
    }

    static void IVTable<IBindCtx, Vtbl>.PopulateVTable(Vtbl* vtable)
    {
        vtable->RegisterObjectBound_4 = &RegisterObjectBound;
        vtable->RevokeObjectBound_5 = &RevokeObjectBound;
        vtable->ReleaseBoundObjects_6 = &ReleaseBoundObjects;
        vtable->SetBindOptions_7 = &SetBindOptions;
        vtable->GetBindOptions_8 = &GetBindOptions;
        vtable->GetRunningObjectTable_9 = &GetRunningObjectTable;
        vtable->RegisterObjectParam_10 = &RegisterObjectParam;
        vtable->GetObjectParam_11 = &GetObjectParam;
        vtable->EnumObjectParam_12 = &EnumObjectParam;
        vtable->RevokeObjectParam_13 = &RevokeObjectParam;
    }

    internal static readonly Guid IID_Guid = new Guid(0x0000000E, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);

    static ref readonly Guid IComIID.Guid => ref IID_Guid;

    internal struct Vtbl
    {
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, Guid*, void**, HRESULT> QueryInterface_1;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, uint> AddRef_2;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, uint> Release_3;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, IUnknown*, HRESULT> RegisterObjectBound_4;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, IUnknown*, HRESULT> RevokeObjectBound_5;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, HRESULT> ReleaseBoundObjects_6;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, BIND_OPTS*, HRESULT> SetBindOptions_7;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, BIND_OPTS*, HRESULT> GetBindOptions_8;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, IRunningObjectTable**, HRESULT> GetRunningObjectTable_9;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, PWSTR, IUnknown*, HRESULT> RegisterObjectParam_10;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, PWSTR, IUnknown**, HRESULT> GetObjectParam_11;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, IEnumString**, HRESULT> EnumObjectParam_12;
        internal unsafe delegate* unmanaged[Stdcall]<IBindCtx*, PWSTR, HRESULT> RevokeObjectParam_13;
    }

    [ComImport]
    [Guid("0000000E-0000-0000-C000-000000000046")]
    [SupportedOSPlatform("windows5.0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface Interface
    {
        [PreserveSig]
        unsafe HRESULT RegisterObjectBound(IUnknown* punk);

        [PreserveSig]
        unsafe HRESULT RevokeObjectBound(IUnknown* punk);

        [PreserveSig]
        HRESULT ReleaseBoundObjects();

        [PreserveSig]
        unsafe HRESULT SetBindOptions(BIND_OPTS* pbindopts);

        [PreserveSig]
        unsafe HRESULT GetBindOptions(BIND_OPTS* pbindopts);

        [PreserveSig]
        unsafe HRESULT GetRunningObjectTable(IRunningObjectTable** pprot);

        [PreserveSig]
        unsafe HRESULT RegisterObjectParam(PWSTR pszKey, IUnknown* punk);

        [PreserveSig]
        unsafe HRESULT GetObjectParam(PWSTR pszKey, IUnknown** ppunk);

        [PreserveSig]
        unsafe HRESULT EnumObjectParam(IEnumString** ppenum);

        [PreserveSig]
        HRESULT RevokeObjectParam(PWSTR pszKey);
    }
}
