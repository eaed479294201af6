using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com;

[Guid("0000010E-0000-0000-C000-000000000046")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[SupportedOSPlatform("windows5.0")]
internal unsafe partial struct IDataObject : IVTable<IDataObject, IDataObject.Vtbl>, IVTable, IComIID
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
        return ((Vtbl*)lpVtbl)->QueryInterface_1((IDataObject*)Unsafe.AsPointer(ref this), riid, ppvObject);
    }

    [OverloadResolutionPriority(1)]
    internal void GetData(in FORMATETC pformatetcIn, out STGMEDIUM pmedium)
    {
        fixed (STGMEDIUM* pmediumLocal = &pmedium)
        fixed (FORMATETC* pformatetcInLocal = &pformatetcIn)
            this.GetData(pformatetcInLocal, pmediumLocal);
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT GetData(IDataObject* pThis, FORMATETC* pformatetcIn, STGMEDIUM* pmedium)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IDataObject, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.GetData(pformatetcIn, pmedium);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    internal unsafe void GetData(FORMATETC* pformatetcIn, STGMEDIUM* pmedium)
    {
        ((Vtbl*)lpVtbl)->GetData_4((IDataObject*)Unsafe.AsPointer(ref this), pformatetcIn, pmedium).ThrowOnFailure();
    }

    [OverloadResolutionPriority(1)]
    internal void GetDataHere(in FORMATETC pformatetc, ref STGMEDIUM pmedium)
    {
        fixed (STGMEDIUM* pmediumLocal = &pmedium)
        fixed (FORMATETC* pformatetcLocal = &pformatetc)
            this.GetDataHere(pformatetcLocal, pmediumLocal);
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT GetDataHere(IDataObject* pThis, FORMATETC* pformatetc, STGMEDIUM* pmedium)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IDataObject, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.GetDataHere(pformatetc, pmedium);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    internal unsafe void GetDataHere(FORMATETC* pformatetc, STGMEDIUM* pmedium)
    {
        ((Vtbl*)lpVtbl)->GetDataHere_5((IDataObject*)Unsafe.AsPointer(ref this), pformatetc, pmedium).ThrowOnFailure();
    }

    [OverloadResolutionPriority(1)]
    internal HRESULT QueryGetData(in FORMATETC pformatetc)
    {
        fixed (FORMATETC* pformatetcLocal = &pformatetc)
        {
            return this.QueryGetData(pformatetcLocal);
        }
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT QueryGetData(IDataObject* pThis, FORMATETC* pformatetc)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IDataObject, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.QueryGetData(pformatetc);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    internal unsafe HRESULT QueryGetData(FORMATETC* pformatetc)
    {
        return ((Vtbl*)lpVtbl)->QueryGetData_6((IDataObject*)Unsafe.AsPointer(ref this), pformatetc);
    }

    [OverloadResolutionPriority(1)]
    internal HRESULT GetCanonicalFormatEtc(in FORMATETC pformatectIn, out FORMATETC pformatetcOut)
    {
        fixed (FORMATETC* pformatetcOutLocal = &pformatetcOut)
        fixed (FORMATETC* pformatectInLocal = &pformatectIn)
        {
            return this.GetCanonicalFormatEtc(pformatectInLocal, pformatetcOutLocal);
        }
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT GetCanonicalFormatEtc(IDataObject* pThis, FORMATETC* pformatectIn, FORMATETC* pformatetcOut)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IDataObject, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.GetCanonicalFormatEtc(pformatectIn, pformatetcOut);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    internal unsafe HRESULT GetCanonicalFormatEtc(FORMATETC* pformatectIn, FORMATETC* pformatetcOut)
    {
        return ((Vtbl*)lpVtbl)->GetCanonicalFormatEtc_7((IDataObject*)Unsafe.AsPointer(ref this), pformatectIn, pformatetcOut);
    }

    [OverloadResolutionPriority(1)]
    internal void SetData(in FORMATETC pformatetc, in STGMEDIUM pmedium, BOOL fRelease)
    {
        fixed (STGMEDIUM* pmediumLocal = &pmedium)
        fixed (FORMATETC* pformatetcLocal = &pformatetc)
            this.SetData(pformatetcLocal, pmediumLocal, fRelease);
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT SetData(IDataObject* pThis, FORMATETC* pformatetc, STGMEDIUM* pmedium, BOOL fRelease)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IDataObject, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.SetData(pformatetc, pmedium, fRelease);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    internal unsafe void SetData(FORMATETC* pformatetc, STGMEDIUM* pmedium, BOOL fRelease)
    {
        ((Vtbl*)lpVtbl)->SetData_8((IDataObject*)Unsafe.AsPointer(ref this), pformatetc, pmedium, fRelease).ThrowOnFailure();
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT EnumFormatEtc(IDataObject* pThis, uint dwDirection, IEnumFORMATETC** ppenumFormatEtc)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IDataObject, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.EnumFormatEtc(dwDirection, ppenumFormatEtc);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    [OverloadResolutionPriority(1)]
    internal void DAdvise(in FORMATETC pformatetc, uint advf, IAdviseSink* pAdvSink, out uint pdwConnection)
    {
        fixed (uint* pdwConnectionLocal = &pdwConnection)
        fixed (FORMATETC* pformatetcLocal = &pformatetc)
            this.DAdvise(pformatetcLocal, advf, pAdvSink, pdwConnectionLocal);
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT DAdvise(IDataObject* pThis, FORMATETC* pformatetc, uint advf, IAdviseSink* pAdvSink, uint* pdwConnection)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IDataObject, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.DAdvise(pformatetc, advf, pAdvSink, pdwConnection);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    internal unsafe void DAdvise(FORMATETC* pformatetc, uint advf, IAdviseSink* pAdvSink, uint* pdwConnection)
    {
        ((Vtbl*)lpVtbl)->DAdvise_10((IDataObject*)Unsafe.AsPointer(ref this), pformatetc, advf, pAdvSink, pdwConnection).ThrowOnFailure();
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT DUnadvise(IDataObject* pThis, uint dwConnection)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IDataObject, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.DUnadvise(dwConnection);
        }
        catch (Exception __exception)
        {
            return (HRESULT)__exception.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static HRESULT EnumDAdvise(IDataObject* pThis, IEnumSTATDATA** ppenumAdvise)
    {
        try
        {
            HRESULT __hr = ComHelpers.UnwrapCCW<IDataObject, Interface>(pThis, out var __this);

            if (__hr.Failed)
            {
                return __hr;
            }

            return __this.EnumDAdvise(ppenumAdvise);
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

    static void IVTable<IDataObject, Vtbl>.PopulateVTable(Vtbl* vtable)
    {
        vtable->GetData_4 = &GetData;
        vtable->GetDataHere_5 = &GetDataHere;
        vtable->QueryGetData_6 = &QueryGetData;
        vtable->GetCanonicalFormatEtc_7 = &GetCanonicalFormatEtc;
        vtable->SetData_8 = &SetData;
        vtable->EnumFormatEtc_9 = &EnumFormatEtc;
        vtable->DAdvise_10 = &DAdvise;
        vtable->DUnadvise_11 = &DUnadvise;
        vtable->EnumDAdvise_12 = &EnumDAdvise;
    }

    internal static readonly Guid IID_Guid = new Guid(0x0000010E, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);

    static ref readonly Guid IComIID.Guid => ref IID_Guid;

    [ComImport]
    [Guid("0000010E-0000-0000-C000-000000000046")]
    [SupportedOSPlatform("windows5.0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface Interface
    {
        [PreserveSig]
        unsafe HRESULT GetData(FORMATETC* pformatetcIn, STGMEDIUM* pmedium);

        [PreserveSig]
        unsafe HRESULT GetDataHere(FORMATETC* pformatetc, STGMEDIUM* pmedium);

        [PreserveSig]
        unsafe HRESULT QueryGetData(FORMATETC* pformatetc);

        [PreserveSig]
        unsafe HRESULT GetCanonicalFormatEtc(FORMATETC* pformatectIn, FORMATETC* pformatetcOut);

        [PreserveSig]
        unsafe HRESULT SetData(FORMATETC* pformatetc, STGMEDIUM* pmedium, BOOL fRelease);

        [PreserveSig]
        unsafe HRESULT EnumFormatEtc(uint dwDirection, IEnumFORMATETC** ppenumFormatEtc);

        [PreserveSig]
        unsafe HRESULT DAdvise(FORMATETC* pformatetc, uint advf, IAdviseSink* pAdvSink, uint* pdwConnection);

        [PreserveSig]
        HRESULT DUnadvise(uint dwConnection);

        [PreserveSig]
        unsafe HRESULT EnumDAdvise(IEnumSTATDATA** ppenumAdvise);
    }

    internal struct Vtbl
    {
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, Guid*, void**, HRESULT> QueryInterface_1;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, uint> AddRef_2;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, uint> Release_3;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, FORMATETC*, STGMEDIUM*, HRESULT> GetData_4;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, FORMATETC*, STGMEDIUM*, HRESULT> GetDataHere_5;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, FORMATETC*, HRESULT> QueryGetData_6;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, FORMATETC*, FORMATETC*, HRESULT> GetCanonicalFormatEtc_7;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, FORMATETC*, STGMEDIUM*, BOOL, HRESULT> SetData_8;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, uint, IEnumFORMATETC**, HRESULT> EnumFormatEtc_9;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, FORMATETC*, uint, IAdviseSink*, uint*, HRESULT> DAdvise_10;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, uint, HRESULT> DUnadvise_11;
        internal unsafe delegate* unmanaged[Stdcall]<IDataObject*, IEnumSTATDATA**, HRESULT> EnumDAdvise_12;
    }
}
