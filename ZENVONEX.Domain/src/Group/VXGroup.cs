/*
 * Holds a group of products with its name, sort order, placement, velocity, variation, type and
 * revision. The copy constructor and Assign duplicate another group so that the copy can be
 * changed without touching the source.
 */
using ZENVONEX.Common;
using ZENVONEX.Domain.Connection;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.State;

namespace ZENVONEX.Domain.Group;

public class VXGroup
{
  /// <summary>
  /// Marks a group that has no gateway index yet; new groups start with it.
  /// </summary>
  public const byte INDEX_INVALID = 0xff;
  public byte                             Index              = INDEX_INVALID; // [0x01] r-
  public ushort                           SortOrder          = 0;   // [0x02] rw
  public byte                             PlacementIndex     = 0;   // [0x01] rw
  public string                           Name;                     // [0x1f] rw
  public VXVelocity                       Velocity           = VXVelocity.Default; // [0x01] rw
  public VXProductVariation               Variation;

  public VXGroupType                      GroupType          = VXGroupType.Room;
  public List<int>                        ProductList;  // [0x20]
  public ushort                           Revision           = 0; // [0x02] r-

  public VXGroup(string name)
  {
    Name = name;
    ProductList = new List<int>();
  }

  public VXGroup(VXGroup group)
  {
    Assign(group);
  }

  public void Assign(VXGroup group)
  {
    Index           = group.Index;
    SortOrder       = group.SortOrder;
    PlacementIndex  = group.PlacementIndex;
    Name            = group.Name;
    Velocity        = group.Velocity;
    Variation       = group.Variation;
    GroupType       = group.GroupType;
    // A new list is made so that adding or removing products on the copy does not change the
    // source group's list.
    ProductList     = new List<int>(group.ProductList);
    Revision        = group.Revision;
  }
}
