/*
 * Supplies text used elsewhere, such as log messages, exception messages and location keys, from
 * one byte table. The static constructor transforms the table in place once. Each property then
 * converts its own slice with UTF-8 and caches the result in GeneratedStrings, so each slice is
 * converted at most once. The 27 properties cover the 400 bytes end to end in order, and each one
 * starts where the one before it ends.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Ace.ResourceLoading
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringResources
    {

        #region GeneratedCode
            /// <summary>
            /// The stored bytes are not the text itself, because the static constructor rewrites
            /// each one before any property reads it. The rewrite depends on a byte's position, so
            /// inserting or removing a byte shifts every later byte and changes what it becomes.
            /// New text therefore belongs at the end, with its bytes prepared for the positions
            /// they will occupy.
            /// </summary>
            internal static byte[] GeneratedData = {
                231,202,
                198,192,200,202,223,
                217,244,198,210,210,
                207,200,202,225,233,
                211,217,203,206,243,
                213,223,192,210,194,
                200,230,197,219,197,
                239,249,252,224,235,
                252,205,253,235,255,
                210,228,245,232,241,
                247,249,254,235,201,
                223,220,215,220,213,
                214,213,227,228,248,
                230,181,143,147,141,
                138,155,155,133,131,
                133,195,140,136,132,
                149,133,151,131,219,
                223,130,206,130,219,
                199,210,212,139,192,
                139,208,164,148,169,
                160,169,174,171,131,
                163,172,166,170,174,
                166,138,142,134,151,
                155,137,129,139,187,
                172,179,168,160,176,
                181,241,241,172,228,
                168,13,11,68,70,
                79,75,73,73,2,
                80,85,66,69,66,
                87,67,79,87,84,
                64,108,90,79,82,
                71,65,83,84,22,
                16,79,5,119,44,
                40,111,111,102,96,
                104,102,35,116,110,
                38,107,107,100,126,
                85,119,57,108,122,
                111,114,103,97,115,
                116,54,113,123,96,
                4,15,72,30,7,
                27,4,77,11,7,
                90,65,52,2,23,
                10,15,9,27,28,
                94,54,24,93,17,
                18,30,31,25,3,
                84,23,47,107,38,
                60,34,35,108,34,
                48,99,37,44,54,
                51,61,23,63,40,
                55,44,44,60,57,
                125,54,54,54,56,
                56,62,32,60,197,
                197,136,202,207,193,
                194,194,214,131,194,
                196,134,201,209,201,
                214,233,221,202,209,
                202,206,222,215,147,
                211,195,211,214,192,
                208,238,171,255,232,
                253,175,226,248,238,
                239,191,247,187,252,
                180,248,201,216,202,
                208,206,203,217,197,
                198,214,194,223,215,
                219,203,198,169,185,
                161,185,186,188,184,
                180,174,166,179,169,
                163,162,176,164,169,
                168,189,180,188,179,
                165,190,189,189,182,
                184,177,162,166,180,
                158,130,135,135,130,
                128,143,140,142,138,
                147,128,146,142,139,
                139,137,184,170,176,
                174,171,155,177,189,
                177,177,189,133,131,
                141,153,111,120,124,
                104,122,102,111,114,
                112,102,115,110,115,
                117,103,96
            };

            /// <summary>
            /// Has one slot per property, indexed in property order; a null slot means that slice
            /// has not been converted yet. A new property needs this array to grow, since an index
            /// of 27 or more would throw IndexOutOfRangeException.
            /// </summary>
            internal static string[] GeneratedStrings = new string[27];

            internal static string LIBRARY_FILE_PROCESSING_FAILED
            {
                 get
                {
                    // The ?? operator returns the cached string when there is one. Otherwise the
                    // assignment converts bytes 0 to 14, stores the result in the slot and returns
                    // it. Lengths count bytes, not characters, so a slice that holds multi-byte
                    // UTF-8 sequences yields a shorter string. Concurrent first reads may each
                    // convert the slice, and the last write stays in the slot.
                    return GeneratedStrings[0] ?? (GeneratedStrings[0] = Encoding.UTF8.GetString(GeneratedData, 0, 15));

                }
            }
            internal static string RESOURCE
            {
                 get
                {
                    // Offset 15 follows directly on the 15 bytes at positions 0 to 14. Every later
                    // property chains the same way, with offset plus length giving the next
                    // property's offset.
                    return GeneratedStrings[1] ?? (GeneratedStrings[1] = Encoding.UTF8.GetString(GeneratedData, 15, 6));

                }
            }
            internal static string RESOURCE_LOAD
            {
                 get
                {
                    return GeneratedStrings[2] ?? (GeneratedStrings[2] = Encoding.UTF8.GetString(GeneratedData, 21, 17));

                }
            }
            internal static string N0
            {
                 get
                {
                    return GeneratedStrings[3] ?? (GeneratedStrings[3] = Encoding.UTF8.GetString(GeneratedData, 38, 3));

                }
            }
            internal static string S
            {
                 get
                {
                    return GeneratedStrings[4] ?? (GeneratedStrings[4] = Encoding.UTF8.GetString(GeneratedData, 41, 1));

                }
            }
            internal static string RESOURCES
            {
                 get
                {
                    return GeneratedStrings[5] ?? (GeneratedStrings[5] = Encoding.UTF8.GetString(GeneratedData, 42, 9));

                }
            }
            internal static string PACKAGES
            {
                 get
                {
                    return GeneratedStrings[6] ?? (GeneratedStrings[6] = Encoding.UTF8.GetString(GeneratedData, 51, 7));

                }
            }
            internal static string MISSING_FEATURE_INITIALIZER___PLEASE_MAKE_SURE_ASSEMBLY_IS
            {
                 get
                {
                    return GeneratedStrings[7] ?? (GeneratedStrings[7] = Encoding.UTF8.GetString(GeneratedData, 58, 36));

                }
            }
            internal static string RESOURCE_LOAD_TAG
            {
                 get
                {
                    return GeneratedStrings[8] ?? (GeneratedStrings[8] = Encoding.UTF8.GetString(GeneratedData, 94, 14));

                }
            }
            internal static string RESOURCE_LOAD_FAILED
            {
                 get
                {
                    return GeneratedStrings[9] ?? (GeneratedStrings[9] = Encoding.UTF8.GetString(GeneratedData, 108, 7));

                }
            }
            internal static string RESOURCE_SUCCESS_LOAD
            {
                 get
                {
                    return GeneratedStrings[10] ?? (GeneratedStrings[10] = Encoding.UTF8.GetString(GeneratedData, 115, 33));

                }
            }
            internal static string RESOURCE_FAILED_LOAD
            {
                 get
                {
                    return GeneratedStrings[11] ?? (GeneratedStrings[11] = Encoding.UTF8.GetString(GeneratedData, 148, 29));

                }
            }
            internal static string RESOURCE_NOT_FOUND_ID
            {
                 get
                {
                    return GeneratedStrings[12] ?? (GeneratedStrings[12] = Encoding.UTF8.GetString(GeneratedData, 177, 27));

                }
            }
            internal static string RESOURCE_ID_CANNOT_BE_NULL
            {
                 get
                {
                    return GeneratedStrings[13] ?? (GeneratedStrings[13] = Encoding.UTF8.GetString(GeneratedData, 204, 35));

                }
            }
            internal static string DEFINITION_CANNOT_BE_NULL
            {
                 get
                {
                    return GeneratedStrings[14] ?? (GeneratedStrings[14] = Encoding.UTF8.GetString(GeneratedData, 239, 34));

                }
            }
            internal static string RESOURCE_WAS_NOT_CREATED
            {
                 get
                {
                    return GeneratedStrings[15] ?? (GeneratedStrings[15] = Encoding.UTF8.GetString(GeneratedData, 273, 25));

                }
            }
            internal static string PATH_SEPARATOR
            {
                 get
                {
                    return GeneratedStrings[16] ?? (GeneratedStrings[16] = Encoding.UTF8.GetString(GeneratedData, 298, 3));

                }
            }
            internal static string PLACEHOLDER
            {
                 get
                {
                    return GeneratedStrings[17] ?? (GeneratedStrings[17] = Encoding.UTF8.GetString(GeneratedData, 301, 3));

                }
            }
            internal static string STATIC_RESOURCE
            {
                 get
                {
                    return GeneratedStrings[18] ?? (GeneratedStrings[18] = Encoding.UTF8.GetString(GeneratedData, 304, 6));

                }
            }
            internal static string SCRIPT
            {
                 get
                {
                    return GeneratedStrings[19] ?? (GeneratedStrings[19] = Encoding.UTF8.GetString(GeneratedData, 310, 15));

                }
            }
            internal static string STYLE
            {
                 get
                {
                    return GeneratedStrings[20] ?? (GeneratedStrings[20] = Encoding.UTF8.GetString(GeneratedData, 325, 10));

                }
            }
            internal static string ASSEMBLY
            {
                 get
                {
                    return GeneratedStrings[21] ?? (GeneratedStrings[21] = Encoding.UTF8.GetString(GeneratedData, 335, 8));

                }
            }
            internal static string LOCALISATION
            {
                 get
                {
                    return GeneratedStrings[22] ?? (GeneratedStrings[22] = Encoding.UTF8.GetString(GeneratedData, 343, 13));

                }
            }
            internal static string LOCATION_TYPE
            {
                 get
                {
                    return GeneratedStrings[23] ?? (GeneratedStrings[23] = Encoding.UTF8.GetString(GeneratedData, 356, 12));

                }
            }
            internal static string TMP_RES_PATH_KEY
            {
                 get
                {
                    return GeneratedStrings[24] ?? (GeneratedStrings[24] = Encoding.UTF8.GetString(GeneratedData, 368, 12));

                }
            }
            internal static string POST
            {
                 get
                {
                    return GeneratedStrings[25] ?? (GeneratedStrings[25] = Encoding.UTF8.GetString(GeneratedData, 380, 5));

                }
            }
            internal static string TEXT_ASP_NET
            {
                 get
                {
                    // The last slice, 385 plus 15, ends at 400, which is the table's full length;
                    // a slice that reached past the table would make GetString throw an
                    // ArgumentOutOfRangeException.
                    return GeneratedStrings[26] ?? (GeneratedStrings[26] = Encoding.UTF8.GetString(GeneratedData, 385, 15));

                }
            }
        #endregion

        /// <summary>
        /// C# runs a static constructor once, after the static field initialisers and before the
        /// first access to any static member, so no property can read the table before this loop
        /// has rewritten it. Running the loop a second time would undo it, because XOR with the
        /// same mask twice restores the original byte.
        /// </summary>
        static StringResources()
        {
            for (var index = 0; index < GeneratedData.Length; index++)
            {
                // Each byte is XORed with its index and with 170. The index is an int, so above
                // 255 only its low eight bits survive the cast back to byte. The mask therefore
                // repeats every 256 positions, and position 256 gets the same mask as position 0.
                GeneratedData[index] = (byte)((GeneratedData[index] ^ index) ^ 170);
            }

            
        }
    }

}
