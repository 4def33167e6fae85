/*
 * Fixed payload sizes and field widths shared by the pack and unpack routines; each unpack routine
 * compares the payload length with one of these before reading.
 */
namespace ZENVONEX.Domain.Command
{
    public partial class VXCommand
    {
        /// <summary>
        /// Equals the 255 that UnpackProductIndex returns when there is no payload.
        /// </summary>
        public const byte INVALID_INDEX = 255;

        #region Connection

        /// <summary>
        /// One leading byte plus ten 17-byte link entries.
        /// </summary>
        private const int CONNECTION_PACKAGE_LENGTH = 171;
        private const int CONNECTION_ENTRY_LENGTH = 17;
        private const int CONNECTION_POSITION_MAX = 100;
        private const int CONNECTION_POSITION_GAIN = 512;

        #endregion

        #region Group

        private const int GROUP_NEW_ENTRY_LENGTH = 1 + 1 + 1 + 64 + 1 + 1 + 1 + 1 + 25;                    // 96
        /// <summary>
        /// Adds the leading index byte and the trailing two-byte revision that the new-group record
        /// lacks.
        /// </summary>
        private const int GROUP_ENTRY_LENGTH = 1 + 1 + 1 + 1 + 64 + 1 + 1 + 1 + 1 + 25 + 2;                // 99
        private const int GROUP_NAME_LENGTH = 64;
        private const int GROUP_BIT_PATTERN_LENGTH = 25;
        #endregion

        #region Product

        private const int PRODUCT_ENTRY_LENGTH = 1 + 3 + 2 + 1 + 1 + 3;                                     // 11
        private const int PRODUCT_INFORMATION_LENGTH = 1 + 2 + 1 + 64 + 1 + 2 + 1 + 1 + 1 + 1 + 1 + 8
                                                       + 1 + 2 + 2 + 8 + 2 + 4 + 1 + 5 * 4;                 // 124
        private const int PRODUCT_INFORMATION_UPDATE_LENGTH = 1 + 64 + 2 + 1 + 1;                          // 69
        private const int PRODUCT_NAME_LENGTH = 64;
        private const int PRODUCT_SERIALNUMBER_LENGTH = 8;
        /// <summary>
        /// Five 26-byte bitmaps and one byte; only the bitmaps at offsets 0 and 78 are read.
        /// </summary>
        private const int PRODUCT_DISCOVER_LENGTH = 26 + 26 + 26 + 26 + 26 + 1;                             // 131
        private const int PRODUCT_TABLE_CHANGED_LENGTH = 26 + 26;                                           // 52
        private const int PRODUCT_COPY_RESULT_LENGTH = 2;

        /// <summary>
        /// 26 bytes cover product indexes 0 to 207, while 25-byte group bitmaps cover 0 to 199.
        /// </summary>
        private const int PRODUCT_BIT_PATTERN_LENGTH = 26;
        #endregion

        #region Scene

        private const int SCENE_LIST_ENTRY_LENGTH = 1 + 64;                                                 // 65
        private const int SCENE_NAME_LENGTH = 64;
        /// <summary>
        /// Scene information entries begin at this offset, and the byte just before it is read as
        /// the entry count.
        /// </summary>
        private const int SCENE_INFORMATION_MIN_LENGTH = 1 + 64 + 1;                                        // 66
        private const int SCENE_INFORMATION_LENGTH = 1 + 1 + 2;                                             // 4
        private const int SCENE_RUN_LENGTH = 2 + 1 + 1 + 1 + 1;                                             // 6

        #endregion
    }
}
