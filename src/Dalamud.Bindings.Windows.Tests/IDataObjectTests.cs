/*
 * Serves a recording DataObject as a native IDataObject* through InterfaceComWrappers and calls it
 * back through the struct or through raw vtable slots. DataObject stores one text taken from
 * SetData. QueryGetData checks it and is reused by GetData, which allocates a copy, and by
 * GetDataHere, which writes into the caller's buffer. Every recorded call goes through Called,
 * which logs the method name or throws Fail, so the tests can check routing, data round trips,
 * QueryInterface answers and how exceptions turn into HRESULTs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Xunit;

namespace Dalamud.Bindings.Windows.Tests;

// Each test serves a C# IDataObject.Interface as an IDataObject* and calls it back through the struct,
// so every call runs through both the calling and the serving side of the bindings.
public unsafe class IDataObjectTests
{
    private const ushort CF_UNICODETEXT = 13;
    /// <summary>
    /// Requests CF_UNICODETEXT with aspect 1, index -1 for all, and medium bit 1, the HGLOBAL
    /// medium that DataObject fills.
    /// </summary>
    private static readonly FORMATETC Text = new() { cfFormat = CF_UNICODETEXT, dwAspect = 1, lindex = -1, tymed = 1 };

    [Fact]
    public void TextPutInThroughSetDataComesBackFromGetDataAndGetDataHere()
    {
        IDataObject* dataObject = InterfaceComWrappers.GetComPointer<IDataObject>(new DataObject());
        var medium = new STGMEDIUM { tymed = 1 };
        medium.u.hGlobal = Marshal.StringToHGlobalUni("some text");
        // fRelease true hands the HGLOBAL over: DataObject copies the string and then frees it, so
        // the test must not touch medium.u.hGlobal again.
        dataObject->SetData(Text, medium, true);

        // GetData allocates a new HGLOBAL holding a copy of the stored text; it does not share the
        // one SetData freed.
        dataObject->GetData(Text, out STGMEDIUM got);
        Assert.Equal("some text", Marshal.PtrToStringUni(got.u.hGlobal));
        var here = new STGMEDIUM { tymed = 1 };
        // 31 spaces plus the terminator give a 64-byte buffer, the destination size GetDataHere
        // passes to Buffer.MemoryCopy; "some text" needs 20 bytes, nine chars and a null.
        nint buffer = here.u.hGlobal = Marshal.StringToHGlobalUni(new string(' ', 31));
        // GetDataHere writes into the caller's buffer instead of allocating, so the result is read
        // from buffer.
        dataObject->GetDataHere(Text, ref here);
        Assert.Equal("some text", Marshal.PtrToStringUni(buffer));

        FORMATETC bitmap = Text with { cfFormat = 2 };
        Assert.Equal(HRESULT.S_OK, dataObject->QueryGetData(Text));
        Assert.Equal(HRESULT.DV_E_FORMATETC, dataObject->QueryGetData(bitmap));
        // QueryGetData hands back its code, but the struct's GetData is expected to throw on
        // failure, with DV_E_FORMATETC as the exception's HResult.
        var thrown = Assert.ThrowsAny<Exception>(() => dataObject->GetData(bitmap, out _));
        Assert.Equal(HRESULT.DV_E_FORMATETC, (HRESULT)thrown.HResult);
    }

    [Fact]
    public void QueryInterfaceAnswersForIDataObjectOnly()
    {
        IDataObject* dataObject = InterfaceComWrappers.GetComPointer<IDataObject>(new DataObject());

        // Only the IDataObject entry exists, so the same pointer comes back; a request for
        // IBindCtx fails and its out pointer is expected to be null.
        Assert.Equal(HRESULT.S_OK, dataObject->QueryInterface(IDataObject.IID_Guid, out void* same));
        Assert.True(same == dataObject);
        Assert.Equal(unchecked((int)0x80004002) /* E_NOINTERFACE */, dataObject->QueryInterface<IBindCtx>(out IBindCtx* other).Value);
        Assert.True(other == null);
    }

    [Fact]
    public void ExceptionInsideTheObjectReachesTheCallerAsItsHResult()
    {
        // Fail makes QueryGetData throw at its first step, before the format check, so the caller
        // sees the exception's HResult instead of S_OK or DV_E_FORMATETC.
        IDataObject* dataObject = InterfaceComWrappers.GetComPointer<IDataObject>(new DataObject { Fail = new InvalidOperationException() });

        Assert.Equal(new InvalidOperationException().HResult, dataObject->QueryGetData(Text).Value);
    }

    [Fact]
    public void EachSlotReachesTheObjectsMethodOfItsName()
    {
        var served = new DataObject();
        IDataObject* dataObject = InterfaceComWrappers.GetComPointer<IDataObject>(served);
        // The vtable pointer sits in the object's first field; slots are then called with null
        // arguments that the recording methods never touch.
        IDataObject.Vtbl* vtbl = *(IDataObject.Vtbl**)dataObject;

        Assert.Equal(HRESULT.S_OK, dataObject->GetCanonicalFormatEtc(Text, out _));
        // DAdvise writes 7 before it records the call, and that value is then passed to DUnadvise.
        dataObject->DAdvise(Text, 0, null, out uint connection);
        Assert.Equal(7u, connection);
        vtbl->EnumFormatEtc_9(dataObject, 1, null);
        vtbl->DUnadvise_11(dataObject, connection);
        vtbl->EnumDAdvise_12(dataObject, null);

        Assert.Equal(["GetCanonicalFormatEtc", "DAdvise", "EnumFormatEtc", "DUnadvise", "EnumDAdvise"], served.Calls);
    }

    /// <summary>Holds one text as CF_UNICODETEXT, and records the calls that reach it.</summary>
    private sealed class DataObject : IDataObject.Interface
    {
        /// <summary>
        /// One entry per recorded call, in call order; QueryGetData adds its own entry each time
        /// GetData or GetDataHere runs.
        /// </summary>
        internal readonly List<string> Calls = [];
        /// <summary>
        /// When set, Called throws it; SetData still reads and frees the medium first, because it
        /// records only at the end.
        /// </summary>
        internal Exception Fail;
        private string text;

        public HRESULT SetData(FORMATETC* pformatetc, STGMEDIUM* pmedium, BOOL fRelease)
        {
            // Copies the text out of the HGLOBAL, so the object keeps no pointer into caller
            // memory.
            this.text = Marshal.PtrToStringUni(pmedium->u.hGlobal);
            if (fRelease)
            {
                Marshal.FreeHGlobal(pmedium->u.hGlobal);
            }

            return this.Called();
        }

        public HRESULT QueryGetData(FORMATETC* pformatetc)
        {
            this.Called();
            // Succeeds only once SetData has stored a text. Medium and aspect are not checked:
            // cfFormat 2 fails, but cfFormat 13 with tymed 0 would pass.
            return pformatetc->cfFormat == CF_UNICODETEXT && this.text is not null ? HRESULT.S_OK : HRESULT.DV_E_FORMATETC;
        }

        public HRESULT GetData(FORMATETC* pformatetcIn, STGMEDIUM* pmedium)
        {
            // On failure pmedium is left untouched and the code is returned unchanged.
            HRESULT hr = this.QueryGetData(pformatetcIn);
            if (hr.Succeeded)
            {
                *pmedium = new STGMEDIUM { tymed = 1 };
                pmedium->u.hGlobal = Marshal.StringToHGlobalUni(this.text);
            }

            return hr;
        }

        public HRESULT GetDataHere(FORMATETC* pformatetc, STGMEDIUM* pmedium)
        {
            HRESULT hr = this.QueryGetData(pformatetc);
            if (hr.Succeeded)
            {
                fixed (char* chars = this.text)
                {
                    // Copies the text and its terminator, (Length + 1) * 2 bytes, with a 64-byte
                    // limit, so a text longer than 31 chars makes MemoryCopy throw.
                    Buffer.MemoryCopy(chars, (void*)pmedium->u.hGlobal, 64, (this.text.Length + 1) * sizeof(char));
                }
            }

            return hr;
        }

        public HRESULT GetCanonicalFormatEtc(FORMATETC* pformatectIn, FORMATETC* pformatetcOut) => this.Called();

        public HRESULT EnumFormatEtc(uint dwDirection, IEnumFORMATETC** ppenumFormatEtc) => this.Called();

        public HRESULT DAdvise(FORMATETC* pformatetc, uint advf, IAdviseSink* pAdvSink, uint* pdwConnection)
        {
            *pdwConnection = 7;
            return this.Called();
        }

        public HRESULT DUnadvise(uint dwConnection) => this.Called();

        public HRESULT EnumDAdvise(IEnumSTATDATA** ppenumAdvise) => this.Called();

        private HRESULT Called([CallerMemberName] string name = "")
        {
            if (this.Fail is not null)
            {
                throw this.Fail;
            }

            this.Calls.Add(name);
            return HRESULT.S_OK;
        }
    }
}
