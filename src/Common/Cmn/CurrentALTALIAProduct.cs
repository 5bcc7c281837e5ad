/*
 * Fixes the current product at compile time as ALTALIAProduct.Bime.
 */
namespace Common.Cmn
{
    public static class CurrentALTALIAProduct
    {
        public const ALTALIAProduct Value = ALTALIAProduct.Bime;
    }
}
