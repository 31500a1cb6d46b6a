using System;
using System.Collections.Generic;

namespace Brimeto.Licensing.V2
{
    /// <summary>
    /// The Endpoint at the Brimeto Licensing Service
    /// </summary>
    public enum Endpoint
    {
        /// <summary>
        /// Production
        /// </summary>
        Production,
        /// <summary>
        /// PreProduction
        /// </summary>
        PreProduction,
        /// <summary>
        /// Staging
        /// </summary>
        Staging,
        /// <summary>
        /// Development
        /// </summary>
        Development
    }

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
        ELicensefileInvalidserialnumber
    }

    /// <summary>
    /// API for license feature/data info.
    /// </summary>
    public interface ILicenseFeatureInfo
    {
        /// <summary>
        /// Returns the name of the feature.
        /// </summary>
        /// <returns>The name of the feature, otherwise null</returns>
        string Name { get; }

        /// <summary>
        /// Returns additional data about the license feature.
        /// </summary>
        /// <returns>additional data, otherwise null if no data exists.</returns>
        string Data { get; }

        /// <summary>
        /// Returns the value of the specified key. If key does not exist, then null is returned.
        /// </summary>
        /// <param name="fieldName">The name of the data field of the license.</param>
        /// <returns>The value of the specfied key. Otherwise null.</returns>
        string GetDataField(string fieldName);

        /// <summary>
        /// Returns a list of all dataItems for a specified license feature
        /// </summary>
        IList<IDictionary<string, string>> DataItems { get; }
    }

    /// <summary>
    /// The license group is a representation of the group containing all the licenses in the license feed for a given AppID.
    /// </summary>
    /// <remarks>
    /// The license feed will contain all user licenses for a given application regardless of their expiry dates.
    /// The ILicenseGroup allows checking the entire license feed as a whole or a single individual license.
    /// </remarks>
    public interface ILicenseGroup
    {
        /// <summary>
        /// Returns a unique Id of the application.
        /// </summary>
        string AppID { get; }

        /// <summary>
        /// Returns the user's Brimeto ID.
        /// </summary>
        string UserTID { get; }

        /// <summary>
        /// Returns whether the license feed contains any licenses that have expired. 
        /// </summary>
        /// <remarks>
        /// It is not currently capable of reporting the expiry of any licences in the feed.
        /// </remarks>
        bool HasExpired { get; }

        /// <summary>
        /// Returs the list of licenses for the specific application
        /// </summary>
        IList<ILicenseInfo> Licenses { get; }

        /// <summary>
        /// The list of messages contained in the license feed.
        /// </summary>
        IList<Message> Messages { get; }

        /// <summary>
        /// The date when the feed contract/agreement expires.
        /// </summary>
        string Expires { get; }

        /// <summary>
        /// The date when the feed was issued.
        /// </summary>
        string Issued { get; }

        /// <summary>
        /// Return the number of days since the feed/contract was last fetched.
        /// </summary>
        /// <returns>The number of days since last fetch. -1 is returned if the date cannot be determined.</returns>
        int DaysSinceLastFetched();

        /// <summary>
        /// Return the number of days before the feed/contract expires.
        /// </summary>
        /// <returns>The minimum number of days before the feed/contract expires (can be less if the device date has been changed). -1 is returned if the date cannot be determined.</returns>
        int DaysUntilExpired();

        /// <summary>
        /// The method determines whether the calling app has been licensed.
        /// </summary>
        /// <param name="callingPackage">the calling package</param>
        /// <returns>true if app is licensed, false otherwise</returns>
        bool IsAppKnown(string callingPackage);

        /// <summary>
        /// The method determines whether field locking is enabled on this license.
        /// </summary>
        bool IsFieldLockedToDevice { get;}

        /// <summary>
        /// Returns the end date of the field locking.
        /// </summary>
        string FieldLockedEndDate { get; }

        /// <summary>
        /// Returns the number of days allowed for locking an app to device,
        /// </summary>
        int MaxFieldLockingAllowanceInDays { get; }
    }

    /// <summary>
    /// The license information that is contained in a license group
    /// </summary>
    public interface ILicenseInfo
    {
        /// <summary>
        /// Indicates whether the license has expired or not.
        /// </summary>
        bool HasExpired { get; }

        /// <summary>
        /// The license source can be used to determine the type of subscription for a given license.
        /// It can also be used to determine if a subscription was created through a provisioning or customer service workflow.
        /// </summary>
        string Source { get; }

        /// <summary>
        /// The product id of the license.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// The displayname of the application.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The short name of the application.
        /// </summary>
        string ShortName { get; }

        /// <summary>
        /// The license's UTC expiration date and time. This value is used to determine expiry.
        /// </summary>
        string UTCExpiryDateTime { get; }

        /// <summary>
        /// The license's local expiration date and time.
        /// </summary>
        string Expires { get; }

        /// <summary>
        /// The license type.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Returns the value of the specfied key. If key does not exist, then null is returned.. 
        /// </summary>
        /// <param name="key">the license property to get the value of.</param>
        /// <returns>The value of the specified key.</returns>
        string GetValue(string key);

        /// <summary>
        /// Returns the license feature for the given feature name in a <see cref="Brimeto.Licensing.V2.ILicenseFeatureInfo"/> object.
        /// </summary>
        /// <remarks>
        /// The <see cref="Brimeto.Licensing.V2.ILicenseFeatureInfo"/> can be used to obtain information such as the name of the feature 
        /// and additional data about the license feature.
        /// </remarks>
        /// <param name="feature">The license feature name</param>
        /// <returns>a <see cref="Brimeto.Licensing.V2.ILicenseFeatureInfo"/> object containing information about the license feature.</returns>
        ILicenseFeatureInfo GetLicenseFeature(string feature);

        /// <summary>
        /// Return the number of days before the license expires.
        /// </summary>
        /// <returns>The number of days before the license expires (can be less if the device date has been changed)</returns>
        int DaysUntilExpired();
    }

    /// <summary>
    /// An interface for providing functionalities to store and load a license.
    /// </summary>
    public interface ILicensing
    {
        /// <summary>
        /// Sets the friendly name of the device.
        /// </summary>
        /// <remarks>
        /// This is required if the device needs to be identifiable in the user's brimeto ID account.
        /// </remarks>
        /// <param name="friendlyName">The friendly name to be used with the brimeto account.</param>
        void SetDeviceFriendlyName(string friendlyName);

        /// <summary>
        /// Used to select the endpoint of a service.
        /// </summary>
        /// <param name="endpoint">An endpoint of a service.</param>
        void SelectEndpoint(Endpoint endpoint);

        /// <summary>
        /// Logs the user into the licensing service.
        /// </summary>
        /// <remarks>
        /// This is a network operation and cannot be performed on the main thread.
        /// </remarks>
        /// <param name="username">The username of the brimeto account.</param>
        /// <param name="password">The password of the brimeto account</param>
        /// <returns>An instance of <see cref="T:Brimeto.Licensing.V2.IBrimetoUser"/></returns>
        /// <exception cref="T:Brimeto.Licensing.V2.LicenseException">If there was an error while logging into the licensing system.</exception>
        /// <exception cref="T:Brimeto.Licensing.V2.NetworkOnMainThreadException">When network operations are performed on the main thread.</exception>
        IBrimetoUser Login(string username, string password);

        /// <summary>
        /// Logs the user into the licensing service using supplied suite of tokens.
        /// </summary>
        /// <remarks>
        /// This is a network operation and cannot be performed on the main thread.
        /// </remarks>
        /// <param name="accessToken">The Oauth2 accesstoken of the brimeto account.</param>
        /// <param name="refreshToken">The Oauth2 refreshtoken of the brimeto account</param>
        /// <param name="idToken">The Oauth2 id_token</param>
        /// <returns>An instance of <see cref="T:Brimeto.Licensing.V2.IBrimetoUser"/></returns>
        /// <exception cref="T:Brimeto.Licensing.V2.LicenseException">If there was an error while logging into the licensing system.</exception>
        /// <exception cref="T:Brimeto.Licensing.V2.NetworkOnMainThreadException">When network operations are performed on the main thread.</exception>
        IBrimetoUser Login(string accessToken, string refreshToken, string idToken);

        /// <summary>
        /// Downloads the license for the specified user.
        /// </summary>
        /// <remarks>
        /// This is a network operation and cannot be performed on the main thread.
        /// </remarks>
        /// <param name="user">The user for which to download the license.</param>
        /// <param name="appID">The application id for which to download the license.</param>
        /// <exception cref="T:Brimeto.Licensing.V2.LicenseException">When unable to download the license.</exception>
        /// <exception cref="T:Brimeto.Licensing.V2.NetworkOnMainThreadException">When network operations are performed on the main thread.</exception>
        void DownloadLicense(IBrimetoUser user, string appID);

        /// <summary>
        /// Downloads the license using current tokens and identifier <see cref="Brimeto.Licensing.V2.IBrimetoUser"/>.
        /// </summary>
        /// <remarks>
        /// This is a overload for all known applications. All existing licenses will be updated if they can be fetched using the 
        /// refresh tokens.
        /// </remarks>
        /// <param name="user">The user for which to download the license.</param>
        /// <exception cref="T:Brimeto.Licensing.V2.LicenseException">When unable to download the license.</exception>
        /// <exception cref="T:Brimeto.Licensing.V2.NetworkOnMainThreadException">When network operations are performed on the main thread.</exception>
        void DownloadRefresh(IBrimetoUser user);

        /// <summary>
        /// Returns the license group of the license in a <see cref="Brimeto.Licensing.V2.ILicenseGroup"/> object for a given user.
        /// </summary>
        /// <remarks>
        /// The <see cref="Brimeto.Licensing.V2.ILicenseGroup"/> can be used to obtain all licenses and
        /// messages that are issued and are applicable to the given user.
        /// </remarks>
        /// <remarks>
        /// This is a network operation and cannot be performed on the main thread.
        /// </remarks>
        /// <param name="user">The user.</param>
        /// <param name="appID">The application ID.</param>
        /// <returns>A <see cref="Brimeto.Licensing.V2.ILicenseGroup"/> containing information about all licenses in the license feed.</returns>
        /// <exception cref="T:Brimeto.Licensing.V2.NetworkOnMainThreadException">When network operations are performed on the main thread.</exception>
        ILicenseGroup GetLicenseGroup(IBrimetoUser user, string appID);

        /// <summary>
        /// The code page returns the system time when the entitlement was last changed.
        /// </summary>
        long GetLastModified(IBrimetoUser user, string appID);

        /// <summary>
        /// Logs in using the TID. 
        /// </summary>
        /// <remarks>
        /// This is a blocking call and cannot be performed on the main thread.
        /// </remarks>
        IBrimetoUser Login(string currentUserTid);

        /// <summary>
        /// Sets the current user tokens as specified on the user.
        /// </summary>
        /// <param name="user">user already logged in to LicenseLibrary</param>
        /// <param name="accessToken">the access token</param>
        /// <param name="refreshToken">the refresh token</param>
        void SetUserTokens(IBrimetoUser user, string accessToken, string refreshToken);

        /// <summary>
        /// Logs out the user.
        /// Initiates device logout.
        /// Performs local logout.
        /// Refreshes the licenses.
        /// </summary>
        /// <param name="user">the user to logout.</param>
        /// <param name="applicationId">the application id</param>
        void Logout(IBrimetoUser user, string applicationId);

        /// <summary>
        /// Gets JWE for Current User from License Library
        /// </summary>
        /// <param name="user">User to </param>
        /// <param name="applicationId">Application Id</param>
        string GetJWE(IBrimetoUser user, string applicationId);

        /// <summary>
        /// Performs local logout
        /// Refreshes the licenses
        /// </summary>
        /// <param name="user">user to logout locally</param>
        void ForceLocalLogout(IBrimetoUser user);

        /// <summary>
        /// Returns a serial number.
        /// </summary>
        /// <remarks>
        /// This call is not blocking and will return immediately. Any serial number information recorded
        /// within the licensing library will be return.
        /// </remarks>
        /// <returns>An arial number if it exists, otherwise an empty serial.</returns>
        SerialInfo SerialNumber { get; }

        /// <summary>
        /// Check if a packageName is a subscribed license.
        /// </summary>
        /// <param name="packageName">Tested package</param>
        /// <returns>true if the license exists in the SLB, false if it does not</returns>
        bool IsAppKnown(string packageName);

        /// <summary>
        /// This is the pcode that is returned by the device header.
        /// </summary>
        /// <returns>The PCode</returns>
        string GetDeviceHeader();

        /// <summary>
        /// Set the instrument serial number
        /// </summary>
        /// <param name="serialNumber">the instrument serial number</param>
        void SetInstrumentSerialNumber(string serialNumber);

        /// <summary>
        /// Set the serial number based save location 
        /// </summary>
        /// <param name="location">This is the directory path where the serial number based license is to be saved. 
        /// This must be the full path to the directory (not to the file). This must also be called before calling DownloadSerialNumberBasedLicense method.</param>
        void SetSerialNumberBasedSaveLocation(string location);

        /// <summary>
        /// Please call SetInstrumentSerialNumber and SetSerialNumberBasedSaveLocation methods before calling this method to save the serial number based license to a given path.
        /// It will throw a LicenseException if there is an error.
        /// </summary>
        /// <param name="accessToken">Oauth2 access token</param>
        /// <param name="applicationId">Application ID</param>
        void DownloadSerialNumberBasedLicense(string accessToken, string applicationId);

        /// <summary>
        /// Please call SetInstrumentSerialNumber and SetSerialNumberBasedSaveLocation methods before calling this method to save the serial number based license to a given path.
        /// It will throw a LicenseException if there is an error.
        /// </summary>
        /// <param name="accessToken">Oauth2 access token</param>
        /// <param name="applicationId">Application ID</param>
        /// <param name="saveCleanTextCopy">Chooses whether to keep a clean text copy of the files.
        /// true will result in 2 files (a wrapped .jwe file and the .jws.dat file in clear text).
        /// false will result in then just the .jwe file.</param>
        void DownloadSerialNumberBasedLicense(string accessToken, string applicationId, bool saveCleanTextCopy);
        
        /// <summary>
        /// Returns the serial number based license group of the license in a <see cref="Brimeto.Licensing.V2.ILicenseGroup"/> object for a given instrument with access token.
        /// </summary>
        /// <param name="applicationId">The application ID.</param>
        /// <returns>A <see cref="Brimeto.Licensing.V2.ILicenseGroup"/> containing information about all licenses in the license feed.</returns>
        /// <exception cref="T:Brimeto.Licensing.V2.NetworkOnMainThreadException">When network operations are performed on the main thread.</exception>
        ILicenseGroup GetSerialNumberBasedLicenseGroup(string applicationId);

        /// <summary>
        /// Installs a Product License for a device using the device license (dataless option).
        /// </summary>
        /// <param name="deviceLicense">Device license</param>
        /// <returns>SLB file for a device with all downloaded and imported entitlements and licenses in it</returns>
        /// <exception cref="T:Brimeto.Licensing.V2.LicenseException">If there was an error while importing the license file.</exception>
        string installDevicelicense(string deviceLicense);


    }

}
