/*
 * One product's entry in a scene: its index, the parameter ID and the position value.
 */
namespace ZENVONEX.Domain.Scene;

using Command;

public struct VXSceneInformation
{
    public byte Index;

    public byte ParameterID;

    public VXPosition ParameterValue;
}
