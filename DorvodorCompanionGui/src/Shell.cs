/*
 * Builds a path under the user's Documents folder by picking a top folder from the product ID and
 * then a subfolder for the requested kind of file.
 */
namespace Dorvodor.Companion.Gui
{
    using System;
    using System.IO;
    using Dorvodor.Common;

    /// <summary>
    /// Provides methods for interacting with the shell folders.
    /// </summary>
    public static class Shell
    {
        /// <summary>
        /// Gets the path for the given special folder.
        /// </summary>
        /// <param name="folder">
        /// The folder to retrieve the path of.
        /// </param>
        /// <param name="productId">
        /// The ID of the active product.
        /// </param>
        /// <returns>
        /// The path of the folder.
        /// </returns>
        public static string GetFolderPath(SpecialFolder folder, int productId)
        {
            string relativePath;
            var documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Only these two product IDs select "My Pocket iQ"; every other ID, including unknown
            // ones, falls back to "My Pro-Link iQ".
            var productPath = productId == (int)SoftwareApplications.NAV_12V_PROD || productId == (int)SoftwareApplications.NAV_JPN_PROD
                ? "My Pocket iQ"
                : "My Pro-Link iQ";
            switch (folder)
            {
                case SpecialFolder.ActivationCodes:
                    relativePath = Path.Combine(productPath, "Activation Code Files");
                    break;
                case SpecialFolder.Installations:
                    relativePath = Path.Combine(productPath, "Installation Files");
                    break;
                case SpecialFolder.Reports:
                    relativePath = Path.Combine(productPath, "Report Files");
                    break;
                case SpecialFolder.SystemBundles:
                    relativePath = Path.Combine(productPath, "System Bundle Files");
                    break;
                case SpecialFolder.SystemInformationReports:
                    relativePath = Path.Combine(productPath, "System Information Reports");
                    break;
                case SpecialFolder.IQSystemUpdates:
                    relativePath = Path.Combine(productPath, "IQ Updates");
                    break;
                case SpecialFolder.IQOSUpdates:
                    relativePath = Path.Combine(productPath, "OS Updates");
                    break;
                case SpecialFolder.SystemBundlePatches:
                    relativePath = Path.Combine(productPath, "System Bundle Patches");
                    break;
                // Any folder value without a case gets an empty relative path, so the method
                // returns the Documents folder itself rather than a product subfolder.
                default:
                    relativePath = string.Empty;
                    break;
            }
            // Path.Combine only joins strings and creates no directories. For example, Reports
            // with a non-Pocket product ID gives Documents\My Pro-Link iQ\Report Files.
            return Path.Combine(documentsPath, relativePath);
        }
    }
}
