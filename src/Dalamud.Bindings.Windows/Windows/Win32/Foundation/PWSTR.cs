/*
 * Wraps a pointer to a null-terminated UTF-16 string; ToString copies it, or gives null for a null
 * pointer.
 */
namespace Windows.Win32.Foundation;

internal unsafe readonly partial struct PWSTR
{
    internal readonly char* Value;

    internal PWSTR(char* value) => this.Value = value;

    public static implicit operator PWSTR(char* value) => new PWSTR(value);

    public override string ToString() => this.Value is null ? null : new string(this.Value);
}
