/*
 * Product type codes from 0x01 to 0x18, plus AllTypes at zero; this is the type that product
 * search and filtering accept.
 */
namespace ZENVONEX.Domain.Product;

public enum VXProductType
{
    AllTypes = 0x00,
    VenetianBlind = 0x01,
    RollerShutter = 0x02,
    Awning = 0x03,
    WindowOpener = 0x04,
    GarageOpener = 0x05,
    Light = 0x06,
    GateOpener = 0x07,
    RollingDoorOpener = 0x08,
    Lock = 0x09,
    Blind = 0x0a,
    /// <summary>
    /// No member has the value 0x0b, so casting that number to this enum yields an unnamed value.
    /// </summary>
    Beacon = 0x0c,
    DualShutter = 0x0d,
    HeatingTemperatureInterface = 0x0e,
    OnOffSwitch = 0x0f,
    HorizontalAwning = 0x10,
    ExternalVenetianBlind = 0x11,
    LouvreBlind = 0x12,
    CurtainTrack = 0x13,
    VentilationPoint = 0x14,
    ExteriorHeating = 0x15,
    HeatPump = 0x16,
    IntrusionAlarm = 0x17,
    SwingingShutter = 0x18,
}
