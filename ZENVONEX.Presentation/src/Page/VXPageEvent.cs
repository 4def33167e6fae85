/*
 * Events a page or one of its rows reports. The Button values come from a row's own buttons and
 * reach only the page that holds the row; the page turns them into the Product, Scene, Connection
 * and Setup values that the page manager acts on.
 */
namespace ZENVONEX.Presentation.View.Page;

public enum VXPageEvent
{
    // Row buttons
    ButtonEdit,
    ButtonExpand,
    ButtonRun,
    ButtonTrash,
    ButtonSilentMode,
    ButtonChannel,
    ButtonBlocked,
    ButtonSetup,
    ButtonWink,
    ButtonOneWay,

    // Products
    ProductEdit,
    ProductReceive,
    ProductSearch,
    ProductCopy,
    ProductWink,
    ProductOneWay,
    ProductDelete,

    // Scenes
    SceneEdit,
    SceneExpand,
    SceneSilentMode,
    SceneRecord,
    SceneRun,
    SceneDelete,

    // Connections
    ConnectionInput,
    ConnectionInputAdd,
    ConnectionInputChannel,
    ConnectionInputBlocked,
    ConnectionInputSilentMode,
    ConnectionInputEdit,
    ConnectionInputDelete,
    ConnectionOutput,

    // Setup
    SetupDeviceManagement,
    SetupSoftwareUpdate,
    SetupSerialSetup,
    SetupSystemLogs,
    SetupDeleteData,
    SetupResetFactory,
    SetupGenerateKey,
    SetupRepairKey,
    SetupCopyProducts,
    SetupReboot,
    SetupSelectFile,
    SetupUploadFile,
}
