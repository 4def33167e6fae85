/*
 * Describes the gateway model the app works with: lists of products, scenes, connections and
 * groups, lookups into them by index, and one method per gateway operation. Each operation takes a
 * callback of the same shape that VXCommandHandler stores, plus an int timeout, and returns a byte
 * array. Incoming bytes are passed to CommandReceived, and CommandHandler exposes the object where
 * pending callbacks wait.
 */
namespace ZENVONEX.Domain;

using System;
using System.Collections.Generic;
using Command;
using Connection;
using Group;
using Product;
using Scene;
using State;

public interface IVXDomain
{
    // -------------------------------------------------------
    // MARK: Variables

    VXState State { get; }
    List<VXProduct> ProductList { get; }
    List<VXScene> SceneList { get; }
    List<VXConnection> ConnectionList { get; }

    List<VXGroup> GroupList { get; }
    List<VXProductType> FilterList { get; }

    List<int> AvailableConnectionList { get; }

    List<int> AvailableOutputList { get; }

    string FirmwareVersionString { get; }

    /// <summary>
    /// Exposes the pending-request handler, so callers can inspect, fail or clear waiting callbacks
    /// directly.
    /// </summary>
    VXCommandHandler CommandHandler { get; }

    int RemainingProductCount { get; }

    // -------------------------------------------------------
    // MARK: Functions

    VXProduct ProductWithIndex(int index);
    List<VXProduct> ProductListWithType(VXProductType type);
    VXScene SceneWithIndex(int index);
    VXConnection ConnectionWithIndex(int index);
    VXGroup GroupWithIndex(int index);

    /// <summary>
    /// Filtering takes a list of product types and a search text; FilterList has the same element
    /// type and can be passed here.
    /// </summary>
    List<VXProduct> ProductListFiltered(List<VXProductType> filterList, string search);
    List<VXScene> SceneListFiltered(string search);
    VXConnectionOutputList ConnectionOutputListWithOutput(int output, VXConnectionOutputType type);

    void Clear();
    void ResetCommands();
    void ResetVersion();
    void CommandReceived(byte[] data);
    /// <summary>
    /// The WaitFor methods take a required callback but no timeout and return nothing, unlike the
    /// operations below.
    /// </summary>
    void WaitForSystemTableChanged(Action<VXCommandResult, object?> handler);
    void WaitForSystemReboot(Action<VXCommandResult, object?> handler);
    void WaitForNodeInformation(Action<VXCommandResult, object?> handler);
    void WaitForNodeStatus(Action<VXCommandResult, object?> handler);

    /// <summary>
    /// Every operation below takes a nullable callback, so a request can be issued without a
    /// listener. It also takes a timeout in the same int form that VXHandlerEntry accepts.
    /// </summary>
    byte[] DomainReadState(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] DomainReadProtocol(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] DomainReadVersion(Action<VXCommandResult, object?>? handler, int timeout);

    byte[] ProductReceiveAll(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ProductCopyAll(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ProductSearchAll(VXProductType type, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ProductReadAll(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ProductReadInformationAll(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ProductUpdateName(int index, string name, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ProductWink(int index, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ProductOneWay(int index, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ProductCancelOneWay(int index, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ProductDelete(int index, Action<VXCommandResult, object?>? handler, int timeout);

    byte[] SceneReadAll(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SceneReadInformation(int index, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SceneUpdateName(int index, string name, Action<VXCommandResult, object?>? handler, int timeout);
    /// <summary>
    /// Running a scene also takes a VXVelocity speed.
    /// </summary>
    byte[] SceneRun(int index, VXVelocity speed, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SceneDelete(int index, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SceneInitialize(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SceneRecord(string name, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SceneRecordCancel(Action<VXCommandResult, object?>? handler, int timeout);

    byte[] ConnectionReadAll(Action<VXCommandResult, object?>? handler, int timeout);
    /// <summary>
    /// Connection and group updates pass whole model objects, while deletes pass only the index.
    /// </summary>
    byte[] ConnectionUpdate(VXConnection connection, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] ConnectionDelete(int index, Action<VXCommandResult, object?>? handler, int timeout);
    string ConnectionName(VXConnection connection);

    byte[] GroupReadAll(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] GroupUpdate(VXGroup group, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] GroupAdd(VXGroup group, Action<VXCommandResult, object?>? handler, int timeout);
    byte[] GroupDelete(int index, Action<VXCommandResult, object?>? handler, int timeout);

    /// <summary>
    /// System operations take only the callback and the timeout.
    /// </summary>
    byte[] SystemDeleteAllData(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SystemResetToFactory(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SystemRepairKey(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SystemGenerateKey(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SystemReboot(Action<VXCommandResult, object?>? handler, int timeout);
    byte[] SystemUpdatePrepare(Action<VXCommandResult, object?>? handler, int timeout);
}
