/*
 * Serves one fixed text as IDataObject: QueryGetData accepts only CF_UNICODETEXT on an HGLOBAL
 * medium, GetData runs that same check before copying the text into a new HGLOBAL, and the other
 * members answer E_NOTIMPL.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

/// <summary>A data object that holds one text, and gives it out as CF_UNICODETEXT in an HGLOBAL.</summary>
internal sealed unsafe class TextDataObject(string text) : IDataObject.Interface
{
    internal const ushort CF_UNICODETEXT = 13;
    internal const uint TYMED_HGLOBAL = 1;
    private static readonly HRESULT E_NOTIMPL = (HRESULT)unchecked((int)0x80004001);

    public HRESULT GetData(FORMATETC* pformatetcIn, STGMEDIUM* pmedium)
    {
        // On failure the caller's medium is left as it was.
        HRESULT hr = this.QueryGetData(pformatetcIn);
        if (hr.Succeeded)
        {
            *pmedium = new STGMEDIUM { tymed = TYMED_HGLOBAL };
            // Makes a fresh null-terminated copy that the caller owns and frees, as the example
            // program does with FreeHGlobal.
            pmedium->u.hGlobal = Marshal.StringToHGlobalUni(text);
        }

        return hr;
    }

    /// <summary>
    /// tymed is a bit set, so a request including the HGLOBAL bit matches: 3 passes, 4 fails.
    /// Aspect and index are not checked.
    /// </summary>
    public HRESULT QueryGetData(FORMATETC* pformatetc) =>
        pformatetc->cfFormat == CF_UNICODETEXT && (pformatetc->tymed & TYMED_HGLOBAL) != 0 ? HRESULT.S_OK : HRESULT.DV_E_FORMATETC;

    public HRESULT GetDataHere(FORMATETC* pformatetc, STGMEDIUM* pmedium) => E_NOTIMPL;

    public HRESULT GetCanonicalFormatEtc(FORMATETC* pformatectIn, FORMATETC* pformatetcOut) => E_NOTIMPL;

    public HRESULT SetData(FORMATETC* pformatetc, STGMEDIUM* pmedium, BOOL fRelease) => E_NOTIMPL;

    public HRESULT EnumFormatEtc(uint dwDirection, IEnumFORMATETC** ppenumFormatEtc) => E_NOTIMPL;

    public HRESULT DAdvise(FORMATETC* pformatetc, uint advf, IAdviseSink* pAdvSink, uint* pdwConnection) => E_NOTIMPL;

    public HRESULT DUnadvise(uint dwConnection) => E_NOTIMPL;

    public HRESULT EnumDAdvise(IEnumSTATDATA** ppenumAdvise) => E_NOTIMPL;
}
