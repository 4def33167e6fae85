/*
 * Holds one scene's index, display name, silent-mode flag and the list of scene information
 * entries it carries.
 */
using ZENVONEX.Common;

namespace ZENVONEX.Domain.Scene;

public class VXScene
{
  public byte                             Index              = 0;   // [0x01] r-
  public string                           Name               = ""; // 31
  public bool                             SilentMode;  // [0x01] rw
  public List<VXSceneInformation>         InformationList    = new List<VXSceneInformation>(); 

}
