/*
 * Models an input connection that ties a switch to a product, group or scene, together with the
 * command values it sends. ActionID names the target and Assignment says which kind of target it
 * is. ProductCount uses the domain to find a group by that ID and count its products. The
 * domain-aware constructor pairs a new connection with an existing one and links each to the
 * other, while Assign and the copy constructor copy fields without the domain.
 */
using ZENVONEX.Domain.Command;
using ZENVONEX.Domain.Group;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.Scene;
using ZENVONEX.Domain.State;

namespace ZENVONEX.Domain.Connection;

/// <summary>
/// Being a struct, default(VXConnectionOutputList) or an array of them skips this constructor and
/// leaves ConnectionList null; only new VXConnectionOutputList() sets Type to OK and an empty list.
/// </summary>
public struct VXConnectionOutputList
{
  public VXConnectionOutputType       Type;
  public List<int>                    ConnectionList;

  public          VXConnectionOutputList()
  {
    Type = VXConnectionOutputType.OK;
    ConnectionList = new List<int>();

  }
}
public class VXConnection
{
  public const byte                       ACTION_INVALID = 0xff;
  public const byte                       CONNECTION_INPUT_INVALID = 0x0a;

  public const byte                       CONNECTION_OUTPUT_COUNT  = 5;


  /// <summary>
  /// Starts at the invalid input marker until a real input index is set.
  /// </summary>
  public byte                             Index              = CONNECTION_INPUT_INVALID; // [0x01] r-
  public VXConnectionAssignment           Assignment         = VXConnectionAssignment.Group;
  public byte                             ActionID           = ACTION_INVALID;
  public VXCommandOriginator              CommandOriginator  = VXCommandOriginator.USER;
  public VXPriorityLevel                  PriorityLevel      = VXPriorityLevel.UserLevel2;
  public byte                             ParameterID        = 0;
  public VXPosition                       Position           = new VXPosition();
  public VXProductVelocity                Velocity           = VXProductVelocity.Default;
  public byte                             LockPriorityLevel  = 0;
  public byte                             PLI_3              = 0;
  public byte                             PLI_4              = 0;
  public byte                             PLI_5              = 0;
  public byte                             PLI_6              = 0;
  public byte                             PLI_7              = 0;
  public byte                             OutputOK           = 0;
  public byte                             OutputError        = 0;
  public    VXConnection?                 LinkedConnection   = null;
  public VXPosition                       LinkedPosition     = new VXPosition();
  public int                              ProductCount
  {
    get
    {
      return GetProductCount();
    }
  }

  private IVXDomain?                      _domain            = null;

  public string Name()
  {
    if (_domain == null)
    {
      return "";
    }

    return _domain!.ConnectionName(this);
  }

  public VXConnection(IVXDomain? domain)
  {
    _domain = domain;
  }

  /// <summary>
  /// Copies only the action, outputs, velocity and lock priority; Index, Assignment, Position and
  /// the rest keep their defaults. Both objects then point at each other through LinkedConnection.
  /// </summary>
  public VXConnection(IVXDomain? domain, VXConnection connection)
  {
    _domain = domain;
    ActionID = connection.ActionID;
    OutputOK = connection.OutputOK;
    OutputError = connection.OutputError;
    Velocity = connection.Velocity;
    LockPriorityLevel = connection.LockPriorityLevel;
    LinkedConnection = connection;
    connection.LinkedConnection = this;
  }

  public VXConnection(VXConnection connection)
  {
    Assign(connection);
  }

  /// <summary>
  /// _domain is not copied, so a connection made by the copy constructor has a null domain: Name
  /// returns an empty string and ProductCount gives 0 for a group. LinkedConnection is copied as a
  /// reference, so the copy points at the partner while the partner still points at the source.
  /// </summary>
  public void Assign(VXConnection connection)
  {
    Index              = connection.Index;
    Assignment         = connection.Assignment;
    ActionID           = connection.ActionID;
    CommandOriginator  = connection.CommandOriginator;
    PriorityLevel      = connection.PriorityLevel;
    ParameterID        = connection.ParameterID;
    Position.Type      = connection.Position.Type;
    Position.Value     = connection.Position.Value;
    Velocity           = connection.Velocity;
    LockPriorityLevel  = connection.LockPriorityLevel;
    PLI_3              = connection.PLI_3;
    PLI_4              = connection.PLI_4;
    PLI_5              = connection.PLI_5;
    PLI_6              = connection.PLI_6;
    PLI_7              = connection.PLI_7;
    OutputOK           = connection.OutputOK;
    OutputError        = connection.OutputError;
    LinkedConnection   = connection.LinkedConnection;
  }

  private int GetProductCount()
  {
    switch (Assignment)
    {
      case VXConnectionAssignment.Product:
        return 1;
      case VXConnectionAssignment.Group:
        // With ActionID 3 and a domain group 3 holding four products, the count is 4; a missing
        // group or a null domain falls through to 0.
        var group = _domain?.GroupWithIndex(ActionID);
        if (group != null)
        {
          return group.ProductList.Count;
        }
        break;
      case VXConnectionAssignment.Scene:
        return 0;
    }
    return 0;
  }
  

}
