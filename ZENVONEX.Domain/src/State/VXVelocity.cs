/*
 * Scene run speeds: default, slow or fast.
 */
namespace ZENVONEX.Domain.State;

public enum VXVelocity
{
    Default = 0x00,
    Slow = 0x01,
    Fast = 0x02,
}
