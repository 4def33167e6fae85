/*
 * Group types numbered from zero, adding AllGroup after the three kinds in VXGroupType.
 */
namespace ZENVONEX.Domain;

public enum VXDomainProductGroupType
{
    UserGroup = 0,
    Room,
    House,
    AllGroup
}
