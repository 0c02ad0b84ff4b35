/*
 * Pairs an outcome kind for a submitted licence code with a feature value of the kind
 * UnlockHelper.UnlockFeature accepts.
 */
namespace GuessBinaryPCL.Model
{
    /// <summary>
    /// Stores response for Online Service verificaton for when user inputs a code
    /// </summary>
    public class UseCodeResponse
    {
        /// <summary>
        /// Stores Feature for successfull verification
        /// </summary>
        public EducationLicence.FeatureType Feature { get; set; }

        public enum ResponseType
        {
            CodeRegisterSuccess,
            CodeUnknown,
            CodeUsedUp,
            ConnectionError,
            CodeIncompatiblePlatform
        }

        public ResponseType Reponse { get; set; }
    }
}
