/*
 * Full setup of one contact input: what it drives, the command it sends, and its success and error
 * outputs.
 */
namespace ZENVONEX.Domain;

using Product;

public struct VXDomainContactInput
{
    public byte Index;
    public VXDomainContactInputType Type;
    public byte ActionID;
    public VXDomainCommandOriginator Origin;
    public byte PriorityLevel;
    public byte ParameterID;
    public ushort Position;
    public VXProductVelocity Velocity;
    public VXDomainLockPriority LockPriority;
    /// <summary>
    /// ParameterList is an array, so copying this struct copies only the reference and both copies
    /// share the same bytes; a default value leaves it null.
    /// </summary>
    public byte[] ParameterList;
    public byte OutputSuccess;
    public byte OutputError;
}
