/*
 * The gateway model: work in progress skeleton.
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

public class VXDomain : IVXDomain
{
    public VXState State => throw new NotImplementedException();
    public List<VXProduct> ProductList => throw new NotImplementedException();
    public List<VXScene> SceneList => throw new NotImplementedException();
    public List<VXConnection> ConnectionList => throw new NotImplementedException();
    public List<VXGroup> GroupList => throw new NotImplementedException();
    public List<VXProductType> FilterList => throw new NotImplementedException();
    public List<int> AvailableConnectionList => throw new NotImplementedException();
    public List<int> AvailableOutputList => throw new NotImplementedException();
    public string FirmwareVersionString => throw new NotImplementedException();
    public VXCommandHandler CommandHandler => throw new NotImplementedException();
    public int RemainingProductCount => throw new NotImplementedException();
    public VXProduct ProductWithIndex(int index) => throw new NotImplementedException();
    public List<VXProduct> ProductListWithType(VXProductType type) => throw new NotImplementedException();
    public VXScene SceneWithIndex(int index) => throw new NotImplementedException();
    public VXConnection ConnectionWithIndex(int index) => throw new NotImplementedException();
    public VXGroup GroupWithIndex(int index) => throw new NotImplementedException();
    public List<VXProduct> ProductListFiltered(List<VXProductType> filterList, string search) => throw new NotImplementedException();
    public List<VXScene> SceneListFiltered(string search) => throw new NotImplementedException();
    public VXConnectionOutputList ConnectionOutputListWithOutput(int output, VXConnectionOutputType type) => throw new NotImplementedException();
    public void Clear() => throw new NotImplementedException();
    public void ResetCommands() => throw new NotImplementedException();
    public void ResetVersion() => throw new NotImplementedException();
    public void CommandReceived(byte[] data) => throw new NotImplementedException();
    public void WaitForSystemTableChanged(Action<VXCommandResult, object?> handler) => throw new NotImplementedException();
    public void WaitForSystemReboot(Action<VXCommandResult, object?> handler) => throw new NotImplementedException();
    public void WaitForNodeInformation(Action<VXCommandResult, object?> handler) => throw new NotImplementedException();
    public void WaitForNodeStatus(Action<VXCommandResult, object?> handler) => throw new NotImplementedException();
    public byte[] DomainReadState(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] DomainReadProtocol(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] DomainReadVersion(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductReceiveAll(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductCopyAll(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductSearchAll(VXProductType type, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductReadAll(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductReadInformationAll(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductUpdateName(int index, string name, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductWink(int index, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductOneWay(int index, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductCancelOneWay(int index, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ProductDelete(int index, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SceneReadAll(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SceneReadInformation(int index, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SceneUpdateName(int index, string name, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SceneRun(int index, VXVelocity speed, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SceneDelete(int index, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SceneInitialize(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SceneRecord(string name, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SceneRecordCancel(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ConnectionReadAll(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ConnectionUpdate(VXConnection connection, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] ConnectionDelete(int index, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public string ConnectionName(VXConnection connection) => throw new NotImplementedException();
    public byte[] GroupReadAll(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] GroupUpdate(VXGroup group, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] GroupAdd(VXGroup group, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] GroupDelete(int index, Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SystemDeleteAllData(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SystemResetToFactory(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SystemRepairKey(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SystemGenerateKey(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SystemReboot(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
    public byte[] SystemUpdatePrepare(Action<VXCommandResult, object?>? handler, int timeout) => throw new NotImplementedException();
}
