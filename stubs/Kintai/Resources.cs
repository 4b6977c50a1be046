// Stand-in for the resource keys of the maker's Kintai library: where the motion layer's
// group blocks start in the PLC shared memory.
namespace Kintai.Resources
{
    public static class Keys
    {
        /// <summary>Offset of the interpolation-group blocks in the PLC shared memory.</summary>
        public const int plcGlobeOffset = 0x8000;
    }
}
