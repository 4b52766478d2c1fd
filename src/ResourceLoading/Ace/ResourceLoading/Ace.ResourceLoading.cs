/*
 * Declares an empty class marked ScriptImport, with no members of its own.
 */
using System.Runtime.CompilerServices;

namespace Ace.ResourceLoading.Ace.ResourceLoading
{
    [ScriptImport]
    public class Preserve
    {
    }
}
