/*
 * Gateway sub-states: configuration modes from 0 to 4, handler modes from 0x80, and WaitingForIdle
 * at 0xff.
 */
namespace ZENVONEX.Domain;

public enum VXDomainSubState
{
    Idle = 0,
    InServiceHandler = 1,
    InSceneConfiguration = 2,
    InServiceConfiguration = 3,
    InContactInputConfiguration = 4,

    InCommandHandler = 0x80,
    InActivateGroupHandler = 0x81,
    InActivateSceneHandler = 0x82,

    WaitingForIdle = 0xff,
}
