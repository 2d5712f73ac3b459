// Stand-in for the native functions that the stabilizer wrappers' Module1 (003) calls: date and
// time code values, the characters of engine strings and GUIDs; they are the engine functions
// that the media wrappers reach under their own names (Module1.MediaHandles.cs).
using System;

internal unsafe partial class Module1
{
    internal static melveLia.Medulla.DateTime_Type MakeDateTime(long p0, uint p1, long p2)
    {
        return apk(p0, p1, p2);
    }

    internal unsafe static sbyte* NarrowStringData(std.StdStringA* p0)
    {
        return apl(p0);
    }

    internal unsafe static char* WideStringData(std.StdString* p0)
    {
        return apm(p0);
    }

    internal static melveLia.Medulla.Media.TimeCode_Type MakeTimeCode(long p0, long p1, long p2)
    {
        return ati(p0, p1, p2);
    }

    internal static Guid bpa(_GUID* iid)
    {
        return ajv(iid);
    }
}
