/*
 * Public string constants that name resource types; each value equals its constant's own
 * identifier, so callers can compare against a named constant instead of a literal.
 */
using System.Runtime.CompilerServices;

namespace Ace.ResourceLoading.Locations
{
    [ScriptIgnore]
    [ScriptImport]
    public static class LocationsValueObject
    {
        public const string STATIC_RESOURCE =  "STATIC_RESOURCE";
        public const string SCRIPT = "SCRIPT";
        public const string STYLE = "STYLE";
        public const string ASSEMBLY = "ASSEMBLY";
        public const string ScriptGlobal = "ScriptGlobal";
        public const string LOCALISATION = "LOCALISATION";
    }
}
