/*
 * Exposes per-client feature switches as static boolean properties, each answering whether the
 * currently logged-in client has a named module. Every property hands one fixed key string to
 * hasModule, which asks a fresh MyClientModuleManager about
 * IC_Common_Android.CurrentLoggedInClientUID. Nothing is cached, so each read queries again and
 * reflects whichever client is logged in at that moment. A client must be logged in before these
 * are read for the answers to mean anything.
 */
using PribeVio.AL.DataManagers;

namespace PribeVio.AL
{
    public static class IC_HasModule
    {
        /// <summary>
        /// Builds a new manager on every call and passes the current client UID and the key
        /// straight through. The result is exactly what HasModule returns, with no caching or
        /// defaulting here.
        /// </summary>
        static bool hasModule(string moduleID)
        {
            AL.DataManagers.MyClientModuleManager ClientModuleMgr = new MyClientModuleManager();
            return ClientModuleMgr.HasModule(IC_Common_Android.CurrentLoggedInClientUID, moduleID);
        }

        /// <summary>
        /// The key strings, not the property names, decide which module is checked. For example,
        /// AddTask_RefNum checks "ADDTASKS_REFNUM", so renaming a property leaves its lookup
        /// unchanged.
        /// </summary>
        public static bool AddTask_InspInstruction { get { return hasModule("ADDTASK_INSPINSTRUCTION"); } }
        public static bool AddTask_RefNum { get { return hasModule("ADDTASKS_REFNUM"); } }
        public static bool AddTask_CertRefNum { get { return hasModule("ADDTASKS_CERTREFNUM"); } }
        public static bool CatsClientsDefaults { get { return hasModule("CATSCLIENTSDEFAULTS"); } }
        public static bool UnlimitedDownloadData { get { return hasModule("UNLIMITEDDOWNLOADDATA"); } }
        public static bool ShowFullDateTime { get { return hasModule("SHOWFULLDATETIME"); } }
        public static bool UtiSummary { get { return hasModule("UTISUMMARY"); } }
        /// <summary>
        /// This and the next two properties are separate modules with separate lookups. Nothing
        /// here stops AllowDuplicateAssetNumbers and BlockDuplicateAssetNumbers from both returning
        /// true.
        /// </summary>
        public static bool AllowDuplicateAssetNumbers { get { return hasModule("ALLOWDUPLICATEASSETNUMBERS"); } }
        public static bool BlockDuplicateAssetNumbers { get { return hasModule("BLOCKDUPLICATEASSETNUMS"); } }
        public static bool BlockDupAssetNumsForDiffLocs { get { return hasModule("BLOCKDUPASSETNUMSFORDIFFLOCS"); } }
        public static bool Kits { get { return hasModule("KITS"); } }
        public static bool RepeatTagColor { get { return hasModule("REPEATTAGCOLOR"); } }
        public static bool ForceRefNum { get { return hasModule("FORCEREFNUM"); } }
        public static bool ForceCustRefNum { get { return hasModule("FORCECUSTREFNUM"); } }
        public static bool HidePassAllTasks { get { return hasModule("HIDEPASSALLTASKS"); } }
        public static bool RequireNotesOnTasks { get { return hasModule("REQUIRENOTESONTASKS"); } }
        public static bool ForceFailInspection { get { return hasModule("FORCEFAILINSPECTION"); } }
        /// <summary>
        /// The key here is "REQUIREANSWERFORALLOPSTASKS", which does not match the property name
        /// word for word.
        /// </summary>
        public static bool RequireAnswerForAllTasks { get { return hasModule("REQUIREANSWERFORALLOPSTASKS"); } }
        public static bool DownloadOpHistory { get { return hasModule("DOWNLOADOPHISTORY"); } }
        public static bool LeafNodeCatsOnly { get { return hasModule("LEAFNODECATSONLY"); } }
        public static bool ShowMultiPartForms { get { return hasModule("SHOWMULTIPARTFORMS"); } }
        public static bool CategoryCrossCapatibility { get { return hasModule("CATEGORYCROSSCOMPATIBILITY"); } }
        public static bool AllowReorders { get { return hasModule("REORDERS"); } }
        public static bool RequireAssetNumber { get { return hasModule("REQUIREASSETNUMBER"); } }
        public static bool RequireComments { get { return hasModule("REQUIRECOMMENTS"); } }
        public static bool AllowReportUsersEditLocation { get { return hasModule("ALLOWREPORTUSERSEDITLOCATION"); } }

    }

}
