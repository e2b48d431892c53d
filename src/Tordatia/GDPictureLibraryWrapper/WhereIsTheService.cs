/*
 * Finds the path registered for a named service through a WMI query and exposes it along with its
 * root drive and any error text. The constructor runs the lookup once, so ServicePath,
 * ServicePathDrive and Message all reflect that single attempt. On failure, the exception message
 * is appended to Message, the valid flag is cleared and the path stays null.
 */
using System;
using System.IO;
using System.Reflection;
using System.Management;

namespace Tordatia.GDPictureLibraryWrapper
{
    public class WhereIsTheService
    {
        private string serviceName;
        private string servicePath;
        private string message;
        private bool valid;

        /// <summary>
        /// message and valid are set before GetPathForService runs, because its catch block appends
        /// to message and clears valid.
        /// </summary>
        public WhereIsTheService(string serviceName)
        {
            this.serviceName = serviceName;
            message = string.Empty;
            valid = true;
            servicePath = this.GetPathForService(serviceName);
        }

        public string ServiceName
        {
            get { return serviceName; }
        }

        public string ServicePath
        {
            get { return servicePath; }
        }

        /// <summary>
        /// Path.GetPathRoot returns null when servicePath is null, as it is after a failed lookup.
        /// </summary>
        public string ServicePathDrive
        {
            get 
            {
                string path = Path.GetPathRoot(servicePath);
                return path;
            }
        }

        public string Message
        {
            get { return message; }
        }

        private string GetPathForService(string servicename)
        {
            ManagementObjectSearcher query = null;
            string pathServiceName = null;

            try
            {
                // Removes four decrypted substrings from the name before it is spliced into the
                // query text.
                servicename = servicename.Replace(decrypt.decryptString(1478436130), string.Empty).Replace(decrypt.decryptString(1478432925), string.Empty).Replace(decrypt.decryptString(1478430276), string.Empty).Replace(decrypt.decryptString(1478474065), string.Empty);
                query = new ManagementObjectSearcher(decrypt.decryptString(1478474073) + servicename + decrypt.decryptString(1478432925));

                using ManagementObjectCollection queryCollection = query.Get();
                // If several objects match, the last one's value wins; if none match, null is
                // returned and no failure is recorded.
                foreach (ManagementObject mo in queryCollection)
                {
                    pathServiceName = mo[decrypt.decryptString(1478450952)] as string;
                    pathServiceName = pathServiceName.Replace(decrypt.decryptString(1478430276), string.Empty);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(decrypt.decryptString(1478438590) + ex.Message);
                // Messages accumulate one per line across lookups.
                this.message = this.message + ex.Message + System.Environment.NewLine; 
                this.valid = false;
                pathServiceName = null;
            }
            finally
            {
                // Disposes the searcher whether the query succeeded or threw; the null check
                // covers a throw before it was created.
                query?.Dispose();
            }

            return pathServiceName;
        }

        #region Private methods

        private Assembly GetAssemblyForService(string servicename)
        {
            Assembly assembly = null;

            // Any failure here is also recorded in message and valid; a null path skips loading
            // and returns null.
            string pathServiceName = this.GetPathForService(decrypt.decryptString(1478451022));
            if (pathServiceName != null)
            {
                pathServiceName = pathServiceName.Replace(decrypt.decryptString(1478430276), string.Empty);
                assembly = Assembly.LoadFrom(pathServiceName);
            }

            return assembly;
        }

        #endregion

    }
}
