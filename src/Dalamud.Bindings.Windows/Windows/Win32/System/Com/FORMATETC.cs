/*
 * Describes requested data: clipboard format, target device, aspect, index and medium bits.
 */
namespace Windows.Win32.System.Com;

internal unsafe partial struct FORMATETC
{
    internal ushort cfFormat;
    internal void* ptd;
    internal uint dwAspect;
    internal int lindex;
    internal uint tymed;
}
