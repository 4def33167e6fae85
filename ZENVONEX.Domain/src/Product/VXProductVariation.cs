/*
 * Window mounting variations, with zero meaning none is set.
 */
namespace ZENVONEX.Domain.Product;

public enum VXProductVariation
{
    NotSet = 0x00,
    TopHung = 0x01,
    Kip = 0x02,
    FlatRoof = 0x03,
    SkyLight = 0x04,
}
