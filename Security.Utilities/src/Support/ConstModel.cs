/*
 * Holds string and long constants for a clinical sheet sub-module, where all five ID constants
 * share one value.
 */
namespace Security.Utilities.Support
{
    public class ConstModel
    {
        public const string ClinicalSheetSubModule = "ClinicalSheetSubModule";
        public const long ClinicalSheetPageDBID = 11000000001;
        public const long ClinicalSheetPermissionDBID = 11000000001;
        public const long ClinicalSheetClientActionDBID = 11000000001;
        public const long ClinicalSheetPageActionAccessDBID = 11000000001;
        public const long ClinicalSheetPageActionPermissionDBID = 11000000001;
        /// <summary>
        /// This string equals the first five digits of the shared ID value above.
        /// </summary>
        public const string ClinicalSheetStartWith = "11000";
    }
}
