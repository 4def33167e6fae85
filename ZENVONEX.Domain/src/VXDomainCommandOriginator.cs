/*
 * Command originator codes stored as int, naming each source in full, from the user at 0x01 to
 * emergency at 0xff.
 */
namespace ZENVONEX.Domain;

public enum VXDomainCommandOriginator : int
{
    User = 0x01,
    RainSensor = 0x02,
    Timer = 0x03,
    UPS = 0x04,
    StandAloneAutomaticControls = 0x08,
    WindSensor = 0x09,
    LoadShedding = 0x0B,
    LocalLightSensor = 0x0C,
    UnspecificEnvironmentSensor = 0x0D,
    Emergency = 0xff,
}
