/*
 * Whether a product stays awake or runs in low-power mode.
 */
namespace ZENVONEX.Domain.Product;

public enum VXProductPowerMode
{
    AlwaysAlive = 0x00,
    LowPowerMode = 0x01,
    Undefined = 0xff,
}
