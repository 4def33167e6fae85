/*
 * Product execution state codes; they are not listed in numeric order, 0x02 has no member, and
 * 0xFF means unknown.
 */
namespace ZENVONEX.Domain.Product;

public enum VXProductState {
  Idle = 0x00,
  WaitingForPower = 0x03,
  Executing = 0x04,
  Done = 0x05,
  Error = 0x01,
  Unknown = 0xFF,
}
