using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Tordatia.Licensing.Base;

namespace Tordatia.Licensing.Validator
{
    using Welsavex.Logging.Abstractions;
    using Tordatia.GDPictureLibraryWrapper;

    /// <summary>
    /// Validates the current license using the internal Validate method.
    /// </summary>
    public class LicenseValidator
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LicenseData _license;

        /// <summary>
        /// Provides access to the License object this validator instance is validating against.
        /// </summary>
        public LicenseData License
        {
            get { return _license; }
            set { _license = value; }
        }

        /// <summary>
        /// The build date represents the latest license date the license will be considered valid for.
        /// </summary>
        protected Nullable<DateTime> _buildDate = null;

        /// <summary>
        /// Denotes the product which must be present in the given license for an application to use it.
        /// </summary>
        protected string _productToLicense = null;

        /// <summary>
        /// The license xml to validate.
        /// </summary>
        protected string _licenseXML = null;

        /// <summary>
        /// The assembly to license. The build date and license keys are extracted from this dll.
        /// </summary>
        protected Assembly _assemblyToLicense = null;

        protected IWelsavexLogger Logger = null;

        /// <summary>
        /// Validates a given product license against a builtdate an product name.
        /// </summary>
        /// <param name="license">
        /// The XML license to use for validation
        /// </param>
        /// <param name="logger">
        /// The logger instance to log diagnostic information to.
        /// </param>
        public LicenseValidator(string license, IWelsavexLogger logger)
        {
            Logger = logger;

            // Get the current assembly
            Assembly currentAssembly = LicenseStandIn.AssemblyToLicense(null);

            // Get the product license for the current assembly
            string product = AssemblyLicenseProductAttribute.GetValue(currentAssembly);

            // The product name comes from AssemblyLicenseProductAttribute on the resolved
            // assembly, and Init reads the build date from that same assembly.
            Init(currentAssembly, product, license);
        }

        /// <summary>
        /// Validates a given product license against a builtdate an product name.
        /// </summary>
        /// <param name="productToLicense">
        /// The license can contain multiple products. Specify the product you wish to license here.
        /// </param>
        /// <param name="license">
        /// The XML license to use for validation
        /// </param>
        /// <param name="logger">
        /// The logger instance to log diagnostic information to.
        /// </param>
        public LicenseValidator(string productToLicense, string license, IWelsavexLogger logger)
        {
            Logger = logger;

            // Get the current assembly
            Assembly currentAssembly = LicenseStandIn.AssemblyToLicense(null);

            // The product name is used as given here, not read from the assembly attribute.
            Init(currentAssembly, productToLicense, license);
        }

        /// <summary>
        /// Validates a given product license against a builtdate an product name.
        /// </summary>
        /// <param name="assemblyToLicense">
        /// The assembly to license. The license information is extracted from this Assembly
        /// </param>
        /// <param name="license">
        /// The XML license to use for validation
        /// </param>
        /// <param name="logger">
        /// The logger instance to log diagnostic information to.
        /// </param>
        public LicenseValidator(Assembly assemblyToLicense, string license, IWelsavexLogger logger) 
        {
            Logger = logger;

            string product = AssemblyLicenseProductAttribute.GetValue(assemblyToLicense);
            Init(assemblyToLicense, product, license);
        }
        /// <summary>
        /// Empty constructor. Allows the class to be instanciated, but may Validate() will fail unless the
        /// license data is passed in another way.
        /// </summary>
        public LicenseValidator()
        {
            // No build date, product or license text is set here. With _buildDate null, a
            // product-checked validation that finds its product ends Expired unless _buildDate is
            // assigned elsewhere. Without _licenseXML, loading the XML in Validate fails.
            _assemblyToLicense = Assembly.GetExecutingAssembly();
        }

        private void Init(Assembly assemblyToLicense, string productToLicense, string license)
        {
            _assemblyToLicense = assemblyToLicense;

            // Get the builddate for the current assembly
            _buildDate = AssemblyBuildDateAttribute.GetValue(assemblyToLicense);

            _productToLicense = productToLicense;
            _licenseXML = license;

            // A null or empty license leaves License unset, which Validate reports as
            // LicenseNotFound rather than throwing.
            if (!string.IsNullOrEmpty(license))
            {
                License = new LicenseData(license);
            }
        }

        /// <summary>
        /// Validate against the Current License
        /// </summary>
        /// <returns>
        /// True when the licence is valid. False when it is invalid. 
        /// Throws an exception when the license cannot be processed.
        /// </returns>
        public ValidatedLicense Validate()
        {
            ValidatedLicense license = Validate(true);
            return license;
        }

        /// <summary>
        /// Validate against the Current License
        /// </summary>
        /// <param name="validateProduct">Whether to verify the license is designed for the product the validation is made for or only for the license validity.</param>
        /// <returns>
        /// True when the licence is valid. False when it is invalid. 
        /// Throws an exception when the license cannot be processed.
        /// </returns>
        public ValidatedLicense Validate(bool validateProduct)
        {
            ValidatedLicense result = null;
            // Start from Valid and let each failing check overwrite it. States not reached before
            // an early exit keep the Unknown set by the ValidatedLicense constructor.
            ValidatedLicense license = new ValidatedLicense(License);
            license.LicenseState = LicenseStatuses.Valid;

            try
            {

                if (License == null)
                {
                    license.LicenseState = LicenseStatuses.LicenseNotFound;
                    result = license;
                }
                else
                {
                    // The license data section.
                    XmlDocument xmlDoc = new XmlDocument();
                    // The signature is checked against the raw XML text, not the parsed
                    // LicenseData, so _licenseXML must be the same string that License was built
                    // from.
                    xmlDoc.LoadXml(_licenseXML);
                    // A missing node makes SelectSingleNode return null, and the resulting
                    // exception is wrapped as a GenericException LicensingException below.
                    string dataSection = xmlDoc.SelectSingleNode(ES.A.e(100)).OuterXml;
                    string loadedSignature = xmlDoc.SelectSingleNode(ES.A.e(99)).InnerText;

                    // Validate the signature
                    SignatureValidator validator = new SignatureValidator();
                    // A signature failure stops the remaining checks, so the support and software
                    // states stay Unknown.
                    if (!validator.Validate(dataSection, loadedSignature))
                    {
                        license.LicenseState = LicenseStatuses.InvalidSignature;
                        result = license;
                    }
                    else
                    {
                        if (validateProduct)
                        {
                            // Search for the product in the license
                            bool found = false;
                            // Product names are compared with ==, which is ordinal and
                            // case-sensitive. The first match ends the search.
                            foreach (Product p in license.License.Products)
                            {
                                if (p.Name == _productToLicense)
                                {
                                    found = true;
                                    break;
                                }
                            }

                            // If the product was not in the license return invalid product.
                            if (!found)
                            {
                                license.LicenseState = LicenseStatuses.InvalidProduct;
                                result = license;
                                // Returns early, leaving SupportLicenseState and
                                // SoftwareLicenseState Unknown.
                                return result;
                            }

                            // Check if the support agreement was valid for this build.
                            if (_buildDate != null &&
                                license.License.SupportExpiry != null &&
                                _buildDate <= license.License.SupportExpiry)
                            {
                                // The support period must cover the build date. Within that rule,
                                // support that expired before today only marks
                                // SupportLicenseState, and the overall state stays Valid, so a
                                // build made during support keeps working.
                                if (license.License.SupportExpiry < DateTime.Today)
                                {
                                    license.SupportLicenseState = LicenseStatuses.Expired;
                                }
                                else
                                {
                                    license.SupportLicenseState = LicenseStatuses.Valid;
                                }
                            }
                            else
                            {
                                // A missing build date, a missing support expiry, or a build newer
                                // than the support expiry fails the whole license, not only
                                // support.
                                license.SupportLicenseState = LicenseStatuses.Expired;
                                license.LicenseState = LicenseStatuses.Expired;
                            }


                        }
                        else
                        {
                            // Without the product check the build date is ignored and only today
                            // matters. An expiry equal to today counts as expired here, while the
                            // product path above treats it as still within support.
                            if (license.License.SupportExpiry != null && license.License.SupportExpiry > DateTime.Today)
                            {
                                license.SupportLicenseState = LicenseStatuses.Valid;
                            }
                            else
                            {
                                license.SupportLicenseState = LicenseStatuses.Expired;
                            }
                        }

                        // Check if we have an evaluation or a one-off license.
                        if (license.License.LicenseType == LicenseTypes.Evaluation)
                        {
                            // Check if the evaluation has expired.
                            if (license.License.LicenseExpiry != null && license.License.LicenseExpiry >= DateTime.Today)
                            {
                                // An evaluation stays valid through its expiry day inclusive. A
                                // missing expiry counts as expired.
                                license.SoftwareLicenseState = LicenseStatuses.Valid;
                            }
                            else
                            {
                                license.SoftwareLicenseState = LicenseStatuses.Expired;
                                license.LicenseState = LicenseStatuses.Expired;
                            }
                        }
                        else
                        {
                            // Non-evaluation licenses have no software expiry check.
                            license.SoftwareLicenseState = LicenseStatuses.Valid;
                        }
                        result = license;
                    }
                }
            }
            catch (LicensingException)
            {
                // LicensingException is rethrown unchanged so it is not wrapped a second time.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure, such as malformed XML or a bad Base64 signature, becomes a
                // GenericException that carries the original message, stack trace and inner
                // exception.
                throw new LicensingException(LicensingExceptionTypes.GenericException, ES.A.e(103) + ex.Message + ES.A.e(127) + ex.StackTrace, ex);
            }

            return result;
        }

        /// <summary>
        /// Creates a License in a particlar state. This can be used to create
        /// an expired license or a license which signature was invalid.
        /// </summary>
        public static ValidatedLicense GetUnknownLicense(LicenseStatuses licenseState)
        {
            // The returned license has a null License, and its support and software states stay
            // Unknown.
            if (licenseState == LicenseStatuses.Valid)
            {
                // We don't want to create a license which will always be in valid state.
                throw new LicensingException(LicensingExceptionTypes.UnableToCreateValidLicense, ES.A.e(169));
            }

            // Return a license of an unknown state.
            ValidatedLicense license = new ValidatedLicense();
            license.LicenseState = licenseState;
            return license;
        }

        /// <summary>
        /// Prefers a license with a valid validation result over an license which is invalid
        /// or none existant.
        /// </summary>
        public static ValidatedLicense ReturnBestLicense(ValidatedLicense license1, ValidatedLicense license2)
        {
            // Ties keep license1, and null arguments throw. Not-found, Unknown and InvalidProduct
            // rank below every other state, including InvalidSignature. For example, license1
            // InvalidProduct against license2 InvalidSignature returns license2, while license1
            // Expired against license2 InvalidSignature keeps license1.
            ValidatedLicense license = license1;

            // If license 2 is valid and license 1 is not valid, return license 2
            if ((license1.LicenseState == LicenseStatuses.LicenseNotFound ||
                    license1.LicenseState == LicenseStatuses.Unknown ||
                    license1.LicenseState == LicenseStatuses.InvalidProduct) &&
                    (license2.LicenseState != LicenseStatuses.LicenseNotFound &&
                    license2.LicenseState != LicenseStatuses.Unknown &&
                    license2.LicenseState != LicenseStatuses.InvalidProduct))
            {
                license = license2;
            }
            else
            {
                // If license 1 has an invalid signature and license 2 is Valid, return license 2.
                if (license1.LicenseState == LicenseStatuses.InvalidSignature && license2.LicenseState != LicenseStatuses.InvalidSignature)
                {
                    license = license2;
                }
                else
                {
                    // If license 1 is expired and license 2 is valid, return license 2.
                    if (license1.LicenseState != LicenseStatuses.Valid && license2.LicenseState == LicenseStatuses.Valid)
                    {
                        license = license2;
                    }
                    else
                    {
                        // If license 1 is valid and license 2 is valid, but licence 2 support is valid
                        // and license 1 is expired, return license 2
                        if (license1.LicenseState == LicenseStatuses.Valid &&
                            license2.LicenseState == LicenseStatuses.Valid)
                        {
                            // Only an Expired-to-Valid support difference swaps. Unknown support
                            // on either side keeps license1.
                            if (license1.SupportLicenseState == LicenseStatuses.Expired &&
                                license2.SupportLicenseState == LicenseStatuses.Valid)
                            {
                                license = license2;
                            }
                        }
                    }
                }
            }
            return license;
        }
    }

    /// <summary>
    /// Validates the signature of a license.
    /// </summary>
    class SignatureValidator
    {
        /// <summary>
        /// Validates the given dataSection using the dataSections and
        /// the signature formarts.
        /// </summary>
        /// <param name="dataSection">The license data section.</param>
        /// <param name="signature">The Signature of the data section.</param>
        /// <returns>
        /// True if the signature identifies the data section as not being an illegal copy.
        /// </returns>
        public bool Validate(string dataSection, string signature)
        {
            // The data section is hashed as the UTF-16 bytes of its OuterXml, so the signer must
            // have used the same encoding and the same serialized text. Any difference in that
            // text fails verification.
            UnicodeEncoding ByteConverter = new UnicodeEncoding();
            byte[] dataToVerify = ByteConverter.GetBytes(dataSection);
            // Invalid Base64 throws FormatException, which Validate wraps as a LicensingException.
            byte[] signedData = Convert.FromBase64String(signature);
            RSACryptoServiceProvider csp = GetDecryptionServiceProvider();
            // Verification uses SHA-1 with the public key from the assembly's strong name.
            return csp.VerifyData(dataToVerify, new SHA1CryptoServiceProvider(), signedData);
        }

        /// <summary>
        /// Returns a crytography service provider to validate a data section with a given signature.
        /// </summary>
        internal RSACryptoServiceProvider GetDecryptionServiceProvider()
        {
            RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
            // The key comes from LicenseStandIn.AssemblyToLicense(null), not from the validator's
            // _assemblyToLicense.
            byte[] publicKeyBytes = LicenseStandIn.AssemblyToLicense(null).GetName().GetPublicKey();

            // A strong-name public key begins with a 12-byte header (signature algorithm, hash
            // algorithm, key length) ahead of the CryptoAPI PUBLICKEYBLOB that ImportCspBlob
            // expects. For example, a 160-byte value for a 1024-bit key yields a 148-byte blob.
            int PublicKeyHeaderLength = 12;
            int PublicKeyBlobLength = publicKeyBytes.Length - PublicKeyHeaderLength;

            byte[] publicKeyBlob = new byte[PublicKeyBlobLength];
            Buffer.BlockCopy(publicKeyBytes, PublicKeyHeaderLength, publicKeyBlob, 0, PublicKeyBlobLength);
            csp.ImportCspBlob(publicKeyBlob);

            return csp;
        }
    }
}

namespace Tordatia.Licensing.Validator
{
    using Tordatia.Licensing.Base;
    using Tordatia.GDPictureLibraryWrapper;
    using Tordatia.GDPictureLibraryWrapper.ServiceReference1;
    using Welsavex.Logging.Abstractions;

    /// <summary>
    /// Checks a trial window against the first installation date reported by a remote service.
    /// </summary>
    public class TrialLicense
    {
        private static string ServiceURL = ES.A.e(163);
        private static object _lock = new object(); 

        const System.Net.SecurityProtocolType Tls11 = System.Net.SecurityProtocolType.Tls11;
        const System.Net.SecurityProtocolType Tls12 = System.Net.SecurityProtocolType.Tls12;
        const System.Security.Authentication.SslProtocols _Tls12 = System.Security.Authentication.SslProtocols.Tls12;
        const System.Security.Authentication.SslProtocols _Tls11 = System.Security.Authentication.SslProtocols.Tls11;
        
        /// <summary>
        /// Trial window in days, applied on both sides of the installation date.
        /// </summary>
        private static double _d = 90.0;
        /// <summary>
        /// Any failure returns false, including an unreachable service, undecryptable data or a
        /// malformed date, so callers see a failed check as an invalid trial.
        /// </summary>
        internal static bool Validate(IWelsavexLogger logger) 
        {
            bool result = true;
            DocumentConverterServiceClient client = null;

            try
            {
                // The lock serializes calls, so concurrent validations open one client at a time.
                lock (_lock)
                {
                    logger.LogDebug(ES.A.e(171) + ServiceURL);
                    // 50 is in megabytes; OpenService scales it into byte limits.
                    client = OpenService(ServiceURL, 50);
                    string encryptedInstallationDate = client.GetFirstInstallationDate();
                    logger.LogDebug(ES.A.e(113));
                    // The date arrives encrypted under a key taken from the service's assembly. If
                    // that assembly cannot be located it is null, decryption throws, and the
                    // result is false.
                    string initalDate = EncryptDecrypt(encryptedInstallationDate, GetAssemblyForService(ES.A.e(34)), FileMode.Open);
                    logger.LogDebug(ES.A.e(105) + initalDate);
                    // Expects at least eight digits: four for the year, then two for the month and
                    // two for the day. Shorter or non-numeric text throws and yields false.
                    DateTime lastInstalledDate = new DateTime(int.Parse(initalDate.Substring(0, 4)), int.Parse(initalDate.Substring(4, 2)), int.Parse(initalDate.Substring(6, 2)));
                    // Valid only up to 90 days after the installation date; 91 days later fails.
                    if (DateTime.Now > lastInstalledDate.AddDays(_d))
                    {
                        logger.LogDebug(string.Format(ES.A.e(129), DateTime.Now - lastInstalledDate.AddDays(_d)));
                        result = false;
                    };
                    // An installation date more than 90 days ahead of now also fails.
                    if (DateTime.Now < lastInstalledDate.AddDays(-1 * _d))
                    {
                        logger.LogDebug(ES.A.e(61));
                        result = false;
                    };
                }
            }
            catch (Exception)
            {
                // Just ignore this trail, and throw it away since this is last resort to check the validity of the date
                result = false;
            }
            finally
            {

                if (client != null)
                {
                    // Close runs in finally, outside the catch, so an exception it raises reaches
                    // the caller instead of becoming false.
                    client.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the path for service.
        /// </summary>
        /// <param name="servicename">The servicename.</param>
        /// <returns>The path of the service executable, or null when it was not found.</returns>
        private static string GetPathForService(string servicename)
        {
            // Returns the path of the last matching service, or null when nothing matches or the
            // query fails. Errors are written only to the console.
            string result = null;
            try
            {
                servicename = servicename.Replace(ES.A.e(53), string.Empty).Replace(ES.A.e(138), string.Empty).Replace(ES.A.e(135), string.Empty).Replace(ES.A.e(162), string.Empty);
                System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(ES.A.e(160) + servicename + ES.A.e(138));
                System.Management.ManagementObjectCollection collection = mos.Get();
                foreach (System.Management.ManagementObject service in collection)
                {
                    // A service with no path value makes Replace throw, and the method then
                    // returns null.
                    result = service[ES.A.e(33)] as string;
                    result = result.Replace(ES.A.e(135), string.Empty);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ES.A.e(45) + ex.Message);
            }
            return result;
        }

        private static Assembly GetAssemblyForService(string servicename)
        {
            Assembly assembly = null;

            string processPath = GetPathForService(ES.A.e(34));
            if (processPath != null)
            {
                processPath = processPath.Replace(ES.A.e(135), string.Empty);
                // Loads the service executable from its path so its strong-name public key can be
                // read.
                assembly = System.Reflection.Assembly.LoadFrom(processPath);
            }



            return assembly;
        }

        /// <summary>
        /// Create encrypts text and returns Base64, Open decrypts Base64 text, and any other mode
        /// returns null. Key material comes from the assembly's public key, so the assembly must be
        /// non-null and its key at least 70 bytes long.
        /// </summary>
        private static string EncryptDecrypt(string text, System.Reflection.Assembly assembly, System.IO.FileMode fileMode)
        {
            System.Console.WriteLine(string.Format(ES.A.e(17), fileMode));

            string result = null;
            System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            byte[] publicKeyBytes = assembly.GetName().GetPublicKey();
            int desKeyLength = 16;
            int desIVLength = 8;

            byte[] desKey = new byte[desKeyLength];
            byte[] desIV = new byte[desIVLength];

            // The key is bytes 32 to 47 and the IV is bytes 62 to 69 of the public key. A 16-byte
            // key selects two-key Triple DES.
            System.Buffer.BlockCopy(publicKeyBytes, 32, desKey, 0, desKeyLength);
            System.Buffer.BlockCopy(publicKeyBytes, 62, desIV, 0, desIVLength);
            des.Key = desKey;
            des.IV = desIV;

            System.Security.Cryptography.CryptoStream cstream = null;
            if (fileMode == FileMode.Create)
            {
                // Null text is encrypted as an empty string.
                using (cstream = new System.Security.Cryptography.CryptoStream(new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty)), des.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Read)) // Encrypt the text
                using (System.IO.MemoryStream outputStream = new System.IO.MemoryStream())
                {
                    cstream.CopyTo(outputStream); // Copy the encrypted stream to a memory stream

                    result = System.Convert.ToBase64String(outputStream.ToArray()); // Store the encrypted data as a base64 string

                    // The round trip below only writes the decrypted text to the console; result
                    // is already final.
                    byte[] data = System.Convert.FromBase64String(result);

                    System.Console.WriteLine(string.Format(ES.A.e(35), data.Length));

                    using (cstream = new System.Security.Cryptography.CryptoStream(new System.IO.MemoryStream(data), des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Read)) // Decrypt the data again and create the StreamReader 
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(cstream))
                    {
                        string s = reader.ReadToEnd();
                        System.Console.WriteLine(ES.A.e(40) + s + ES.A.e(119));
                    }
                }
            }
            else if (fileMode == FileMode.Open)
            {
                // A wrong key or bad padding surfaces as a CryptographicException while reading.
                byte[] dataEncrypted = System.Convert.FromBase64String(text);

                using (cstream = new System.Security.Cryptography.CryptoStream(new System.IO.MemoryStream(dataEncrypted), des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Read)) // Decrypt the text and create the StreamReader 
                using (System.IO.StreamReader reader = new System.IO.StreamReader(cstream))
                {
                    result = reader.ReadToEnd();
                }
            }
            else
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Creates a service client from a specified wcf address.
        /// </summary>
        /// <param name="address">The address to connect to</param>
        /// <param name="wcfMessageSize">The message size in mb.</param>
        /// <returns>The opened Service Client.</returns>
        public static DocumentConverterServiceClient OpenService(string address, int wcfMessageSize)
        {
            DocumentConverterServiceClient result = null;
            try
            {
                System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding();

                // Determine if security should be used, which applies if the URL contains https.
                bool secure = address.ToLower().StartsWith(ES.A.e(79), StringComparison.InvariantCulture);
                if (secure)
                {
                    binding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;

                    try
                    {
                        // |= adds to the process-wide ServicePointManager setting without dropping
                        // protocols already enabled, and affects every later connection in the
                        // process. Each protocol has its own try, so one failure does not skip the
                        // other.
                        System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11;
                    }
                    catch (Exception ex3)
                    {
                        System.Console.WriteLine(ES.A.e(54) + ex3.ToString());
                    }

                    try
                    {
                        System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
                    }
                    catch (Exception ex4)
                    {
                        System.Console.WriteLine(ES.A.e(163) + ex4.ToString());
                    }
                }
                else
                {
                    // TransportCredentialOnly still sends Windows credentials, but over plain HTTP
                    // without message encryption.
                    binding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.TransportCredentialOnly;
                }

                // Always use windows authentication.
                binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Windows;

                // Two-hour timeouts allow long-running calls.
                binding.SendTimeout = TimeSpan.FromMinutes(120);
                binding.ReceiveTimeout = TimeSpan.FromMinutes(120);
                // The size in MB is scaled by 4/3, matching Base64 growth. For 50: 50 * 1048576 /
                // 3 * 4 = 69905064 bytes. The int arithmetic overflows from 1536 upward.
                binding.MaxReceivedMessageSize = wcfMessageSize * 1024 * 1024 / 3 * 4;
                binding.ReaderQuotas.MaxArrayLength = wcfMessageSize * 1024 * 1024 / 3 * 4;
                binding.ReaderQuotas.MaxStringContentLength = wcfMessageSize * 1024 * 1024 / 3 * 4;

                string commonCertificateName = ES.A.e(167);

                // WCF checks the service's identity against this UPN when authenticating.
                System.ServiceModel.EndpointIdentity identity = new System.ServiceModel.UpnEndpointIdentity(commonCertificateName);
                System.ServiceModel.EndpointAddress endpointAddress = new System.ServiceModel.EndpointAddress(new Uri(address), identity);
                result = new DocumentConverterServiceClient(binding, endpointAddress);
                result.Open();
            }
            catch (Exception)
            {
                // Disposes of a partly built client, then rethrows with the original stack.
                CloseService(result);
                throw;
            }

            return result;
        }

        public static void CloseService(DocumentConverterServiceClient client)
        {
            // Only an Opened client is closed. Created or Faulted clients are left alone, since
            // Close on a faulted channel throws.
            if (client != null && client.State == System.ServiceModel.CommunicationState.Opened)
            {
                client.Close();
            }
        }
    }

}

namespace Tordatia.Licensing.Validator
{
    using Tordatia.Licensing.Base;

    /// <summary>
    /// Contains a validated license as well as some information about the license file.
    /// </summary>
    public class ValidatedLicense
    {

        /// <summary>
        /// The license found (if any) or null.
        /// </summary>
        public LicenseData License
        {
            get { return _license; }
            internal set { _license = value; }
        }

        /// <summary>
        /// Indicates whether the license key is valid.
        /// </summary>
        public LicenseStatuses LicenseState
        {
            get { return _licenseState; }
            internal set { _licenseState = value; }
        }

        /// <summary>
        /// Indicates whether the support agreement is valid.
        /// </summary>
        public LicenseStatuses SupportLicenseState
        {
            get { return _supportLicenseState; }
            internal set { _supportLicenseState = value; }
        }

        /// <summary>
        /// Indicates whether the evaluation hasn't expired yet.
        /// </summary>
        public LicenseStatuses SoftwareLicenseState
        {
            get { return _softwareLicenseState; }
            internal set { _softwareLicenseState = value; }
        }

        /// <summary>
        /// Contains an summary text indicting whether the license is valid.
        /// </summary>
        public string LicenseStateDescription
        {
            // Every state combination falls into one of the three branches, so the result is never
            // null. Valid with Unknown support reads as fully valid.
            get
            {
                string description = null;
                if (LicenseState == LicenseStatuses.Valid &&
                    SupportLicenseState != LicenseStatuses.Expired)
                {
                    description = ES.A.e(22);
                }
                else
                {
                    if (LicenseState == LicenseStatuses.Valid &&
                    SupportLicenseState == LicenseStatuses.Expired)
                    {
                        description = ES.A.e(122);
                    }
                    else
                    {
                        if (LicenseState != LicenseStatuses.Valid)
                        {
                            description = ES.A.e(131) + LicenseState.ToString();
                        }
                    }
                }
                return description;
            }

        }

        /// <summary>
        /// Overrides the default ToString method to provide a friendly summary containing
        /// the LicenseState, SupporLicenseState and SoftwareLicenseState.
        /// </summary>
        /// <returns>Returns the licens state as a string</returns>
        public override string ToString()
        {
            // Format arguments in order: description, then overall, software and support state.
            string output = string.Format(ES.A.e(153), LicenseStateDescription, LicenseState, SoftwareLicenseState, SupportLicenseState);

            return output;
        }

        internal ValidatedLicense()
        {
            // Every state starts Unknown, so a check that is never reached leaves Unknown rather
            // than Valid.
            LicenseState = LicenseStatuses.Unknown;
            SupportLicenseState = LicenseStatuses.Unknown;
            SoftwareLicenseState = LicenseStatuses.Unknown;
        }

        internal ValidatedLicense(LicenseData license)
            : this()
        {
            License = license;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LicenseData _license;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LicenseStatuses _licenseState;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LicenseStatuses _supportLicenseState;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LicenseStatuses _softwareLicenseState;
    }
}
