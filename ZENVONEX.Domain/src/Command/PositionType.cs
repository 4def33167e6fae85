/*
 * Marks a position as absolute or relative.
 */
namespace ZENVONEX.Domain.Command;

public enum PositionType
{
    Absolute,
    Relative
}
