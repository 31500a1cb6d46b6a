namespace Brimeto.Licensing.V1
{
    /// <summary>
    /// The status of a request. 
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// No error. 
        /// </summary>
        SOk,
        /// <summary>
        /// General license library failure. 
        /// </summary>
        EFail,
        /// <summary>
        /// Invalid argument. 
        /// </summary>
        EInvalidarg,
        /// <summary>
        /// The license file was not found.
        /// </summary>
        ELicensefileNotfound,
        /// <summary>
        /// The specified license file is invalid. 
        /// </summary>
        ELicensefileInvalid,
        /// <summary>
        /// The specified license file has an invalid signature.
        /// </summary>
        ELicensefileInvalidsignature,
        /// <summary>
        /// No matching license found in the license file.
        /// </summary>
        ELicensefileInvalidserialnumber,
        /// <summary>
        /// The licensing dll could not be found.
        /// </summary>
        ELicensingdllInvalid,
        /// <summary>
        /// A registry key that is used to find the licensing dll could not be found.
        /// </summary>
        ELicensingdllRegKeyNotFound,
        /// <summary>
        /// The licensing dll path was found but the dll was not found in that path.
        /// </summary>
        ELicensingdllNotFound
    }

    /// <summary>
    /// Interface for Licensing functionality. 
    /// </summary>
    public interface ILicensing
    {
        /// <summary>
        /// Returns license information and initializes the Licensing library.
        /// </summary>
        /// <returns>License information containing license string and its status.</returns>
        LicenseInfo DefaultLicense { get; }

        /// <summary>
        /// Returns a serial number and initializes the Licensing library.
        /// </summary>
        /// <returns>Serial number information containing serial number and its status.</returns>
        SerialInfo SerialNumber { get; }

        /// <summary>
        /// Adds the product to the license.
        /// </summary>
        /// <param name="userName">The user name for Brimeto account.</param>
        /// <param name="password">The password for Brimeto account.</param>
        /// <param name="partNumber">The part number of product ordered from Brimeto.</param>
        /// <param name="serialNumber">The serial number of product ordered from Brimeto.</param>
        /// <returns>true if succeed, otherwise false.</returns>
        /// <exception cref="OnlineLicensingException">Thrown when there was an error while adding the license.</exception>
        bool AddProductLicense(string userName, string password, string partNumber, string serialNumber);

        /// <summary>
        /// Downloads the license.
        /// </summary>
        /// <returns>true if succeed, otherwise false.</returns>
        /// <exception cref="OnlineLicensingException">Thrown when there was an error while downloading the license.</exception>
        bool DownloadLicense();

        /// <summary>
        /// Downloads the license for specific product by serial number.
        /// </summary>
        /// <param name="serialNumber">The serial number of product.</param>
        /// <param name="filename">The file path for downloading the license.</param>
        /// <returns>true if succeed, otherwise false.</returns>
        /// <exception cref="OnlineLicensingException">Thrown when there was an error while downloading the license.</exception>
        bool DownloadLicense(string serialNumber, string filename);

        /// <summary>
        /// Returns the license from the specified file.
        /// </summary>
        /// <param name="path">The file path which contains the license.</param>
        /// <returns>license information containing license string and its status, otherwise null.</returns>
        /// <exception cref="OnlineLicensingException">Thrown when there was an error while getting the license.</exception>
        LicenseInfo GetLicense(string path);

        /// <summary>
        /// Imports the licence into the path.
        /// </summary>
        /// <param name="path">The file contains trial license to be saved.</param>
        /// <exception cref="OnlineLicensingException">Thrown when there was an error while importing the license.</exception>
        void ImportLicense(string path);
    }
}
