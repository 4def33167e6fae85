/*
 * Progress of a boot loader step: waiting, ready or failed.
 */
namespace ZENVONEX.Domain;

public enum VXDomainBootLoaderStatus
{
    Waiting = 0,
    Ready = 1,
    Failed = 2
}
