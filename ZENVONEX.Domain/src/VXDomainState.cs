/*
 * Gateway operating states, numbered from zero for test mode.
 */
namespace ZENVONEX.Domain;

public enum VXDomainState : int
{
    TestMode = 0,
    GatewayNoActuators,
    Gateway,
    BeaconNotConfigured,
    Beacon,
}
