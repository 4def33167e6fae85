/*
 * Lock priority modes, including one that keeps the current setting.
 */
namespace ZENVONEX.Domain;

public enum VXDomainLockPriorityMode
{
    Disable = 0x00,
    Enable = 0x01,
    EnableAll = 0x02,
    KeepCurrent = 0x03,
}
