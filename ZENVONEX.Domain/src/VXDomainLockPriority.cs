/*
 * How long a lock holds: none, Lock30min or Forever.
 */
namespace ZENVONEX.Domain;

public enum VXDomainLockPriority
{
    None = 0,
    Lock30min,
    Forever
}
