namespace Windows.Win32.System.Com;

internal partial struct IEnumSTATDATA
{
}
