/*
 * Works out the licensing state once, at construction. It first finds an executable to license:
 * either at a fixed subfolder and file name beside the calling assembly, or in the install folder
 * of a Windows service looked up through WMI. It then validates the .license and .trial files in
 * that executable's folder and keeps the best result among those that are not for another product.
 * That result becomes read-only valid, trial and trial-expired flags plus a status and
 * description, which callers read through the properties. When no license file applies, a separate
 * trial check chooses between trial mode and an expired trial.
 */
using Welsavex.Logging.Abstractions;
using Welsavex.Logging.SmartInspect;
using Tordatia.Licensing.Validator;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.ServiceProcess;

namespace Tordatia.GDPictureLibraryWrapper
{
    internal class LicenseStandIn
    {
        /// <summary>
        /// Assigned only in the constructor's switch on the best license state; IsValid ends up
        /// true only for a Valid result.
        /// </summary>
        readonly bool _IsValid;
        readonly bool _TrialExpired;
        readonly bool _IsTrial;
        readonly string _StatusText;

        /// <summary>
        /// Its final value comes from the last step of the constructor: true when the best
        /// license's SoftwareLicenseState is Unknown.
        /// </summary>
        public bool IsLicenseError = false;

        private IWelsavexLogger Logger;
        /// <summary>
        /// Product code passed to every validator; results reporting InvalidProduct for it are
        /// ignored.
        /// </summary>
        private string productToLicense = "GD-PICTURE-LIB";
        private LicenseStatuses _Status = LicenseStatuses.Unknown;

        public LicenseStandIn(IWelsavexLogger logger)
        {
            List<String> files = new List<String>();
            string Dir = null;
            Assembly assemblyToLicense = AssemblyToLicense(logger);
            // Without an assembly to license the file list stays empty, so the loop is skipped and
            // the LicenseNotFound placeholder below stands.
            if (assemblyToLicense != null)
            {
                Dir = Path.GetDirectoryName(assemblyToLicense.Location);
                // Only the top-level folder is searched; .license files come first in the list,
                // .trial files after.
                files = new List<string>(Directory.GetFiles(Dir, "*.license"));
                files.AddRange(Directory.GetFiles(Dir, "*.trial"));
            }

            // Starting point for the comparison: a placeholder carrying LicenseNotFound, kept if
            // no file gives a usable result.
            ValidatedLicense validatedLicense = LicenseValidator.GetUnknownLicense(LicenseStatuses.LicenseNotFound);
            string LicenseFile = "None";

            foreach (string file in files)
            {
                // The read sits outside the try, so an I/O failure here propagates out of the
                // constructor instead of being logged and skipped.
                string licenseKey = File.ReadAllText(file);
                try
                {
                    LicenseValidator validator = new LicenseValidator(productToLicense, licenseKey, logger);
                    ValidatedLicense newValidatedLicense = validator.Validate();
                    // Files for another product drop out; any other result, even an invalid one,
                    // is compared with the current best.
                    if (newValidatedLicense.LicenseState != LicenseStatuses.InvalidProduct)
                    {
                        validatedLicense = LicenseValidator.ReturnBestLicense(validatedLicense, newValidatedLicense);
                        // Set to the latest file that took part in a comparison, whichever of the
                        // two licenses ReturnBestLicense returned.
                        LicenseFile = file;
                    }
                }
                catch (Exception ex)
                {
                    // A file whose validation throws is logged at debug level and skipped, and the
                    // best result so far is kept.
                    logger.LogDebug(file+" encountered an error "+ex.Message);
                }
                
            }

            switch (validatedLicense.LicenseState)
            {
                case LicenseStatuses.Valid:
                    {
                        logger.LogDebug(String.Format("Using {0} License State is {1}", LicenseFile, validatedLicense.LicenseState));
                        _TrialExpired = false; _IsTrial = false; _IsValid = true; IsLicenseError = false;
                        break;
                    }
                case LicenseStatuses.TrialExpired:
                    {
                        _TrialExpired = true; _IsTrial = false; _IsValid = false;
                        logger.LogInformation(String.Concat(LicenseFile, " was invalid, ", validatedLicense));
                        break;
                    }
                case LicenseStatuses.Expired:
                    {
                        _IsTrial = false; _TrialExpired = true; _IsValid = false;
                        logger.LogInformation(String.Concat(LicenseFile, " was invalid, ", validatedLicense));
                        break;
                    }
                case LicenseStatuses.LicenseNotFound:
                    {
                        // TrialLicense.Validate decides whether the fallback trial is still
                        // running; false leads to the expired branch below.
                        _IsTrial = TrialLicense.Validate(logger);
                        _IsValid = false;

                        //Special case, no license was provided default to trial.
                        if (IsTrial)
                        {
                            logger.LogInformation("No license was found, defaulting to trial");
                            _TrialExpired = false;
                        }
                        else
                        {
                            _TrialExpired = true;
                            logger.LogInformation("No license was found, the trial has expired, set the Application Settings to 'Licensed' to licence this software.");
                            // Rewrites the state so Status reports TrialExpired instead of
                            // LicenseNotFound.
                            validatedLicense.LicenseState = LicenseStatuses.TrialExpired;
                        }

                        break;
                    }
                default:
                    {
                        // Any other state, such as an invalid or unknown result, is treated as
                        // unlicensed with an expired trial.
                        _IsTrial = false; _TrialExpired = true; _IsValid = false;
                        logger.LogDebug("Unknown license was found in " + LicenseFile + " was invalid, " + validatedLicense); ;
                        break;
                    }
            }

            // Copied after the switch, so Status includes the TrialExpired rewrite from the
            // no-license branch.
            _Status = validatedLicense.LicenseState;
            _StatusText = validatedLicense.LicenseStateDescription;

            IsLicenseError = validatedLicense.SoftwareLicenseState == LicenseStatuses.Unknown;

            // Trial mode counts as usable; only the state with neither flag set logs the
            // unlicensed banner.
            if (!this.IsValid && !this.IsTrial)
            {
                logger.LogWarning("");
                logger.LogWarning("***** THIS APPLICATION IS UNLICENSED *****");
                logger.LogWarning("*****  PLEASE CONTACT SUPPORT@VENDOR.EXAMPLE FOR A TRIAL LICENSE *****");
                logger.LogWarning("");
            }
        }

        /// <summary>
        /// Lookup order: an Tordatia subfolder next to the calling assembly, then the install folder
        /// of the agent service read through WMI. Returns null when neither yields an existing
        /// file.
        /// </summary>
        internal static Assembly AssemblyToLicense(IWelsavexLogger logger = null)
        {
            Assembly returnAssembly = null;
            string assemblyFile = null;
            ServiceController controller = null;

            String callingAssemblyLocation = Path.GetFullPath(Assembly.GetCallingAssembly().Location);
            // First candidate: the fixed subfolder and executable name under the folder of the
            // assembly that called this method.
            assemblyFile = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(callingAssemblyLocation), "Tordatia", "Tordatia.GDPictureLibraryWrapper.exe"));

            if (!File.Exists(assemblyFile))
	        {
                controller = new ServiceController("Welsavex Tordatia Agent");

                try
                {
                    // Queries Win32_Service by name. PathName is the service's command line and
                    // may be quoted, so the quotes are stripped before taking its folder. For
                    // example, "C:\Svc\agent.exe" becomes C:\Svc, plus the executable name.
                    ManagementObject wmi_obj = new ManagementObject("Win32_Service.Name='" + controller.ServiceName + "'");
                    wmi_obj.Get();
                    assemblyFile = wmi_obj["PathName"].ToString();
                    assemblyFile = assemblyFile.Replace(@"""", string.Empty);
                    assemblyFile = Path.Combine(Path.GetDirectoryName(assemblyFile), "Tordatia.GDPictureLibraryWrapper.exe");

                    logger.LogInformation("Licensing with " + assemblyFile);
                }
                catch (Exception ex)
                {
                    // A missing service or any WMI failure ends up here; clearing assemblyFile
                    // makes the File.Exists check below fail, so null is returned.
                    logger.LogDebug("Service 'Welsavex Tordatia Agent' could not be found. " + ex.Message);
                    controller = null;
                    assemblyFile = null;
                }
	        }

            if (File.Exists(assemblyFile))
            {
                // The loaded assembly's Location is what the constructor uses as the folder to
                // search for license files.
                returnAssembly = Assembly.LoadFile(assemblyFile);
            }
            else
            {
                logger.LogInformation("Licensing with Tordatia.GDPictureLibraryWrapper assemblies.");
                returnAssembly = null;
            }

            return returnAssembly;
        }

        /// <summary>
        /// Read-only views over values fixed in the constructor; IsInvalid is the negation of
        /// IsValid.
        /// </summary>
        public bool IsInvalid { get { return !_IsValid; } }
        public bool IsValid { get { return _IsValid; } }
        public bool TrialExpired { get { return _TrialExpired; } }
        public bool IsTrial { get { return _IsTrial; } }
        public string StatusText { get { return _StatusText; } }
        public LicenseStatuses Status { get { return _Status; } }
    }
}
