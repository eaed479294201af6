/*
 * Holds a boolean as an int: true is stored as 1, and any nonzero value reads back as true.
 */
namespace Windows.Win32.Foundation;

internal readonly partial struct BOOL
{
    internal readonly int Value;

    internal BOOL(bool value) => this.Value = value ? 1 : 0;

    public static implicit operator bool(BOOL value) => value.Value != 0;

    public static implicit operator BOOL(bool value) => new BOOL(value);
}
