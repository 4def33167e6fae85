/*
 * Describes one product known to the gateway: its address, type data, position and timing values,
 * aliases and the groups it belongs to. ProductName returns a stored name or, when none is set,
 * builds one from a translated type label and the product's place among products of the same type.
 * It gets that place from the domain passed to the constructor. Group membership is kept in
 * GroupList through AddGroup, RemoveGroup and IsInGroup.
 */
using ZENVONEX.Common;
using ZENVONEX.Domain.State;

namespace ZENVONEX.Domain.Product;

public class VXProduct
{
  public byte                             Index              = 0;   // [0x01] r-
  public ushort                           SortOrder          = 0;   // [0x02] rw
  public uint                             Address            = 0;   // [0x04] r-
  public byte                             Placement          = 0;   // [0x01] rw // PlacementIndex
  public string? ProductName
  {
    get { return GetName(); }
    set { SetName(value);  }
  }
  public VXProductVelocity                Velocity           = VXProductVelocity.Default; // [0x01] rw
  public VXProductType                    Type               = VXProductType.AllTypes; // [0x01] r-
  public byte                             SubType            = 0; // [0x01] r-
  public byte                             Group              = 0; // [0x01] r- // ProductGroup
  public byte                             ProductType        = 0; // [0x01] r-
  public VXProductVariation               Variation          = VXProductVariation.NotSet; // [0x1] r-
  public VXProductPowerMode               PowerMode          = VXProductPowerMode.Undefined; // [0x01] r-
  public bool                             IOMembership       = false; // [0x01] r-
  public bool                             RFSupport          = false; // [0x01] r-
  public byte                             TurnaroundTime     = 0; // [0x01] rw
  public VXProductManufacturer            ManufacturerID     = VXProductManufacturer.Undefined; // [0x02] r-
  public uint                             BackboneReference  = 0; // [0x04] r-
  public byte                             BuildNumber        = 0; // [0x01] r-
  public string                           SerialNumber       = "";  // [0x09] r-
  public VXProductState                   State              = VXProductState.Unknown; // [0x04] r-
  public ushort                           CurrentPosition    = 0; // [0x02] r-
  public ushort                           TargetPosition     = 0; // [0x02] r-
  public List<ushort>                     ParameterCurrentPosition = new List<ushort>(); // [0x20] r-
  public ushort                           RemainingTime      = 0xffff; // [0x02] r-
  public uint                             TimeStamp          = 0xffffffff; // TimeStamp // [0x04] r-
  public List<VXProductAlias>             AliasList          = new List<VXProductAlias>();
  public List<int>                        GroupList          = new List<int>();

  /// <summary>
  /// Only read by the name fallback in GetName.
  /// </summary>
  private         IVXDomain?              _domain;
  private         string                  _name              = "";

  public override string ToString()
  {
    return $"{Index} {Type} {ProductName} {SerialNumber}";
  }
  public VXProduct(IVXDomain? domain)
  {
    _domain = domain;
  }

  /// <summary>
  /// Keeps GroupList free of duplicates, so adding a group twice leaves one entry.
  /// </summary>
  public void AddGroup(int group)
  {
    if (!GroupList.Contains(group))
    {
      GroupList.Add(group);
    }
  }

  /// <summary>
  /// Removing a group the product is not in does nothing.
  /// </summary>
  public void RemoveGroup(int group)
  {
    if (GroupList.Contains(group))
    {
      GroupList.Remove(group);
    }
  }
  public bool IsInGroup(int group)
  {
    return GroupList.Contains(group);
  }
  private string? GetName()
  {
    if (_name == null || _name.Length == 0)
    {
        // For an unnamed product the translation key is "product_type_" plus the lowercase enum
        // name. If the trimmed translation is X and the product is second in the domain's list of
        // that type, the result is "X 2", because one is added to the zero-based IndexOf; without
        // a domain it is not in any list and gets "X 0", as a product missing from the list does.
        return VXLanguage.Translate("product_type_" + Type.ToString().ToLower()).Trim() + " " + ( (_domain?.ProductListWithType(Type).IndexOf(this) ?? -1) + 1 ).ToString();
    }
    else
    {
        return _name;
    }
  }
  private void   SetName(string? name)
  {
    // A null or empty value is stored as given and makes the getter generate the name again.
    _name = name!;   
  }

}
