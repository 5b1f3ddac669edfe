using System;
using Android;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;

namespace PribeVio.AL
{
    /// <summary>
    /// Defines the different permissions.
    /// </summary>
    public struct PermissionTypes
    {
        /// <summary>
        /// The camera permission constant.
        /// </summary>
        public const string CameraPermission = Manifest.Permission.Camera;

        /// <summary>
        /// The storage write permission constant.
        /// </summary>
        public const string StorageWritePermission = Manifest.Permission.WriteExternalStorage;

        /// <summary>
        /// The storage read permission constant.
        /// </summary>
        public const string StorageReadPermission = Manifest.Permission.ReadExternalStorage;

        /// <summary>
        /// The location hardware permission constant.
        /// </summary>
        public const string LocationHardwarePermission = Manifest.Permission.LocationHardware;

        /// <summary>
        /// The location fine permission constant.
        /// </summary>
        public const string LocationFinePermission = Manifest.Permission.AccessFineLocation;

        /// <summary>
        /// The location course permission constant.
        /// </summary>
        public const string LocationCoursePermission = Manifest.Permission.AccessCoarseLocation;

        /// <summary>
        /// The camera permission set.
        /// </summary>
        public static readonly string[] CameraPermissionSet =
        {
            CameraPermission,
            StorageWritePermission,
            StorageReadPermission
        };

        /// <summary>
        /// The location permission set.
        /// </summary>
        public static readonly string[] LocationPermissionSet =
        {
            LocationHardwarePermission,
            LocationFinePermission,
            LocationCoursePermission
        };
    }

    /// <summary>
    /// Helps checking and requesting the camera and storage permissions.
    /// </summary>
    internal class IC_Permission : global::Android.App.Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {

        /// <summary>
        /// Checks for permissions.
        /// </summary>
        /// <returns>The for permissions.</returns>
        /// <param name="context">Context.</param>
        /// <param name="activity">Activity.</param>
        public static PermissionStatus checkForPermissions(Context context, global::Android.App.Activity activity)
        {
            // UNKNOWN is kept only on the path that issues a new request.
            PermissionStatus status = PermissionStatus.UNKNOWN;

            // The camera set includes both storage permissions, so a denied storage permission
            // also blocks APPROVED.
            if (!IC_Common_Android.hasPermissions(context, PermissionTypes.CameraPermissionSet))
            {
                // If any of the three permissions needs a rationale, no request is made and the
                // caller must show the explanation first.
                if (ActivityCompat.ShouldShowRequestPermissionRationale(activity, PermissionTypes.CameraPermission) ||
                    ActivityCompat.ShouldShowRequestPermissionRationale(activity, PermissionTypes.StorageWritePermission) ||
                    ActivityCompat.ShouldShowRequestPermissionRationale(activity, PermissionTypes.StorageReadPermission))
                {
                    status = PermissionStatus.SHOWEXPLAINATION;
                }
                else
                {
                    // The request is asynchronous, so this call returns UNKNOWN while the system
                    // dialog is shown. The result arrives later under request code 99.
                    ActivityCompat.RequestPermissions(activity, PermissionTypes.CameraPermissionSet, 99);
                }
            }
            else
            {
                status = PermissionStatus.APPROVED;
            }

            return status;

        }

        /// <summary>
        /// Called when on the request permissions result.
        /// </summary>
        /// <param name="requestCode">Request code.</param>
        /// <param name="permissions">Permissions.</param>
        /// <param name="grantResults">Grant results.</param>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            switch (requestCode)
            {
                // This code must match the one passed to RequestPermissions in
                // checkForPermissions. The result is ignored here, so callers learn the outcome
                // only by calling checkForPermissions again.
                case 99:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Hases the permissions.
        /// </summary>
        /// <returns><c>true</c>, if permissions was hased, <c>false</c> otherwise.</returns>
        /// <param name="context">Context.</param>
        /// <param name="permissions">Permissions.</param>
        public static bool hasPermissions(Context context, String[] permissions)
        {

            // A null context or null list skips the check and reports true, as does an empty list.
            if (context != null && permissions != null)
            {

                foreach (String permission in permissions)
                {

                    // Stops at the first permission that is not granted. For example, with Camera
                    // granted and WriteExternalStorage denied, this returns false.
                    if (ContextCompat.CheckSelfPermission(context, permission) != Permission.Granted)
                    {

                        return false;

                    }

                }

            }

            return true;

        }

        /// <summary>
        /// Shoulds the show request rationale.
        /// </summary>
        /// <returns><c>true</c>, if show request rationale was shoulded, <c>false</c> otherwise.</returns>
        /// <param name="activity">Activity.</param>
        /// <param name="permissions">Permissions.</param>
        public static bool shouldShowRequestRationale(global::Android.App.Activity activity, String[] permissions)
        {

            // A null activity or null list reports false, as does an empty list.
            if (activity != null && permissions != null)
            {

                foreach (String permission in permissions)
                {

                    // One permission needing a rationale is enough for the whole list.
                    if (ActivityCompat.ShouldShowRequestPermissionRationale(activity, permission))
                    {

                        return true;

                    }

                }

            }

            return false;

        }
    }
}
