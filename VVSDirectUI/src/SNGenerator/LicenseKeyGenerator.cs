/*
 * Two enumerations whose underlying integer values equal the lengths their names state, each
 * stepping by 4.
 */
#region Usings
using System.Security.Cryptography;
#endregion

namespace SNGenerator
{
    enum LicenseLength
    {
        SN32 = 32,
        SN28 = 28,
        SN24 = 24,
        SN20 = 20,
        SN16 = 16
    }

    enum LicenseNumLength
    {
        SN12 = 12,
        SN8 = 8,
        SN4 = 4
    }
}
