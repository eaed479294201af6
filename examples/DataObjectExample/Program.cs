using System;
using System.Runtime.InteropServices;
using Windows.Win32.System.Com;

// With no arguments it prints usage and exits with code 1.
if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project examples/DataObjectExample -- \"some text\"");
    return 1;
}

unsafe
{
    // Serve a C# data object as an IDataObject*, then read it back through that pointer as native code would.
    IDataObject* dataObject = InterfaceComWrappers.GetComPointer<IDataObject>(new TextDataObject(string.Join(' ', args)));
    // lindex -1 asks for all content. tymed must include HGLOBAL to pass TextDataObject's check.
    var text = new FORMATETC { cfFormat = TextDataObject.CF_UNICODETEXT, dwAspect = 1 /* DVASPECT_CONTENT */, lindex = -1, tymed = TextDataObject.TYMED_HGLOBAL };
    Console.WriteLine($"QueryGetData(CF_UNICODETEXT): {dataObject->QueryGetData(text)}");
    dataObject->GetData(text, out STGMEDIUM medium);
    Console.WriteLine($"GetData(CF_UNICODETEXT): {new string((char*)medium.u.hGlobal)}");
    // The caller owns the returned HGLOBAL.
    Marshal.FreeHGlobal(medium.u.hGlobal);
    Console.WriteLine($"QueryGetData(CF_BITMAP): {dataObject->QueryGetData(text with { cfFormat = 2 /* CF_BITMAP */ })}");
    // This drops the single reference that GetComPointer handed out.
    Marshal.Release((nint)dataObject);
}

return 0;
