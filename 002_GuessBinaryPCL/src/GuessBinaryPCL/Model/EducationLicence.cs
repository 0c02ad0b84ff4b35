/*
 * Describes a purchased licence: the feature it grants, when and on which platform it was bought,
 * its code and owner, and how many uses it allows and has used.
 */
using System;

namespace GuessBinaryPCL.Model
{
    /// <summary>
    /// 
    /// Hack-preventing on online calls
    /// is being achieved by calculating a hash using EducationLicence properties
    /// This means, any localy written attempt to change something
    /// will compute a different hash at the server-side thus
    /// this code change attempt will fail without crashing client
    /// 
    /// !!! Do not modify/add/delete may not work due to above reasons
    /// !!!
    /// </summary>
    public class EducationLicence
    {
        #region shouldNotBeModified
        public FeatureType GameFeature { get; set; }

        public DateTime DateOfPurchase { get; set; }

        public string LicenceCode { get; set; }

        public int LicAmount { get; set; }

        public int LicUsed { get; set; }

        public string UserId { get; set; }

        public PlatformType PurchasedOnPlatform { get; set; }
        #endregion

        #region shouldNotBeModified_enums

        /// <summary>
        /// Json.NET writes enums as their numbers by default, so reordering these members changes
        /// the serialized values and with them the hash. UnlockHelper.UnlockFeature maps each
        /// FeatureType to a preference flag.
        /// </summary>
        public enum FeatureType
        {
            REMOVE_ADS,
            QAT_HEX,
            FREEPLAY
        }

        public enum PlatformType
        {
            IOS,
            ANDROID
        }

        public enum PackageSize
        {
            SMALL,
            MEDIUM,
            BIG
        }
        #endregion
    }
}
