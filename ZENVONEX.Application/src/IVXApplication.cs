/*
 * Declares the two status enums and the interface through which the desktop tool drives the
 * gateway. Almost every command returns void and delivers its outcome as a VXCommandResult to a
 * handler callback, with the timeout passed on each call. Some handlers carry a second value: a
 * bool for ProductSearchAll, the VXProduct for ProductUpdateName, an int for SceneUpdateName and a
 * byte for GroupAdd.
 */
using System;
using ZENVONEX.Common;
using ZENVONEX.Domain;
using ZENVONEX.Domain.Command;
using ZENVONEX.Domain.Connection;
using ZENVONEX.Domain.Group;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.State;

namespace ZENVONEX.Application
{
    /// <summary>
    /// Every member has an explicit value, so reordering members does not change the integer stored
    /// or compared for it. OK is 0, which is also the default of an unset field of this type.
    /// </summary>
    public enum VXSerialStatus
    {
        OK = 0,
        NoInfrastructure = 1,
        NoPorts = 2,
        NoOpen = 3,
        NoAccess = 4,
        NoAnswer = 5
    }

    /// <summary>
    /// NotConnected is 0, so a default VXApplicationMode reads as not connected.
    /// </summary>
    public enum VXApplicationMode
    {
        NotConnected = 0,
        Bootloader = 1,
        Unsupported = 2,
        Connected = 3
    }

    public interface IVXApplication
    {
        string Language { get; set; }
        IVXDomain Domain { get; }
        VXSerialStatus SerialStatus { get; }
        VXApplicationMode Mode { get; }
        /// <summary>
        /// Setup and UserSetup only have getters, so callers change the dictionary contents rather
        /// than replace it.
        /// </summary>
        VXDictionary Setup { get; }
        VXDictionary UserSetup { get; }

        /// <summary>
        /// Only UserSetup has a matching save method in this contract.
        /// </summary>
        void SaveUserSetup();
        bool IsBluetoothPort(string port);
        /// <summary>
        /// The handler takes no arguments, so the result of opening the port can only be read
        /// afterwards from SerialStatus and Mode.
        /// </summary>
        void InitializeSerial(string port, Action handler);
        void RestartSerial();
        void WaitForSystemTableChanged(Action handler);
        void WaitForSystemReboot(Action handler);
        void WaitForNodeInformation(Action handler);
        void WaitForNodeStatus(Action<VXCommandResult> handler);
        void SendRawData(byte[] data);
        /// <summary>
        /// The length and the bytes come from separate calls, so a caller can check the length
        /// before fetching the data.
        /// </summary>
        int ReceiveDataLength();
        byte[] ReceiveRawData();
        string PCVersionString();

        void DomainReadState(Action<VXCommandResult> handler, int timeout);
        void DomainReadProtocol(Action<VXCommandResult> handler, int timeout);
        void DomainReadVersion(Action<VXCommandResult> handler, int timeout);

        void ProductReceiveAll(Action<VXCommandResult> handler, int timeout);
        void ProductCopyAll(Action<VXCommandResult> handler, int timeout);
        void ProductSearchAll(VXProductType type, Action<VXCommandResult, bool> handler, int timeout);
        void ProductReadAll(Action<VXCommandResult> handler, int timeout);
        void ProductReadInformationAll(Action<VXCommandResult> handler, int timeout);
        void ProductUpdateName(int index, string name, Action<VXCommandResult, VXProduct> handler, int timeout);
        void ProductWink(int index, Action<VXCommandResult> handler, int timeout);
        void ProductOneWay(int index, Action<VXCommandResult> handler, int timeout);
        void ProductCancelOneWay(int index, Action<VXCommandResult> handler, int timeout);
        void ProductDelete(int index, Action<VXCommandResult> handler, int timeout);

        void SceneReadAll(Action<VXCommandResult> handler, int timeout);
        void SceneReadInformation(int index, Action<VXCommandResult> handler, int timeout);
        void SceneUpdateName(int index, string name, Action<VXCommandResult, int> handler, int timeout);
        void SceneRun(int index, VXVelocity speed, Action<VXCommandResult> handler, int timeout);
        void SceneDelete(int index, Action<VXCommandResult> handler, int timeout);
        void SceneInitialize(Action<VXCommandResult> handler, int timeout);
        void SceneRecord(string name, Action<VXCommandResult> handler, int timeout);
        void SceneRecordCancel(Action<VXCommandResult> handler, int timeout);

        void ConnectionReadAll(Action<VXCommandResult> handler, int timeout);
        void ConnectionUpdate(VXConnection connection, Action<VXCommandResult> handler, int timeout);
        void ConnectionDelete(int index, Action<VXCommandResult> handler, int timeout);

        void GroupReadAll(Action<VXCommandResult> handler, int timeout);
        void GroupUpdate(VXGroup group, Action<VXCommandResult> handler, int timeout);
        /// <summary>
        /// The handler receives a byte alongside the result, while the other group methods identify
        /// groups by an int index.
        /// </summary>
        void GroupAdd(VXGroup group, Action<VXCommandResult, byte> handler, int timeout);
        void GroupDelete(int index, Action<VXCommandResult> handler, int timeout);

        void SystemDeleteAllData(Action<VXCommandResult> handler, int timeout);
        void SystemResetToFactory(Action<VXCommandResult> handler, int timeout);
        void SystemRepairKey(Action<VXCommandResult> handler, int timeout);
        void SystemGenerateKey(Action<VXCommandResult> handler, int timeout);
        void SystemFirmwareReboot(Action<VXCommandResult> handler, int timeout);
        /// <summary>
        /// This reboot takes no handler and no timeout, so the caller gets no completion callback.
        /// </summary>
        void SystemBootLoaderReboot();

        void SystemUpdatePrepare(Action<VXCommandResult> handler, int timeout);
        /// <summary>
        /// This call has no timeout and takes a second callback that is passed a float value during
        /// the update. The final outcome still goes to the main handler.
        /// </summary>
        void SystemUpdateFirmware(byte[] firmware, bool useCRC, Action<VXCommandResult> handler, Action<float> tickHandler);
        /// <summary>
        /// The timeout here is a float, unlike the int timeouts of the other commands.
        /// </summary>
        void SystemCheckForBootLoader(Action<VXCommandResult> handler, float timeout);
    }
}
