/*
 * Codes that turn winking off or on.
 */
namespace ZENVONEX.Domain.State;

public enum VXWinkState
{
    Disable = 0x00,
    Enable = 0x01,
}
