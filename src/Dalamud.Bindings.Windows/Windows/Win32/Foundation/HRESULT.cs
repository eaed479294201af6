/*
 * Wraps a COM status code whose sign decides the outcome: zero and positive values succeed,
 * negative ones fail. ThrowOnFailure turns a failure into the matching .NET exception and
 * otherwise returns the value.
 */
using System.Globalization;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

internal readonly partial struct HRESULT
{
    internal readonly int Value;

    internal HRESULT(int value) => this.Value = value;

    public static explicit operator HRESULT(int value) => new HRESULT(value);

    internal bool Succeeded => this.Value >= 0;

    internal bool Failed => this.Value < 0;

    internal HRESULT ThrowOnFailure()
    {
        Marshal.ThrowExceptionForHR(this.Value);
        return this;
    }

    /// <summary>
    /// Prints eight hex digits, so S_OK shows as 0x00000000.
    /// </summary>
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "0x{0:X8}", this.Value);

    internal static readonly HRESULT S_OK = (HRESULT)0;
    internal static readonly HRESULT COR_E_OBJECTDISPOSED = (HRESULT)unchecked((int)0x80131622);
    internal static readonly HRESULT DV_E_FORMATETC = (HRESULT)unchecked((int)0x80040064);
}
