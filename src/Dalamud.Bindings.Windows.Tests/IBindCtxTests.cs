/*
 * Serves a recording BindCtx as a native IBindCtx* through InterfaceComWrappers, then calls it
 * back either through the struct's methods or straight through vtable slots. BindCtx keeps bind
 * options as one struct copy and logs every other call through Called, which takes the method name
 * from CallerMemberName and throws Fail when that is set. The assertions read that log and the
 * HRESULTs to see what crossed the native boundary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Xunit;

namespace Dalamud.Bindings.Windows.Tests;

// Each test serves a C# IBindCtx.Interface as an IBindCtx* and calls it back through the struct,
// so every call runs through both the calling and the serving side of the bindings.
public unsafe class IBindCtxTests
{
    [Fact]
    public void BindOptionsSetThroughSetBindOptionsComeBackFromGetBindOptions()
    {
        IBindCtx* bindCtx = InterfaceComWrappers.GetComPointer<IBindCtx>(new BindCtx());
        // One builder supplies both the value set and the value expected; cbStruct is
        // sizeof(BIND_OPTS), 16 bytes for four uint fields.
        static BIND_OPTS Set() => new() { cbStruct = (uint)sizeof(BIND_OPTS), grfFlags = 1, grfMode = 0x12, dwTickCountDeadline = 5000 };
        bindCtx->SetBindOptions(Set());

        // cbStruct must be at least 16 or GetBindOptions refuses; at exactly 16 all four stored
        // fields are copied back.
        var got = new BIND_OPTS { cbStruct = (uint)sizeof(BIND_OPTS) };
        bindCtx->GetBindOptions(ref got);
        Assert.Equal(Set(), got);

        // cbStruct 0 is below 16, so the object answers E_INVALIDARG, and the test expects the
        // struct call to throw an exception carrying that HResult.
        var tooSmall = default(BIND_OPTS);
        var thrown = Assert.ThrowsAny<Exception>(() => bindCtx->GetBindOptions(ref tooSmall));
        Assert.Equal(E_INVALIDARG, thrown.HResult);
    }

    [Fact]
    public void QueryInterfaceAnswersForIBindCtxOnly()
    {
        IBindCtx* bindCtx = InterfaceComWrappers.GetComPointer<IBindCtx>(new BindCtx());

        // ComputeVtables gives each object a single IBindCtx entry, so asking for IBindCtx returns
        // the pointer already held, while the IDataObject IID fails with E_NOINTERFACE.
        Assert.Equal(HRESULT.S_OK, bindCtx->QueryInterface<IBindCtx>(out IBindCtx* same));
        Assert.True(same == bindCtx);
        Assert.Equal(unchecked((int)0x80004002) /* E_NOINTERFACE */, bindCtx->QueryInterface(IDataObject.IID_Guid, out void* other).Value);
    }

    [Fact]
    public void EachSlotReachesTheObjectsMethodOfItsName()
    {
        var served = new BindCtx();
        IBindCtx* bindCtx = InterfaceComWrappers.GetComPointer<IBindCtx>(served);
        // A COM object's first field is its vtable pointer; reading it lets each slot be called
        // directly with the object as first argument.
        IBindCtx.Vtbl* vtbl = *(IBindCtx.Vtbl**)bindCtx;
        var punk = (IUnknown*)bindCtx;
        IUnknown* param;
        IEnumString* enumString;
        IRunningObjectTable* table;

        // BindCtx never writes the out arguments, so param, enumString and table stay unset; only
        // the recorded names are checked.
        vtbl->RegisterObjectBound_4(bindCtx, punk);
        vtbl->RevokeObjectBound_5(bindCtx, punk);
        vtbl->ReleaseBoundObjects_6(bindCtx);
        vtbl->GetRunningObjectTable_9(bindCtx, &table);
        // fixed pins the literal for the native calls; BindCtx reads it back through PWSTR,
        // recording names such as RegisterObjectParam(key).
        fixed (char* key = "key")
        {
            vtbl->RegisterObjectParam_10(bindCtx, key, punk);
            vtbl->GetObjectParam_11(bindCtx, key, &param);
            vtbl->EnumObjectParam_12(bindCtx, &enumString);
            vtbl->RevokeObjectParam_13(bindCtx, key);
        }

        Assert.Equal(
            ["RegisterObjectBound", "RevokeObjectBound", "ReleaseBoundObjects", "GetRunningObjectTable", "RegisterObjectParam(key)", "GetObjectParam(key)", "EnumObjectParam", "RevokeObjectParam(key)"],
            served.Calls);
    }

    [Fact]
    public void ExceptionInsideTheObjectReachesTheCallerAsItsHResult()
    {
        // Fail makes Called throw before it records anything, so RevokeObjectParam never returns
        // normally and the slot must report the exception's HResult instead.
        IBindCtx* bindCtx = InterfaceComWrappers.GetComPointer<IBindCtx>(new BindCtx { Fail = new InvalidOperationException() });
        IBindCtx.Vtbl* vtbl = *(IBindCtx.Vtbl**)bindCtx;

        fixed (char* key = "key")
        {
            Assert.Equal(new InvalidOperationException().HResult, vtbl->RevokeObjectParam_13(bindCtx, key).Value);
        }
    }

    private const int E_INVALIDARG = unchecked((int)0x80070057);

    /// <summary>Holds bind options, and records the calls that reach it with the key they name.</summary>
    private sealed class BindCtx : IBindCtx.Interface
    {
        /// <summary>
        /// Filled in call order by Called, each entry the member name plus an optional key suffix.
        /// </summary>
        internal readonly List<string> Calls = [];
        /// <summary>
        /// When set, every method that goes through Called throws it; SetBindOptions and
        /// GetBindOptions do not use Called and ignore it.
        /// </summary>
        internal Exception Fail;
        private BIND_OPTS options;

        public HRESULT SetBindOptions(BIND_OPTS* pbindopts)
        {
            // Copies the whole struct, cbStruct included, so GetBindOptions later writes back
            // exactly what was set.
            this.options = *pbindopts;
            return HRESULT.S_OK;
        }

        public HRESULT GetBindOptions(BIND_OPTS* pbindopts)
        {
            // A smaller declared size gets E_INVALIDARG with nothing written; a larger one gets
            // only these 16 bytes, with cbStruct overwritten by the stored value.
            if (pbindopts->cbStruct < sizeof(BIND_OPTS))
            {
                return (HRESULT)E_INVALIDARG;
            }

            *pbindopts = this.options;
            return HRESULT.S_OK;
        }

        public HRESULT RegisterObjectBound(IUnknown* punk) => this.Called();

        public HRESULT RevokeObjectBound(IUnknown* punk) => this.Called();

        public HRESULT ReleaseBoundObjects() => this.Called();

        public HRESULT GetRunningObjectTable(IRunningObjectTable** pprot) => this.Called();

        public HRESULT RegisterObjectParam(PWSTR pszKey, IUnknown* punk) => this.Called($"({pszKey})");

        public HRESULT GetObjectParam(PWSTR pszKey, IUnknown** ppunk) => this.Called($"({pszKey})");

        public HRESULT EnumObjectParam(IEnumString** ppenum) => this.Called();

        public HRESULT RevokeObjectParam(PWSTR pszKey) => this.Called($"({pszKey})");

        /// <summary>
        /// CallerMemberName fills name with the calling method, so each one-line member logs itself
        /// without spelling out its name.
        /// </summary>
        private HRESULT Called(string key = "", [CallerMemberName] string name = "")
        {
            if (this.Fail is not null)
            {
                throw this.Fail;
            }

            this.Calls.Add(name + key);
            return HRESULT.S_OK;
        }
    }
}
