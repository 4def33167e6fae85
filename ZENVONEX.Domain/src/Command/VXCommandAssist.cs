/*
 * Holds the layouts of the individual messages. The Pack routines reached from PackPayload
 * allocate a fresh Payload of the exact size and fill it field by field. The Unpack routines check
 * the received payload length, then read fixed offsets into connection, group, product, scene and
 * gateway-state objects, or into a result code. All reads and writes go through the helpers in
 * VXCommand, so multi-byte fields are big-endian and positions pass through the shared position
 * table. A payload of the wrong size mostly yields an empty list, a default object or
 * VXCommandResult.Payload.
 */
using ZENVONEX.Domain.Connection;
using ZENVONEX.Domain.Group;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.Scene;
using ZENVONEX.Domain.State;

namespace ZENVONEX.Domain.Command
{
    public partial class VXCommand
    {
        #region Connection

        /// <summary>
        /// Writes one 17-byte link entry. The position takes two bytes at offsets 6 and 7, which is
        /// why velocity sits at offset 8.
        /// </summary>
        public void PackConnectionUpdate(VXConnection connection)
        {
            Payload = new byte[CONNECTION_ENTRY_LENGTH];

            PackOneByte(0, connection.Index);
            PackOneByte(1, (int)connection.Assignment);
            PackOneByte(2, connection.ActionID);
            PackOneByte(3, (int)connection.CommandOriginator);
            PackOneByte(4, (int)connection.PriorityLevel);
            PackOneByte(5, connection.ParameterID);
            PackPosition(6, connection.Position);
            PackOneByte(8, (int)connection.Velocity);
            PackOneByte(9, connection.LockPriorityLevel);
            PackOneByte(10, connection.PLI_3);
            PackOneByte(11, connection.PLI_4);
            PackOneByte(12, connection.PLI_5);
            PackOneByte(13, connection.PLI_6);
            PackOneByte(14, connection.PLI_7);
            PackOneByte(15, connection.OutputOK);
            PackOneByte(16, connection.OutputError);
        }

        public void PackConnectionDelete(int index)
        {
            Payload = new byte[1];
            PackOneByte(0, index);
        }

        /// <summary>
        /// Accepts only a 171-byte payload, which is one leading byte plus ten 17-byte entries; any
        /// other size gives an empty list. Entries start at offsets 1, 18, …, 154. Each entry's
        /// first byte is not read, and Index comes from the entry's position, giving 0 to 9.
        /// </summary>
        public List<VXConnection> UnpackConnectionList(IVXDomain domain)
        {
            List<VXConnection> connectionList = [];

            if (Payload != null && Payload.Length == CONNECTION_PACKAGE_LENGTH)
            {
                int pointer = 1;
                int count = 0;

                while (Payload.Length > pointer)
                {
                    VXConnection connection = new(domain);

                    connection.Index = (byte)count;
                    count++;

                    connection.Assignment = (VXConnectionAssignment)UnpackOneByte(pointer + 1);
                    connection.ActionID = UnpackOneByte(pointer + 2);
                    connection.CommandOriginator = (VXCommandOriginator)UnpackOneByte(pointer + 3);
                    connection.PriorityLevel = (VXPriorityLevel)UnpackOneByte(pointer + 4);
                    connection.ParameterID = UnpackOneByte(pointer + 5);
                    connection.Position = UnpackPosition(pointer + 6, Endianness.Big);
                    connection.Velocity = (VXProductVelocity)UnpackOneByte(pointer + 8);
                    connection.LockPriorityLevel = UnpackOneByte(pointer + 9);
                    connection.PLI_3 = UnpackOneByte(pointer + 10);
                    connection.PLI_4 = UnpackOneByte(pointer + 11);
                    connection.PLI_5 = UnpackOneByte(pointer + 12);
                    connection.PLI_6 = UnpackOneByte(pointer + 13);
                    connection.PLI_7 = UnpackOneByte(pointer + 14);
                    connection.OutputOK = UnpackOneByte(pointer + 15);
                    connection.OutputError = UnpackOneByte(pointer + 16);

                    pointer += CONNECTION_ENTRY_LENGTH;
                    connectionList.Add(connection);
                }
            }
           
            return connectionList;
        }

        #endregion

        #region Group

        /// <summary>
        /// Two zero bytes make up the whole request.
        /// </summary>
        private void PackGroupReadAll()
        {
            Payload = new byte[2];

            PackOneByte(0, 0);
            PackOneByte(1, 0);
        }

        /// <summary>
        /// Lays out the 96-byte new-group record: sort order at 0–1, placement at 2, name at 3–66,
        /// velocity at 67, variation at 68, type at 69, product count at 70, and the 25-byte
        /// membership bitmap at 71–95.
        /// </summary>
        private void PackGroupNew(VXGroup group)
        {
            Payload = new byte[GROUP_NEW_ENTRY_LENGTH];

            PackTwoBytes(0, group.SortOrder);
            PackOneByte(2, group.PlacementIndex);
            PackString(3, GROUP_NAME_LENGTH, group.Name);
            PackOneByte(67, (int)group.Velocity);
            PackOneByte(68, (int)group.Variation);
            PackOneByte(69, (int)group.GroupType);
            PackOneByte(70, group.ProductList.Count);
            PackBitPattern(71, GROUP_BIT_PATTERN_LENGTH, group.ProductList);
        }

        /// <summary>
        /// Uses the new-group layout shifted by one for a leading index byte, plus a two-byte
        /// revision at 97–98, for 99 bytes in all. This matches what UnpackGroup reads.
        /// </summary>
        private void PackGroupUpdate(VXGroup group)
        {
            Payload = new byte[GROUP_ENTRY_LENGTH];

            PackOneByte(0, group.Index);
            PackTwoBytes(1, group.SortOrder);
            PackOneByte(3, group.PlacementIndex);
            PackString(4, GROUP_NAME_LENGTH, group.Name);
            PackOneByte(68, (int)group.Velocity);
            PackOneByte(69, (int)group.Variation);
            PackOneByte(70, (int)group.GroupType);
            PackOneByte(71, group.ProductList.Count);
            PackBitPattern(72, GROUP_BIT_PATTERN_LENGTH, group.ProductList);
            PackTwoBytes(97, group.Revision);
        }

        private void PackGroupDelete(int index)
        {
            Payload = new byte[1];
            PackOneByte(0, index);
        }

        /// <summary>
        /// Requires exactly 99 bytes; otherwise it returns an unnamed group with default fields.
        /// The product count byte at 71 is not read, and membership comes from the bitmap at 72.
        /// </summary>
        public VXGroup UnpackGroup()
        {
            VXGroup result = new("");

            if (Payload != null && Payload.Length == GROUP_ENTRY_LENGTH)
            {
                result.Index = UnpackOneByte(0);
                result.SortOrder = UnpackTwoBytes(1);
                result.PlacementIndex = UnpackOneByte(3);
                result.Name = UnpackString(4, GROUP_NAME_LENGTH);
                result.Velocity = (VXVelocity)UnpackOneByte(68);
                result.Variation = (VXProductVariation)UnpackOneByte(69);
                result.GroupType = (VXGroupType)UnpackOneByte(70);
                result.ProductList = UnpackBitPattern(72, GROUP_BIT_PATTERN_LENGTH);
                result.Revision = UnpackTwoBytes(97);
            }

            return result;
        }
        #endregion

        #region Product

        /// <summary>
        /// Builds a 27-byte request: a fresh session ID at 0–1, five fixed bytes at 2–6, the
        /// product index at 7, and zeros to the end.
        /// </summary>
        private void PackProductWink(int index)
        {
            Payload = new byte[2 + 1 + 1 + 1 + 1 + 1 + 20];

            PackTwoBytes(0, NextSessionID());
            PackOneByte(2, 0x01);
            PackOneByte(3, 0x03);
            PackOneByte(4, 0x01);
            PackOneByte(5, 0x05);
            PackOneByte(6, 0x01);
            PackOneByte(7, index);
        }

        /// <summary>
        /// Sends a 26-byte product bitmap with only the given index set, or with no bit set when
        /// set is false.
        /// </summary>
        private void PackOneWay(int index, bool set)
        {
            Payload = new byte[PRODUCT_BIT_PATTERN_LENGTH];

            List<int> indexList = [];

            if (set)
            {
                indexList.Add(index);
            }

            PackBitPattern(0, PRODUCT_BIT_PATTERN_LENGTH, indexList);
        }

        private void PackProductName(int index, string name)
        {
            Payload = new byte[1 + PRODUCT_NAME_LENGTH];

            PackOneByte(0, index);
            PackString(1, PRODUCT_NAME_LENGTH, name);
        }

        /// <summary>
        /// Marks the single product to remove in a 26-byte bitmap; for example, index 9 sets bit 1
        /// of byte 1.
        /// </summary>
        private void PackProductDelete(int index)
        {
            Payload = new byte[PRODUCT_BIT_PATTERN_LENGTH];

            List<int> indexList = [];
            indexList.Add(index);
            PackBitPattern(0, PRODUCT_BIT_PATTERN_LENGTH, indexList);
        }

        private void PackProductDiscoverAll(VXProductType type)
        {
            Payload = new byte[1];
            PackOneByte(0, (int)type);
        }

        private void PackProductCopyAll(VXCopyMode mode)
        {
            Payload = new byte[1];
            PackOneByte(0, (int)mode);
        }

        /// <summary>
        /// Expects 131 bytes and reads the bitmaps at offsets 0 and 78. It returns true when either
        /// bitmap names at least one product; the other blocks are ignored, and a wrong size gives
        /// false.
        /// </summary>
        public bool UnpackDiscoverProductList()
        {
            List<int> indexList = [];

            if (Payload != null)
            {
                if (Payload.Length == PRODUCT_DISCOVER_LENGTH)
                {
                    indexList.AddRange(UnpackBitPattern(0, PRODUCT_BIT_PATTERN_LENGTH));
                    indexList.AddRange(UnpackBitPattern(78, PRODUCT_BIT_PATTERN_LENGTH));
                }
            }

            return indexList.Count > 0;
        }

        /// <summary>
        /// A 52-byte payload holds two 26-byte bitmaps; the first is returned here and the second
        /// by UnpackSystemTableRemoved.
        /// </summary>
        public List<int> UnpackSystemTableAdded()
        {
            List<int> indexList = [];

            if(Payload != null)
            {
                if(Payload.Length == PRODUCT_TABLE_CHANGED_LENGTH)
                {
                    indexList.AddRange(UnpackBitPattern(0, PRODUCT_BIT_PATTERN_LENGTH));
                }
            }

            return indexList;
        }

        public List<int> UnpackSystemTableRemoved()
        {
            List<int> indexList = [];

            if(Payload != null)
            {
                if(Payload.Length == PRODUCT_TABLE_CHANGED_LENGTH)
                {
                    indexList.AddRange(UnpackBitPattern(PRODUCT_BIT_PATTERN_LENGTH, PRODUCT_BIT_PATTERN_LENGTH));
                }
            }

            return indexList;
        }

        /// <summary>
        /// Needs at least two bytes. Byte 1 equal to zero means OK and any other value means Error;
        /// a shorter payload yields Payload.
        /// </summary>
        public VXCommandResult UnpackProductCopyResult()
        {
            if(Payload != null && Payload.Length >= PRODUCT_COPY_RESULT_LENGTH)
            {
                if(UnpackOneByte(1) == 0)
                {
                    return VXCommandResult.OK;
                }

                return VXCommandResult.Error;
            }

            return VXCommandResult.Payload;
        }


        /// <summary>
        /// Reads 11-byte entries from offset 1. Each holds an index, a three-byte address, type and
        /// subtype sharing two bytes, a state byte, a manufacturer byte and a three-byte backbone
        /// reference.
        /// </summary>
        public List<VXProduct> UnpackProductList()
        {
            List<VXProduct> productList = [];

            if (Payload != null)
            {
                int count = Payload[0];
                int pointer = 1;

                while (Payload.Length >= pointer + PRODUCT_ENTRY_LENGTH)
                {
                    VXProduct product = new(_domain);

                    product.Index = UnpackOneByte(pointer);
                    product.Address = UnpackThreeBytes(pointer + 1);

                    // Type is the top 10 bits of bytes 4–5 and subtype is the low 6 bits, so 0x01
                    // 0x82 gives type 6 and subtype 2.
                    product.Type = (VXProductType)(UnpackTwoBytes(pointer + 4) >> 6);
                    product.SubType = (byte)(UnpackOneByte(pointer + 5) & 0x3f);

                    byte state = UnpackOneByte(pointer + 6);

                    // In the state byte, bits 0–1 give the power mode, bit 2 IO membership, bit 3
                    // RF support, and bits 6–7 the turnaround time. For example, 0x4D gives power
                    // mode 1, both flags true, and turnaround 1.
                    product.PowerMode = (VXProductPowerMode)(state & 0x03);
                    product.IOMembership = (state & 0x04) == 0x04;
                    product.RFSupport = (state & 0x08) == 0x08;
                    product.TurnaroundTime = (byte)(state >> 6);

                    product.ManufacturerID = (VXProductManufacturer)UnpackOneByte(pointer + 7);
                    product.BackboneReference = UnpackThreeBytes(pointer + 8);

                    pointer += PRODUCT_ENTRY_LENGTH;
                    productList.Add(product);
                }
            }

            return productList;
        }

        /// <summary>
        /// Returns INVALID_INDEX when there is no payload.
        /// </summary>
        public byte UnpackProductIndex()
        {
            if (Payload != null)
            {
                return UnpackOneByte(0);
            }

            return INVALID_INDEX;
        }

        /// <summary>
        /// Needs 13 bytes. Byte 7 equal to zero is success; otherwise the reason at byte 8 maps 2
        /// to NoContact, 5 to WrongSystemKey, and anything else to Error.
        /// </summary>
        public VXCommandResult UnpackNodeStatus()
        {
            if(Payload == null || Payload.Length < 13)
            {
                return VXCommandResult.Payload;
            }

            if(UnpackOneByte(7) == 0)
            {
                return VXCommandResult.OK;
            }

            byte reason = UnpackOneByte(8);

            if(reason == 2)
            {
                return VXCommandResult.NoContact;
            }
            if(reason == 5)
            {
                return VXCommandResult.WrongSystemKey;
            }

            return VXCommandResult.Error;
        }

        /// <summary>
        /// Succeeds only when byte 2 equals 0x01; fewer than three bytes yields Payload.
        /// </summary>
        public VXCommandResult UnpackWinkReply()
        {
            if(Payload == null || Payload.Length < 3)
            {
                return VXCommandResult.Payload;
            }

            if(UnpackOneByte(2) == 0x01)
            {
                return VXCommandResult.OK;
            }
            
            return VXCommandResult.Error;
        }

        /// <summary>
        /// Needs 79 bytes: three 26-byte bitmaps plus a status byte at 78. A non-zero status is
        /// Error. Otherwise, exactly one bit in the first bitmap means OK, and exactly one bit in
        /// the second means NoContact.
        /// </summary>
        public VXCommandResult UnpackOneWayResult()
        {
            if(Payload == null || Payload.Length < 3 * PRODUCT_BIT_PATTERN_LENGTH + 1)
            {
                return VXCommandResult.Payload;
            }

            if(UnpackOneByte(78) != 0x00)
            {
                return VXCommandResult.Error;
            }

            if (UnpackBitPattern(0, PRODUCT_BIT_PATTERN_LENGTH).Count == 1)
            {
                return VXCommandResult.OK;
            }

            if(UnpackBitPattern(PRODUCT_BIT_PATTERN_LENGTH, PRODUCT_BIT_PATTERN_LENGTH).Count == 1)
            {
                return VXCommandResult.NoContact;
            }

            return VXCommandResult.Error;
        }

        /// <summary>
        /// Any non-empty payload counts as OK; its contents are not read.
        /// </summary>
        public VXCommandResult UnpackProductDelete()
        {
            if(Payload == null || Payload.Length < 1)
            {
                return VXCommandResult.Payload;
            }

            return VXCommandResult.OK;
        }

        /// <summary>
        /// Fills the given product in place, but only from a payload of exactly 124 bytes; a wrong
        /// size leaves the product unchanged. Unlike UnpackProductList, PowerMode here is the whole
        /// byte at 74, and positions are kept as raw two-byte values instead of going through
        /// UnpackPosition.
        /// </summary>
        public void UnpackProductInformation(VXProduct product)
        {
            if (Payload != null && Payload.Length == PRODUCT_INFORMATION_LENGTH)
            {
                product.Index = UnpackOneByte(0);
                product.SortOrder = UnpackTwoBytes(1);
                product.Placement = UnpackOneByte(3);
                product.ProductName = UnpackString(4, PRODUCT_NAME_LENGTH);
                product.Velocity = (VXProductVelocity)UnpackOneByte(68);
                product.Type = (VXProductType)(UnpackTwoBytes(69) >> 6);
                product.SubType = (byte)(UnpackOneByte(70) & 0x3f);
                product.Group = UnpackOneByte(71);
                product.ProductType = UnpackOneByte(72);
                product.Variation = (VXProductVariation)UnpackOneByte(73);
                product.PowerMode = (VXProductPowerMode)UnpackOneByte(74);
                product.BuildNumber = UnpackOneByte(75);
                product.SerialNumber = UnpackString(76, PRODUCT_SERIALNUMBER_LENGTH);
                product.State = (VXProductState)UnpackOneByte(84);
                product.CurrentPosition = UnpackTwoBytes(85);
                product.TargetPosition = UnpackTwoBytes(87);

                // The lists are cleared first, so a repeated update replaces their contents
                // instead of appending.
                product.ParameterCurrentPosition.Clear();
                product.ParameterCurrentPosition.Add(UnpackTwoBytes(89));
                product.ParameterCurrentPosition.Add(UnpackTwoBytes(91));
                product.ParameterCurrentPosition.Add(UnpackTwoBytes(93));
                product.ParameterCurrentPosition.Add(UnpackTwoBytes(95));

                product.RemainingTime = UnpackTwoBytes(97);
                product.TimeStamp = UnpackFourBytes(99);

                byte count = UnpackOneByte(103);

                product.AliasList.Clear();

                // At most five aliases of four bytes each follow the count at 103. Alias 2 has its
                // type at 112 and its value at 114, and alias 4 ends at byte 123, the last byte of
                // the payload.
                for(int index = 0; index < count && index < 5; index++)
                {
                    VXProductAlias item = new VXProductAlias();
                    item.Type = UnpackTwoBytes(104 + 4 * index);
                    item.Value = UnpackTwoBytes(106 + 4 * index);
                    product.AliasList.Add(item);
                }
            }
        }

        /// <summary>
        /// Applies a 69-byte change record: index at 0, the 64-byte name at 1, sort order at 65–66,
        /// placement at 67 and variation at 68. Other sizes leave the product unchanged.
        /// </summary>
        public void UnpackProductData(VXProduct product)
        {
            if (Payload != null && Payload.Length == PRODUCT_INFORMATION_UPDATE_LENGTH)
            {
                product.Index = UnpackOneByte(0);
                product.ProductName = UnpackString(1, PRODUCT_NAME_LENGTH);
                product.SortOrder = UnpackTwoBytes(65);
                product.Placement = UnpackOneByte(67);
                product.Variation = (VXProductVariation)UnpackOneByte(68);
            }
        }
        #endregion

        #region Scene

        private void PackSceneName(int index, string name)
        {
            Payload = new byte[1 + SCENE_NAME_LENGTH];

            PackOneByte(0, index);
            PackString(1, SCENE_NAME_LENGTH, name);
        }

        private void PackSceneInformation(int index)
        {
            Payload = new byte[1];

            PackOneByte(0, index);
        }

        /// <summary>
        /// Builds six bytes: a fresh session ID at 0–1, two fixed bytes, the scene index and the
        /// velocity. Because the ID comes from the shared counter, LastSessionID afterwards returns
        /// the ID sent here, which can be compared with UnpackSession on the replies.
        /// </summary>
        private void PackSceneRun(int index, VXVelocity speed)
        {
            Payload = new byte[2 + 1 + 1 + 1 + 1];

            PackTwoBytes(0, NextSessionID());
            PackOneByte(2, 0x01);
            PackOneByte(3, 0x03);
            PackOneByte(4, index);
            PackOneByte(5, (int)speed);
        }

        private void PackSceneDelete(int index)
        {
            Payload = new byte[1]; 
            PackOneByte(0, index);
        }

        /// <summary>
        /// The whole 64-byte payload is the scene name.
        /// </summary>
        private void PackSceneRecord(string name)
        {
            Payload = new byte[SCENE_NAME_LENGTH];
            PackString(0, SCENE_NAME_LENGTH, name);
        }

        /// <summary>
        /// Reads byte 1, or returns 0 when there are fewer than two bytes.
        /// </summary>
        public int UnpackProductListCount()
        {
            int result = 0;

            if(Payload != null)
            {
                if(Payload.Length > 1)
                {
                    result = UnpackOneByte(1);
                }
            }

            return result;
        }

        public int UnpackSceneListCount()
        {
            int result = 0;

            if(Payload != null)
            {
                if(Payload.Length > 0)
                {
                    result = UnpackOneByte(0);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads 65-byte entries from offset 1, each an index byte followed by a 64-byte name.
        /// </summary>
        public List<VXScene> UnpackSceneList()
        {
            List<VXScene> sceneList = [];

            if (Payload != null)
            {
                int count = Payload[0];
                int pointer = 1;

                while (Payload.Length >= pointer + SCENE_LIST_ENTRY_LENGTH)
                {
                    VXScene scene = new();

                    scene.Index = UnpackOneByte(pointer);
                    scene.Name = UnpackString(pointer + 1, SCENE_NAME_LENGTH);

                    pointer += SCENE_LIST_ENTRY_LENGTH;
                    sceneList.Add(scene);
                }
            }

            return sceneList;
        }

        /// <summary>
        /// Four-byte entries start at offset 66, after a 66-byte head whose last byte (offset 65)
        /// is read as a count. Each entry holds a product index, a parameter ID and a two-byte
        /// position decoded by UnpackPosition. A payload of 66 bytes or fewer gives an empty list.
        /// </summary>
        public List<VXSceneInformation> UnpackSceneInformationList()
        {
            List<VXSceneInformation> informationList = [];

            if(Payload != null)
            {
                if(Payload.Length > SCENE_INFORMATION_MIN_LENGTH)
                {
                    int count = UnpackOneByte(SCENE_LIST_ENTRY_LENGTH);
                    int pointer = SCENE_INFORMATION_MIN_LENGTH;

                    while(Payload.Length >= pointer + SCENE_INFORMATION_LENGTH)
                    {
                        VXSceneInformation information = new VXSceneInformation();
                        information.Index = UnpackOneByte(pointer);
                        information.ParameterID = UnpackOneByte(pointer + 1);
                        information.ParameterValue = UnpackPosition(pointer + 2);

                        pointer += SCENE_INFORMATION_LENGTH;
                        informationList.Add(information);
                    }
                }
            }

            return informationList;
        }

        public void UnpackSceneData()
        {

        }

        /// <summary>
        /// A status byte of 0 or 1 gives OK, and 2 or above gives Error; an empty payload is Error.
        /// </summary>
        public VXCommandResult UnpackSceneInitialize()
        {
            if(Payload == null || Payload.Length < 1)
            {
                return VXCommandResult.Error;
            }

            if(UnpackOneByte(0) >= 2)
            {
                return VXCommandResult.Error;
            }

            return VXCommandResult.OK;
        }

        /// <summary>
        /// Only a zero status byte counts as OK.
        /// </summary>
        public VXCommandResult UnpackSceneRecord()
        {
            if(Payload == null || Payload.Length < 1)
            {
                return VXCommandResult.Error;
            }

            if(UnpackOneByte(0) != 0)
            {
                return VXCommandResult.Error;
            }

            return VXCommandResult.OK;
        }

        public void UnpackSceneRun()
        {
            
        }

        public void UnpackRunStatus()
        {
            
        }

        /// <summary>
        /// Returns the big-endian session ID from bytes 0–1, or −1 when there are fewer than two
        /// bytes, so it can be matched against LastSessionID.
        /// </summary>
        public int UnpackSession()
        {
            if(Payload == null || Payload.Length < 2)
            {
                return -1;
            }

            return UnpackTwoBytes(0);
        }

        #endregion

        #region Domain

        /// <summary>
        /// Fills the given state object according to which confirmation arrived. It reads two state
        /// bytes, two two-byte protocol versions, or the nine-byte version record. Any other
        /// message throws InvalidOperationException, so callers must send only these three codes
        /// here.
        /// </summary>
        public void UnpackDomainState(VXState state)
        {
            switch(Message)
            {
            case GW_GET_STATE_CFM:
                state.State = (VXDomainState)UnpackOneByte(0);
                state.SubState = (VXDomainSubState)UnpackOneByte(1);
                break;
            case GW_GET_PROTOCOL_VERSION_CFM:
                state.ProtocolMajorVersion = UnpackTwoBytes(0);
                state.ProtocolMinorVersion = UnpackTwoBytes(2);
                break;
            case GW_GET_VERSION_CFM:
                state.CommandVersion = UnpackOneByte(0);
                state.FirmwareMajorVersion = UnpackOneByte(1);
                state.FirmwareMinorVersion = UnpackOneByte(2);
                state.BranchID = UnpackOneByte(3);
                state.Build = UnpackTwoBytes(4);

                state.HardwareVersion = UnpackOneByte(6);
                state.ProductGroup = UnpackOneByte(7);
                state.ProductType = UnpackOneByte(8);
                break;
            default:
                throw new InvalidOperationException("Unexpected Message: ...");
            }
        }

        /// <summary>
        /// Key status values 0 to 5 give OK, and larger values give Error.
        /// </summary>
        public VXCommandResult UnpackDomainKey()
        {
            if (UnpackOneByte(0) > 5)
            {
                return VXCommandResult.Error;
            }

            return VXCommandResult.OK;
        }

        #endregion
    }
}
