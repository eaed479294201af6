/*
 * Lets generic code read an interface's IID from the type alone.
 */
namespace Windows.Win32;

internal interface IComIID
{
    static abstract ref readonly global::System.Guid Guid { get; }
}
