/*
 * Holds the domain reference used to create products in UnpackProductList, the byte-order option,
 * and the record type for position conversion entries.
 */
namespace ZENVONEX.Domain.Command
{
    public partial class VXCommand
    {
        private IVXDomain _domain;

        public enum Endianness
        {
            Big = 0,
            Little = 1,
        }

        private struct PositionSetup
        {
            public PositionType Type;
            public int Min;
            public int Offset;
            public int Max;
            public int Gain;
        }
    }
}
