/*
 * Holds a position value with its type, defaulting to absolute and zero.
 */
using System;

namespace ZENVONEX.Domain.Command;

public struct VXPosition
{
  public PositionType                   Type;
  public int                            Value;
  public VXPosition(int value = 0)
  {
    Type = PositionType.Absolute;
    Value = value;
  }
}
