/*
 * Defines the purchasable feature kinds as an enum inside a static class.
 */
namespace GuessBinaryPCL.Helper
{
    public static class SkuHelper
    {
        public enum FeatureType
        {
            REMOVE_ADS,
            QAT_HEX,
            FREEPLAY
        };
    }
}
