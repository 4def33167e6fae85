/*
 * What a contact input drives, numbered from zero for not assigned.
 */
namespace ZENVONEX.Domain;

public enum VXDomainContactInputType
{
    NotAssigned,
    Scene,
    ProductGroup,
    SingleNode
}
