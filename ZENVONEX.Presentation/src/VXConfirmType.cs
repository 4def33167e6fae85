/*
 * Picks the texts and buttons of a VXDialogConfirm: the questions asked before a device command,
 * and the notices shown after a failure or a firmware update.
 */
namespace ZENVONEX.Presentation.View;

public enum VXConfirmType
{
    DeleteDeviceData,
    ResetFactorySettings,
    GenerateKey,
    RepairKey,
    CopyProducts,
    RebootDevice,
    OneWay,
    ScenePrepareFailed,
    SceneRecordFailed,
    PrepareFailed,
    FirmwareSuccess,
}
