/*
 * Codes for what a contact input is assigned to: nothing, a scene, a group or a product.
 */
namespace ZENVONEX.Domain.Connection;

public enum VXConnectionAssignment {
  NotAssigned = 0x00,
  Scene = 0x01,
  Group = 0x02,
  Product = 0x03,
}
