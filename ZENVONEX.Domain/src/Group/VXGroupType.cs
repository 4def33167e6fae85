/*
 * Kinds of product group, from a user group to a whole house.
 */
namespace ZENVONEX.Domain.Group;

public enum VXGroupType
{
    User = 0,
    Room = 1,
    House = 2,
}
