/*
 * Codes for the source of a command, from USER at 0x01 to EMERGENCY at 0xFF.
 */
namespace ZENVONEX.Domain.State;

public enum VXCommandOriginator
{
    USER = 0x01,
    RAIN = 0x02,
    TIMER = 0x03,
    UPS = 0x05,
    SAAC = 0x08,
    WIND = 0x09,
    LOAD_SHEDDING = 0x0B,
    LOCAL_LIGHT = 0x0C,
    ENVIRONMENT_SENSOR = 0x0D,
    EMERGENCY = 0xFF
}
