/*
 * One node's parameter ID and 16-bit value within a scene.
 */
namespace ZENVONEX.Domain;

public struct VXDomainSceneNode
{
    public byte Index;
    public byte ParameterID;
    public ushort ParameterValue;
}
