/*
 * Product speed codes, where 0xff marks that no speed can be chosen.
 */
namespace ZENVONEX.Domain.Product;

public enum VXProductVelocity
{
    Default = 0x00,
    Silent = 0x01,
    Fast = 0x02,
    NotSupported = 0xff,
}
