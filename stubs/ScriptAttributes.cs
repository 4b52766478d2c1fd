// Stand-in for the attributes of the C#-to-JavaScript script compiler that this source was
// written for. No registry serves them; under .NET they only mark types and do nothing.
using System;

namespace System.Runtime.CompilerServices
{
    public sealed class ScriptImportAttribute : Attribute
    {
    }

    public sealed class ScriptIgnoreAttribute : Attribute
    {
    }
}
