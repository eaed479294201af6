/*
 * Bind options; cbStruct states the caller's struct size, 16 bytes here.
 */
namespace Windows.Win32.System.Com;

internal partial struct BIND_OPTS
{
    internal uint cbStruct;
    internal uint grfFlags;
    internal uint grfMode;
    internal uint dwTickCountDeadline;
}
