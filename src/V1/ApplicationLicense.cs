using System;

namespace Brimeto.Licensing.V1
{
	/// <summary>
	/// An ApplicationLicense represents a license for a particular application.
	/// </summary>
	public class ApplicationLicense
	{
        /// <summary>
        /// A type of license showing its validity during the application use.
        /// </summary>
        /// <seealso cref="F:Brimeto.Licensing.V1.ApplicationLicense.LicenseType.Full"/>
        /// <seealso cref="F:Brimeto.Licensing.V1.ApplicationLicense.LicenseType.Timed"/>
        /// <seealso cref="F:Brimeto.Licensing.V1.ApplicationLicense.LicenseType.Demo"/>
        /// <seealso cref="F:Brimeto.Licensing.V1.ApplicationLicense.LicenseType.None"/>
        public enum LicenseType
        {
            /// <summary>
            /// Full license. Indicates that the license is not limited in its use. 
            /// </summary>
            Full = 0,
            /// <summary>
            /// Timed license. Indicates that the license is limited by its expiry date. 
            /// </summary>
            Timed,
            /// <summary>
            /// Demo license. Indicates that the license is limited by volume of its use.
            /// </summary>
            Demo,
            /// <summary>
            /// None.
            /// </summary>
            None
        }


        /// <summary>
        /// A type of license showing its validity during the application use.
        /// </summary>
        /// <seealso cref="LicenseType.Full"/>
        /// <seealso cref="LicenseType.Timed"/>
        /// <seealso cref="LicenseType.Demo"/>
        /// <seealso cref="LicenseType.None"/>
		public LicenseType Type { get; private set; }

		/// <summary>
		/// The activation date and time for the license.
		/// </summary>
		public DateTime Activation { get; private set; }

		/// <summary>
		/// The expiry date and time for the license.
		/// </summary>
		public DateTime Expiration { get; private set; }

		/// <summary>
		/// An internal license number.
		/// </summary>
		public string FeatureData { get; private set; }


        /// <summary>
        /// ApplicationLicenseの唯一のコンストラクターです。
        /// </summary>
		internal ApplicationLicense(string applicationId, string name, string displayName, LicenseType type,
			DateTime activation, DateTime expiration, string featureData)
		{
			// ApplicationId, Name and DisplayName are set in that parameter order, so callers must
			// pass the internal name before the display name. The constructor is internal and
			// every setter is private, so the values are fixed once built and only code in this
			// assembly can create an instance. In LicenseInfo, ApplicationId receives the GUID
			// string the caller asked for rather than text from the document, so it keeps the
			// caller's formatting. Name comes from the product's "name" element and DisplayName
			// from "displayname". Any element the document omits arrives here as an empty string,
			// None, MinValue or MaxValue, never null.
			ApplicationId = applicationId;
			Name = name;
			DisplayName = displayName;
			Type = type;
			Activation = activation;
			Expiration = expiration;
			FeatureData = featureData;
		}

		/// <summary>
		/// The unique Application ID as a string. 
		/// </summary>
        public string ApplicationId { get; private set; }


        /// <summary>
        /// An internal license name which can be mapped to DisplayName.
        /// </summary>
	    public string Name { get; private set; }


        /// <summary>
        /// The product license display name.
        /// </summary>
		/// <see cref="Brimeto.Licensing.V1.LicenseInfo.GetApplicationLicense"/>
	    public string DisplayName { get; private set; }

	    
		}

}
