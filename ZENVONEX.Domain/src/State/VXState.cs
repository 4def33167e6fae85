/*
 * Holds the gateway's version, hardware and state fields, and decides whether its firmware is too
 * old to use by testing three version fields against fixed minimums.
 */
namespace ZENVONEX.Domain.State;

public class VXState
{
  public byte                       CommandVersion          = 0; // [0x01] rw
  public byte                       FirmwareMajorVersion    = 0; // [0x01] r-
  public byte                       FirmwareMinorVersion    = 0; // [0x01] r-
  public byte                       BranchID                = 0; // [0x01] r-
  public ushort                     Build                   = 0; // [0x02] r-
  public byte                       HardwareVersion         = 0; // [0x01] r-
  public byte                       ProductGroup            = 0; // [0x01] r-
  public byte                       ProductType             = 0; // [0x01] r-
  public ushort                     ProtocolMajorVersion    = 0; // [0x02] r-
  public ushort                     ProtocolMinorVersion    = 0; // [0x02] r-
  public VXDomainState              State                   = 0; // [0x01] r-
  public VXDomainSubState           SubState                = 0; // [0x01] r-
  
  private int MIN_VERSION_MAJOR = 1;
  private int MIN_VERSION_MINOR = 1;
  private int MIN_VERSION_BUILD = 2;
  
  /// <summary>
  /// Compares major, minor and then build against the constants above; the first field that
  /// differs from its minimum decides, so 2.0 is newer than 1.1.
  /// </summary>
  public bool InvalidVersion()
  {
    // check if firmware version used by the io interface is too old

    if (FirmwareMajorVersion != MIN_VERSION_MAJOR)
    {
      return FirmwareMajorVersion < MIN_VERSION_MAJOR;
    }
    if (FirmwareMinorVersion != MIN_VERSION_MINOR)
    {
      return FirmwareMinorVersion < MIN_VERSION_MINOR;
    }
    // Only the high byte of Build is compared: 0x0210 shifts to 2 and passes, while 0x01FF shifts
    // to 1 and is invalid.
    if (Build  >> 8 < MIN_VERSION_BUILD)
    {
      return true;
    }
    return false;
  }

}
