/*
 * Command priority levels, numbered from human protection at 0 to comfort level 2 at 5.
 */
namespace ZENVONEX.Domain.State;

public enum VXPriorityLevel
{
    HumanProtection = 0x00,
    EnvironmentProtection = 0x01,
    UserLevel1 = 0x02,
    UserLevel2 = 0x03,
    ComfortLevel1 = 0x04,
    ComfortLevel2 = 0x05,
}
