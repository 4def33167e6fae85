namespace ZENVONEX.Domain;

/// <summary>
/// A scene with its index, its name and an array of node settings.
/// </summary>
public struct VXDomainScene
{
    public byte Index;
    public string Name;
    public VXDomainSceneNode[] NodeList;
}
