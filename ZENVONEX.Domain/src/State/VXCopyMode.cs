/*
 * Direction of a copy: receive or transmit.
 */
namespace ZENVONEX.Domain.State;

public enum VXCopyMode
{
    Receive = 0x00,
    Transmit = 0x01,
}
