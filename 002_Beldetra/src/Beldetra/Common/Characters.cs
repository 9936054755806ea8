/*
 * Names seven characters by short codes, with Undef last at value 7.
 */
namespace Beldetra.Common
{
    public enum Characters
    {
        CE,
        AJ,
        AB,
        PM,
        EDI,
        KF,
        GT,
        Undef
    }
}
