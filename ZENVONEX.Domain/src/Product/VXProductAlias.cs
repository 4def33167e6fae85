/*
 * Pairs a 16-bit alias type with a 16-bit alias value for a product.
 */
namespace ZENVONEX.Domain.Product;

public struct VXProductAlias
{
    public ushort Type;
    public ushort Value;
}
