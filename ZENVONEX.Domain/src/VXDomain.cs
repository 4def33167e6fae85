/*
 * The gateway model: holds what the device reported (state and versions, products, scenes, groups
 * and the ten contact-input links) and turns each operation into a request frame. Every operation
 * builds its frame with VXCommand, queues its callback in CommandHandler under the code whose
 * arrival completes it, and returns the frame for the application layer to send. CommandReceived
 * decodes each incoming frame, updates the model and completes the waiting callback; reads that
 * span several notifications complete on the last one. The WaitFor listeners stay registered (one
 * each) and fire on every later matching event.
 */
namespace ZENVONEX.Domain;

using System;
using System.Collections.Generic;
using System.Linq;
using Command;
using Connection;
using Group;
using Product;
using Scene;
using State;
using static Command.VXCommand;

/// <summary>
/// The model lists below are changed only by Received and Clear, with no locking here, so they
/// change on whichever thread calls CommandReceived.
/// </summary>
public class VXDomain : IVXDomain
{
    // -------------------------------------------------------
    // MARK: Variables

    public VXState State { get; } = new();
    /// <summary>
    /// Known products are replaced in place by Index on system-table notifications, and unknown
    /// ones are appended on node-information notifications. They are removed by system-table
    /// updates and by a confirmed delete.
    /// </summary>
    public List<VXProduct> ProductList { get; } = new();
    public List<VXScene> SceneList { get; } = new();
    public List<VXConnection> ConnectionList { get; } = new();
    public List<VXGroup> GroupList { get; } = new();

    /// <summary>
    /// The product types present in ProductList, each once, in type order.
    /// </summary>
    public List<VXProductType> FilterList => ProductList.Select(p => p.Type).Distinct().OrderBy(t => t).ToList();

    /// <summary>
    /// Inputs 0..9 that no link is assigned to yet.
    /// </summary>
    public List<int> AvailableConnectionList
    {
        get
        {
            // The range has CONNECTION_INPUT_INVALID entries, starting at 0. An input is free when
            // no link carries its Index, or its link is NotAssigned. For example, with input 0
            // linked to a product and input 3 NotAssigned, 3 is listed and 0 is not.
            return Enumerable.Range(0, VXConnection.CONNECTION_INPUT_INVALID)
                .Where(i => ConnectionWithIndex(i) is not VXConnection c || c.Assignment == VXConnectionAssignment.NotAssigned)
                .ToList();
        }
    }

    /// <summary>
    /// Outputs 0..4 that no link signals on. A link stores an output as OutputOK/OutputError 1..5
    /// (0 = none), so output n is the stored value n + 1.
    /// </summary>
    public List<int> AvailableOutputList
    {
        get
        {
            // Stored value 0 never matches, because o + 1 is at least 1. For example, a link with
            // OutputOK 2 and OutputError 0 takes output 1, so the list leaves out 1.
            return Enumerable.Range(0, VXConnection.CONNECTION_OUTPUT_COUNT)
                .Where(o => !ConnectionList.Any(c => c.OutputOK == o + 1 || c.OutputError == o + 1))
                .ToList();
        }
    }

    /// <summary>
    /// With major 2, minor 1 and build 37 this reads "2.1.37"; after ResetVersion it reads "0.0.0".
    /// </summary>
    public string FirmwareVersionString => $"{State.FirmwareMajorVersion}.{State.FirmwareMinorVersion}.{State.Build}";

    /// <summary>
    /// Every Request adds to this queue, and Received completes entries by message code;
    /// ResetCommands empties it.
    /// </summary>
    public VXCommandHandler CommandHandler { get; } = new();

    /// <summary>
    /// Set from ALL_NODES_INFORMATION_CFM and counted down by each node information notification.
    /// </summary>
    public int RemainingProductCount { get; private set; }

    /// <summary>
    /// Listener slots, one each: a later WaitFor call replaces the handler before it. Every
    /// listener but node information is called with null data.
    /// </summary>
    private Action<VXCommandResult, object?>? _systemTableChangedHandler;
    private Action<VXCommandResult, object?>? _systemRebootHandler;
    private Action<VXCommandResult, object?>? _nodeInformationHandler;
    private Action<VXCommandResult, object?>? _nodeStatusHandler;

    // What a request asked for, where its confirmation does not repeat it.
    private bool _oneWayCancel;
    /// <summary>
    /// Set by ProductDelete and read on GW_CS_REMOVE_NODES_CFM, because that confirmation does not
    /// say which product went; only the last requested index is held.
    /// </summary>
    private int _deleteIndex = INVALID_INDEX;
    /// <summary>
    /// Put on the scene when GW_RENAME_SCENE_CFM reports success, since that confirmation carries
    /// only the status and the scene index.
    /// </summary>
    private string _sceneName = "";

    // -------------------------------------------------------
    // MARK: Lookups

    public VXProduct ProductWithIndex(int index) => ProductList.FirstOrDefault(p => p.Index == index)!;
    /// <summary>
    /// Like the other lookups, this returns the first match, or null despite the non-null type.
    /// Callers here test the result with ?. or == null.
    /// </summary>
    public List<VXProduct> ProductListWithType(VXProductType type) => ProductList.Where(p => p.Type == type).ToList();
    public VXScene SceneWithIndex(int index) => SceneList.FirstOrDefault(s => s.Index == index)!;
    public VXConnection ConnectionWithIndex(int index) => ConnectionList.FirstOrDefault(c => c.Index == index)!;
    public VXGroup GroupWithIndex(int index) => GroupList.FirstOrDefault(g => g.Index == index)!;

    /// <summary>
    /// No ticked type (the product page starts with none) or AllTypes keeps every type; the search
    /// text matches anywhere in the name, ignoring case.
    /// </summary>
    public List<VXProduct> ProductListFiltered(List<VXProductType> filterList, string search)
    {
        // Any of the three conditions keeps every type; the null check comes first, so the
        // Contains calls never see null.
        bool allTypes = filterList == null || filterList.Count == 0 || filterList.Contains(VXProductType.AllTypes);

        // The null-forgiving filterList is reached only when allTypes is false, which means the
        // list is non-null and non-empty. For example, filter [Window] with search "kit" keeps
        // Window products whose name contains "kit" in any case.
        return ProductList.Where(p => (allTypes || filterList!.Contains(p.Type)) && Matches(p.ProductName, search)).ToList();
    }

    /// <summary>
    /// Scenes are filtered by name only; an empty search keeps them all.
    /// </summary>
    public List<VXScene> SceneListFiltered(string search) => SceneList.Where(s => Matches(s.Name, search)).ToList();

    /// <summary>
    /// The links signalling on output (0..4) as OK output, as error output, or as either for Both.
    /// </summary>
    public VXConnectionOutputList ConnectionOutputListWithOutput(int output, VXConnectionOutputType type)
    {
        VXConnectionOutputList result = new() { Type = type };

        foreach (VXConnection connection in ConnectionList)
        {
            // The stored values are 1-based, so output 0 is compared against stored 1.
            bool ok = connection.OutputOK == output + 1;
            bool error = connection.OutputError == output + 1;

            // For Both, a link whose OK and error outputs are the same is still added once,
            // because a single link is checked once.
            if ((type == VXConnectionOutputType.OK && ok) || (type == VXConnectionOutputType.Error && error) || (type == VXConnectionOutputType.Both && (ok || error)))
            {
                // The result holds link indices, not the links themselves.
                result.ConnectionList.Add(connection.Index);
            }
        }

        return result;
    }

    /// <summary>
    /// The name of what the link drives: the product, group or scene named by ActionID.
    /// </summary>
    public string ConnectionName(VXConnection connection)
    {
        switch (connection.Assignment)
        {
        case VXConnectionAssignment.Product:
            // The ?. and ?? turn a missing product, group or scene into an empty name. Assignments
            // with no case here, NotAssigned among them, fall through to "".
            return ProductWithIndex(connection.ActionID)?.ProductName ?? "";
        case VXConnectionAssignment.Group:
            return GroupWithIndex(connection.ActionID)?.Name ?? "";
        case VXConnectionAssignment.Scene:
            return SceneWithIndex(connection.ActionID)?.Name ?? "";
        }

        return "";
    }

    public void Clear()
    {
        // Only the model lists and the product countdown are cleared. State, the queued commands
        // and the listeners stay as they were.
        ProductList.Clear();
        SceneList.Clear();
        ConnectionList.Clear();
        GroupList.Clear();
        RemainingProductCount = 0;
    }

    public void ResetCommands()
    {
        // Drops the queued callbacks only; the model data is kept.
        CommandHandler.Clear();
    }

    public void ResetVersion()
    {
        // The version fields are zeroed so that values from an earlier device do not survive a
        // connection whose version read is never answered. VXApplication.InitializeSerial calls
        // this before it reads the state.
        State.CommandVersion = 0;
        State.FirmwareMajorVersion = 0;
        State.FirmwareMinorVersion = 0;
        State.BranchID = 0;
        State.Build = 0;
        State.HardwareVersion = 0;
        State.ProductGroup = 0;
        State.ProductType = 0;
        State.ProtocolMajorVersion = 0;
        State.ProtocolMinorVersion = 0;
    }

    // -------------------------------------------------------
    // MARK: Listeners

    public void WaitForSystemTableChanged(Action<VXCommandResult, object?> handler) => _systemTableChangedHandler = handler;
    /// <summary>
    /// These only store the handler; each fires from Received on every matching frame until it is
    /// replaced.
    /// </summary>
    public void WaitForSystemReboot(Action<VXCommandResult, object?> handler) => _systemRebootHandler = handler;
    public void WaitForNodeInformation(Action<VXCommandResult, object?> handler) => _nodeInformationHandler = handler;
    public void WaitForNodeStatus(Action<VXCommandResult, object?> handler) => _nodeStatusHandler = handler;

    // -------------------------------------------------------
    // MARK: Operations

    public byte[] DomainReadState(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_GET_STATE_CFM, handler, timeout, GW_GET_STATE_REQ);
    /// <summary>
    /// State, protocol and version reads each complete on their own confirmation. All three unpack
    /// into the same State object.
    /// </summary>
    public byte[] DomainReadProtocol(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_GET_PROTOCOL_VERSION_CFM, handler, timeout, GW_GET_PROTOCOL_VERSION_REQ);
    public byte[] DomainReadVersion(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_GET_VERSION_CFM, handler, timeout, GW_GET_VERSION_REQ);

    /// <summary>
    /// Receive and copy send the same request with a different VXCopyMode, and both wait on the
    /// copy notification. A confirmation with a non-zero status, or a cancel notification,
    /// completes them with Error.
    /// </summary>
    public byte[] ProductReceiveAll(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_CS_CONTROLLER_COPY_NTF, handler, timeout, GW_CS_CONTROLLER_COPY_REQ, VXCopyMode.Receive);
    public byte[] ProductCopyAll(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_CS_CONTROLLER_COPY_NTF, handler, timeout, GW_CS_CONTROLLER_COPY_REQ, VXCopyMode.Transmit);
    /// <summary>
    /// If the confirmation fails, the data is false, which VXApplication.ProductSearchAll reads as
    /// "nothing found".
    /// </summary>
    public byte[] ProductSearchAll(VXProductType type, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_CS_DISCOVER_NODES_NTF, handler, timeout, GW_CS_DISCOVER_NODES_REQ, type);
    /// <summary>
    /// This completes on the system-table notification whose last byte is 0. Earlier notifications
    /// only fill ProductList.
    /// </summary>
    public byte[] ProductReadAll(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_CS_GET_SYSTEMTABLE_DATA_NTF, handler, timeout, GW_CS_GET_SYSTEMTABLE_DATA_REQ);
    /// <summary>
    /// Each node notification updates one product, counts down RemainingProductCount and calls the
    /// node-information listener. Only the finished notification completes the request.
    /// </summary>
    public byte[] ProductReadInformationAll(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_GET_ALL_NODES_INFORMATION_FINISHED_NTF, handler, timeout, GW_GET_ALL_NODES_INFORMATION_REQ);
    /// <summary>
    /// This completes on the information-changed notification, not on GW_SET_NODE_NAME_CFM, which
    /// can only fail it when its status byte is non-zero.
    /// </summary>
    public byte[] ProductUpdateName(int index, string name, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_NODE_INFORMATION_CHANGED_NTF, handler, timeout, GW_SET_NODE_NAME_REQ, index, name);
    public byte[] ProductWink(int index, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_WINK_SEND_CFM, handler, timeout, GW_WINK_SEND_REQ, index);

    public byte[] ProductOneWay(int index, Action<VXCommandResult, object?>? handler, int timeout)
    {
        // One-way and its cancel wait on the same confirmation code, so the flag tells Received
        // how to read the reply.
        byte[] frame = Request(GW_CS_ACTIVATE_CONFIGURATION_MODE_CFM, handler, timeout, GW_CS_ACTIVATE_CONFIGURATION_MODE_REQ, index, true);
        // The flag is set before the frame is returned, so it is already in place when the caller
        // sends the frame and the answer comes back.
        _oneWayCancel = false;
        return frame;
    }

    public byte[] ProductCancelOneWay(int index, Action<VXCommandResult, object?>? handler, int timeout)
    {
        byte[] frame = Request(GW_CS_ACTIVATE_CONFIGURATION_MODE_CFM, handler, timeout, GW_CS_ACTIVATE_CONFIGURATION_MODE_REQ, index, false);
        _oneWayCancel = true;
        return frame;
    }

    public byte[] ProductDelete(int index, Action<VXCommandResult, object?>? handler, int timeout)
    {
        byte[] frame = Request(GW_CS_REMOVE_NODES_CFM, handler, timeout, GW_CS_REMOVE_NODES_REQ, index);
        // This is set before the caller sends the frame, for the same reason as the flag in
        // ProductOneWay.
        _deleteIndex = index;
        return frame;
    }

    /// <summary>
    /// The confirmation clears SceneList, and a scene count of 0 completes the request straight
    /// away. Otherwise each list notification merges its scenes in, and the one ending in 0
    /// completes it.
    /// </summary>
    public byte[] SceneReadAll(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_GET_SCENE_LIST_NTF, handler, timeout, GW_GET_SCENE_LIST_REQ);
    /// <summary>
    /// A confirmation with status 0 clears the scene's InformationList. The notifications then
    /// append to it, and the one ending in 0 completes the request.
    /// </summary>
    public byte[] SceneReadInformation(int index, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_GET_SCENE_INFORMATION_NTF, handler, timeout, GW_GET_SCENE_INFORMATION_REQ, index);

    public byte[] SceneUpdateName(int index, string name, Action<VXCommandResult, object?>? handler, int timeout)
    {
        // The name is kept so that a successful confirmation can apply it to the local scene.
        byte[] frame = Request(GW_RENAME_SCENE_CFM, handler, timeout, GW_RENAME_SCENE_REQ, index, name);
        _sceneName = name;
        return frame;
    }

    /// <summary>
    /// Run, delete and the edits of links and groups below complete on the status byte of their
    /// confirmation alone.
    /// </summary>
    public byte[] SceneRun(int index, VXVelocity speed, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_ACTIVATE_SCENE_CFM, handler, timeout, GW_ACTIVATE_SCENE_REQ, index, speed);
    public byte[] SceneDelete(int index, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_DELETE_SCENE_CFM, handler, timeout, GW_DELETE_SCENE_REQ, index);
    /// <summary>
    /// Initialize and record complete on their notification. Their confirmation can only fail them,
    /// when its status byte is non-zero.
    /// </summary>
    public byte[] SceneInitialize(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_INITIALIZE_SCENE_NTF, handler, timeout, GW_INITIALIZE_SCENE_REQ);
    public byte[] SceneRecord(string name, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_RECORD_SCENE_NTF, handler, timeout, GW_RECORD_SCENE_REQ, name);
    public byte[] SceneRecordCancel(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_INITIALIZE_SCENE_CANCEL_CFM, handler, timeout, GW_INITIALIZE_SCENE_CANCEL_REQ);

    /// <summary>
    /// The confirmation carries the whole link list, so it both fills ConnectionList and completes
    /// the request.
    /// </summary>
    public byte[] ConnectionReadAll(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_GET_CONTACT_INPUT_LINK_LIST_CFM, handler, timeout, GW_GET_CONTACT_INPUT_LINK_LIST_REQ);
    public byte[] ConnectionUpdate(VXConnection connection, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_SET_CONTACT_INPUT_LINK_CFM, handler, timeout, GW_SET_CONTACT_INPUT_LINK_REQ, connection);
    public byte[] ConnectionDelete(int index, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_REMOVE_CONTACT_INPUT_LINK_CFM, handler, timeout, GW_REMOVE_CONTACT_INPUT_LINK_REQ, index);

    /// <summary>
    /// The confirmation clears GroupList, and each group notification replaces one group by Index.
    /// The finished notification completes the request.
    /// </summary>
    public byte[] GroupReadAll(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_GET_ALL_GROUPS_INFORMATION_FINISHED_NTF, handler, timeout, GW_GET_ALL_GROUPS_INFORMATION_REQ);
    public byte[] GroupUpdate(VXGroup group, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_SET_GROUP_INFORMATION_CFM, handler, timeout, GW_SET_GROUP_INFORMATION_REQ, group);
    /// <summary>
    /// On success the new group's index arrives as the byte data; on failure the data is
    /// INVALID_INDEX.
    /// </summary>
    public byte[] GroupAdd(VXGroup group, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_NEW_GROUP_CFM, handler, timeout, GW_NEW_GROUP_REQ, group);
    public byte[] GroupDelete(int index, Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_DELETE_GROUP_CFM, handler, timeout, GW_DELETE_GROUP_REQ, index);

    public byte[] SystemDeleteAllData(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_CS_VIRGIN_STATE_CFM, handler, timeout, GW_CS_VIRGIN_STATE_REQ);
    public byte[] SystemResetToFactory(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_SET_FACTORY_DEFAULT_CFM, handler, timeout, GW_SET_FACTORY_DEFAULT_REQ);
    public byte[] SystemRepairKey(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_CS_REPAIR_KEY_NTF, handler, timeout, GW_CS_REPAIR_KEY_REQ);
    public byte[] SystemGenerateKey(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_CS_GENERATE_NEW_KEY_NTF, handler, timeout, GW_CS_GENERATE_NEW_KEY_REQ);
    /// <summary>
    /// VXApplication.SystemBootLoaderReboot sends this frame with a null handler and a timeout of
    /// 0.
    /// </summary>
    public byte[] SystemReboot(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_REBOOT_CFM, handler, timeout, GW_REBOOT_REQ);
    public byte[] SystemUpdatePrepare(Action<VXCommandResult, object?>? handler, int timeout) => Request(GW_PREPARE_FOR_UPDATE_NTF, handler, timeout, GW_PREPARE_FOR_UPDATE_REQ);

    // -------------------------------------------------------
    // MARK: Received frames

    public void CommandReceived(byte[] data)
    {
        // The VXCommand constructor decodes the frame and sets Error when it cannot.
        VXCommand command = new(this, data);

        if (command.Error != VXCommandError.None)
        {
            // The message code of a frame that fails to decode is not used, so the failure goes to
            // FailLastHandler instead of to a code.
            CommandHandler.FailLastHandler();
            return;
        }

        try
        {
            // Only IndexOutOfRangeException is caught here. Any other exception from unpacking
            // goes back to the caller of CommandReceived.
            Received(command);
        }
        catch (IndexOutOfRangeException)
        {
            // A payload too short for its message counts as a frame that failed to unpack.
            CommandHandler.FailLastHandler();
        }
    }

    private void Received(VXCommand command)
    {
        byte[] payload = command.Payload!;
        ushort message = command.Message;

        // Message codes without a case are ignored.
        switch (message)
        {
        case GW_ERROR_NTF:
            // The error notification names no request, so it fails through FailLastHandler like an
            // undecodable frame.
            CommandHandler.FailLastHandler();
            break;

        // state and versions
        case GW_GET_STATE_CFM:
        case GW_GET_PROTOCOL_VERSION_CFM:
        case GW_GET_VERSION_CFM:
            command.UnpackDomainState(State);
            CommandHandler.Execute(message, VXCommandResult.OK);
            break;

        // receive / copy products
        case GW_CS_CONTROLLER_COPY_CFM:
            FailOnStatus(command, GW_CS_CONTROLLER_COPY_NTF);
            break;
        case GW_CS_CONTROLLER_COPY_NTF:
            // The unpacked result becomes the request's result, whether OK or an error.
            CommandHandler.Execute(message, command.UnpackProductCopyResult());
            break;
        case GW_CS_CONTROLLER_COPY_CANCEL_NTF:
            CommandHandler.Execute(GW_CS_CONTROLLER_COPY_NTF, VXCommandResult.Error);
            break;

        // search
        case GW_CS_DISCOVER_NODES_CFM:
            // The false data matches what a search that found nothing reports to VXApplication.
            FailOnStatus(command, GW_CS_DISCOVER_NODES_NTF, false);
            break;
        case GW_CS_DISCOVER_NODES_NTF:
            CommandHandler.Execute(message, VXCommandResult.OK, command.UnpackDiscoverProductList());
            break;

        // system table
        case GW_CS_GET_SYSTEMTABLE_DATA_CFM:
            FailOnStatus(command, GW_CS_GET_SYSTEMTABLE_DATA_NTF);
            break;
        case GW_CS_GET_SYSTEMTABLE_DATA_NTF:
            foreach (VXProduct product in command.UnpackProductList())
            {
                // A known product keeps its position in the list and is replaced by the new
                // object; an unknown one goes to the end.
                int known = ProductList.FindIndex(p => p.Index == product.Index);

                if (known >= 0)
                {
                    ProductList[known] = product;
                }
                else
                {
                    ProductList.Add(product);
                }
            }
            // The last payload byte counts the entries still to come. For example, a frame ending
            // in 3 leaves the request waiting, and one ending in 0 completes it.
            CompleteOnLast(payload, message);
            break;
        case GW_CS_SYSTEM_TABLE_UPDATE_NTF:
            // The removed indices come from the frame. The listener is then called with null,
            // whether or not anything was removed.
            ProductList.RemoveAll(p => command.UnpackSystemTableRemoved().Contains(p.Index));
            _systemTableChangedHandler?.Invoke(VXCommandResult.OK, null);
            break;

        // node information
        case GW_GET_ALL_NODES_INFORMATION_CFM:
            // The count is taken only when the status byte is 0; otherwise the finished
            // notification's request fails now.
            if (!FailOnStatus(command, GW_GET_ALL_NODES_INFORMATION_FINISHED_NTF))
            {
                RemainingProductCount = command.UnpackProductListCount();
            }
            break;
        case GW_GET_ALL_NODES_INFORMATION_NTF:
            {
                // payload[0] is the node index. An unknown index creates a product with that index
                // before the information is unpacked into it.
                VXProduct product = ProductWithIndex(payload[0]);

                if (product == null)
                {
                    product = new VXProduct(this) { Index = payload[0] };
                    ProductList.Add(product);
                }
                command.UnpackProductInformation(product);
                // Math.Max keeps the countdown at 0 when more notifications arrive than were
                // announced.
                RemainingProductCount = Math.Max(0, RemainingProductCount - 1);
                _nodeInformationHandler?.Invoke(VXCommandResult.OK, product);
            }
            break;
        case GW_GET_ALL_NODES_INFORMATION_FINISHED_NTF:
            // The countdown is forced to 0 even if fewer notifications arrived than announced.
            RemainingProductCount = 0;
            CommandHandler.Execute(message, VXCommandResult.OK);
            break;

        // rename
        case GW_SET_NODE_NAME_CFM:
            FailOnStatus(command, GW_NODE_INFORMATION_CHANGED_NTF);
            break;
        case GW_NODE_INFORMATION_CHANGED_NTF:
            {
                // A change reported for an index not in ProductList still completes a waiting
                // rename, but with Error and no data.
                VXProduct product = ProductWithIndex(payload[0]);

                if (product != null)
                {
                    command.UnpackProductData(product);
                    CommandHandler.Execute(message, VXCommandResult.OK, product);
                }
                else
                {
                    CommandHandler.Execute(message, VXCommandResult.Error);
                }
            }
            break;

        // wink, one-way, delete
        case GW_WINK_SEND_CFM:
            CommandHandler.Execute(message, command.UnpackWinkReply());
            break;
        case GW_CS_ACTIVATE_CONFIGURATION_MODE_CFM:
            // The status byte is the last byte of the payload, read with
            // UnpackOneByte(payload.Length - 1).
            if (_oneWayCancel)
            {
                // A cancel sets no bit, so only the status byte tells.
                CommandHandler.Execute(message, command.UnpackOneByte(payload.Length - 1) == 0 ? VXCommandResult.OK : VXCommandResult.Error);
            }
            else
            {
                CommandHandler.Execute(message, command.UnpackOneWayResult());
            }
            break;
        case GW_CS_REMOVE_NODES_CFM:
            if (!FailOnStatus(command, message))
            {
                // The product is removed using the index remembered by ProductDelete, and only
                // when the status byte is 0.
                ProductList.RemoveAll(p => p.Index == _deleteIndex);
                CommandHandler.Execute(message, command.UnpackProductDelete());
            }
            break;

        // scenes
        case GW_GET_SCENE_LIST_CFM:
            // The list is cleared without a status check, before the count is looked at.
            SceneList.Clear();
            if (command.UnpackSceneListCount() == 0)
            {
                CommandHandler.Execute(GW_GET_SCENE_LIST_NTF, VXCommandResult.OK);
            }
            break;
        case GW_GET_SCENE_LIST_NTF:
            foreach (VXScene scene in command.UnpackSceneList())
            {
                // A scene that is already known is removed and added again, so it moves to the end
                // of the list.
                SceneList.RemoveAll(s => s.Index == scene.Index);
                SceneList.Add(scene);
            }
            CompleteOnLast(payload, message);
            break;
        case GW_GET_SCENE_INFORMATION_CFM:
            if (!FailOnStatus(command, GW_GET_SCENE_INFORMATION_NTF))
            {
                // The scene index is payload[1], after the status byte; an unknown index is
                // skipped.
                SceneWithIndex(payload[1])?.InformationList.Clear();
            }
            break;
        case GW_GET_SCENE_INFORMATION_NTF:
            // Here the scene index is payload[0], because a notification has no status byte ahead
            // of it.
            SceneWithIndex(payload[0])?.InformationList.AddRange(command.UnpackSceneInformationList());
            CompleteOnLast(payload, message);
            break;
        case GW_RENAME_SCENE_CFM:
            // payload[0] is the status and payload[1] the scene index.
            if (payload[0] == 0)
            {
                VXScene scene = SceneWithIndex(payload[1]);

                if (scene != null)
                {
                    scene.Name = _sceneName;
                }
                // The index is boxed as int because VXApplication.SceneUpdateName tests data is
                // int; a boxed byte would not match and would fall back to the requested index.
                CommandHandler.Execute(message, VXCommandResult.OK, (int)payload[1]);
            }
            else
            {
                CommandHandler.Execute(message, VXCommandResult.Error, (int)payload[1]);
            }
            break;
        case GW_INITIALIZE_SCENE_CFM:
            FailOnStatus(command, GW_INITIALIZE_SCENE_NTF);
            break;
        case GW_INITIALIZE_SCENE_NTF:
            CommandHandler.Execute(message, command.UnpackSceneInitialize());
            break;
        case GW_RECORD_SCENE_CFM:
            FailOnStatus(command, GW_RECORD_SCENE_NTF);
            break;
        case GW_RECORD_SCENE_NTF:
            CommandHandler.Execute(message, command.UnpackSceneRecord());
            break;
        case GW_COMMAND_RUN_STATUS_NTF:
            // The run status and session-finished frames go to the node-status listener, not to a
            // queued request.
            _nodeStatusHandler?.Invoke(command.UnpackNodeStatus(), null);
            break;
        case GW_SESSION_FINISHED_NTF:
            _nodeStatusHandler?.Invoke(VXCommandResult.ProgramComplete, null);
            break;

        // contact-input links
        case GW_GET_CONTACT_INPUT_LINK_LIST_CFM:
            if (!FailOnStatus(command, message))
            {
                List<VXConnection> connectionList = command.UnpackConnectionList(this);

                // A list of the wrong size unpacks to nothing and leaves the model as it was.
                if (connectionList.Count == 0)
                {
                    // The request completes with Payload, and the existing links are kept.
                    CommandHandler.Execute(message, VXCommandResult.Payload);
                    break;
                }
                ConnectionList.Clear();
                ConnectionList.AddRange(connectionList);
                CommandHandler.Execute(message, VXCommandResult.OK);
            }
            break;

        // groups
        case GW_GET_ALL_GROUPS_INFORMATION_CFM:
            if (!FailOnStatus(command, GW_GET_ALL_GROUPS_INFORMATION_FINISHED_NTF))
            {
                GroupList.Clear();
            }
            break;
        case GW_GET_ALL_GROUPS_INFORMATION_NTF:
            {
                VXGroup group = command.UnpackGroup();

                GroupList.RemoveAll(g => g.Index == group.Index);
                GroupList.Add(group);
            }
            break;
        case GW_GET_ALL_GROUPS_INFORMATION_FINISHED_NTF:
            CommandHandler.Execute(message, VXCommandResult.OK);
            break;
        case GW_NEW_GROUP_CFM:
            if (payload[0] == 0)
            {
                // payload[1] is boxed as a byte, which matches the data is byte test in
                // VXApplication.GroupAdd.
                CommandHandler.Execute(message, VXCommandResult.OK, payload[1]);
            }
            else
            {
                CommandHandler.Execute(message, VXCommandResult.Error, INVALID_INDEX);
            }
            break;

        // system
        case GW_CS_VIRGIN_STATE_CFM:
        // These two complete OK whatever the payload holds.
        case GW_SET_FACTORY_DEFAULT_CFM:
            CommandHandler.Execute(message, VXCommandResult.OK);
            break;
        case GW_CS_REPAIR_KEY_CFM:
            FailOnStatus(command, GW_CS_REPAIR_KEY_NTF);
            break;
        case GW_CS_GENERATE_NEW_KEY_CFM:
            FailOnStatus(command, GW_CS_GENERATE_NEW_KEY_NTF);
            break;
        case GW_CS_REPAIR_KEY_NTF:
        case GW_CS_GENERATE_NEW_KEY_NTF:
            CommandHandler.Execute(message, command.UnpackDomainKey());
            break;
        case GW_REBOOT_CFM:
            // A reboot this tool did not ask for is the device restarting by itself.
            if (!CommandHandler.Execute(message, VXCommandResult.OK))
            {
                _systemRebootHandler?.Invoke(VXCommandResult.OK, null);
            }
            break;
        case GW_PREPARE_FOR_UPDATE_CFM:
            FailOnStatus(command, GW_PREPARE_FOR_UPDATE_NTF);
            break;

        // confirmations that complete on their status byte alone
        case GW_ACTIVATE_SCENE_CFM:
        case GW_DELETE_SCENE_CFM:
        case GW_INITIALIZE_SCENE_CANCEL_CFM:
        case GW_SET_CONTACT_INPUT_LINK_CFM:
        case GW_REMOVE_CONTACT_INPUT_LINK_CFM:
        case GW_SET_GROUP_INFORMATION_CFM:
        case GW_DELETE_GROUP_CFM:
        // Listed with the confirmations because it too completes on payload[0] alone.
        case GW_PREPARE_FOR_UPDATE_NTF:
            CommandHandler.Execute(message, payload[0] == 0 ? VXCommandResult.OK : VXCommandResult.Error);
            break;
        }
    }

    // -------------------------------------------------------
    // MARK: Helpers

    /// <summary>
    /// Queues the callback under the code that completes it and returns the request frame.
    /// </summary>
    private byte[] Request(ushort complete, Action<VXCommandResult, object?>? handler, int timeout, ushort request, params object[] data)
    {
        // The frame is built and the callback queued, but nothing is sent here; the caller writes
        // the returned bytes.
        VXCommand command = new(this, request, data);
        CommandHandler.Add(complete, timeout, handler);
        return command.PackFrame();
    }

    /// <summary>
    /// A confirmation whose status byte is not 0 completes the request queued under complete with
    /// Error; returns whether it did.
    /// </summary>
    private bool FailOnStatus(VXCommand command, ushort complete, object? data = null)
    {
        // The status is the first payload byte, and 0 means success, so callers go on unpacking
        // only when this returns false.
        if (command.UnpackOneByte(0) == 0)
        {
            return false;
        }

        CommandHandler.Execute(complete, VXCommandResult.Error, data);
        return true;
    }

    /// <summary>
    /// Multi-frame reads end each frame with the count of entries still to come.
    /// </summary>
    private void CompleteOnLast(byte[] payload, ushort message)
    {
        // An empty payload throws IndexOutOfRangeException here, which CommandReceived turns into
        // FailLastHandler.
        if (payload[payload.Length - 1] == 0)
        {
            CommandHandler.Execute(message, VXCommandResult.OK);
        }
    }

    private static bool Matches(string? name, string? search)
    {
        // A null or empty search matches every name. A null name is treated as empty, so it
        // matches only an empty search.
        return string.IsNullOrEmpty(search) || (name ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
