using System;
using System.Globalization;
using System.Xml;

namespace Brimeto.Licensing.V1
{
    /// <summary>
    /// Information about the license and its validity status. 
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// A string containing all product licenses that the have beed purchased.
        /// </summary>
        public string License { get; private set; }

        /// <summary>
        /// The status of the license in the license file. 
        /// </summary>
        /// <seealso cref="F:Brimeto.Licensing.V1.Status.SOk"/>
        /// <seealso cref="F:Brimeto.Licensing.V1.Status.EFail"/>
        /// <seealso cref="F:Brimeto.Licensing.V1.Status.EInvalidarg"/>
        /// <seealso cref="F:Brimeto.Licensing.V1.Status.ELicensefileNotfound"/>
        /// <seealso cref="F:Brimeto.Licensing.V1.Status.ELicensefileInvalid"/>
        /// <seealso cref="F:Brimeto.Licensing.V1.Status.ELicensefileInvalidsignature"/>
        /// <seealso cref="F:Brimeto.Licensing.V1.Status.ELicensefileInvalidserialnumber"/>
        public Status Status { get; private set; }



        /// <summary>
        /// Gets a application license with the validation status for a specified application ID.
        /// </summary>
        /// <param name="appid">
        /// A unique Application ID as a string.
        /// </param>
        /// <returns>
        /// An application license with the validation status if it exists, otherwise null.
        /// </returns>
        /// <seealso cref="Brimeto.Licensing.V1.ApplicationLicense"/>
        public ApplicationLicense GetApplicationLicense(string appid)
        {
            // Nothing is parsed unless the status is SOk and there is document text, so a failed
            // load returns null without touching the XML.
            if (Status != Status.SOk || string.IsNullOrEmpty(License))
                return null;
            try
            {
                // Any exception from parsing (a malformed appid or GUID, bad XML, an unparsable
                // date) is swallowed. Callers therefore cannot tell a broken document from a
                // product that is simply not listed; both give null.
                return GetAppLicense(appid);
            }
            catch
            {
            }

            return null;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseInfo"/> class.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <param name="status">The status.</param>
        public LicenseInfo(string license, Status status)
        {
            License = license;
            Status = status;
        }

        /// <summary>
        /// Gets the application license.
        /// </summary>
        /// <param name="appid">The appid.</param>
        internal ApplicationLicense GetAppLicense(string appid)
        {
            // This throws for a null or malformed appid, which GetApplicationLicense turns into
            // null. Comparing Guid values rather than strings ignores letter case and brace
            // formatting.
            Guid productId = new Guid(appid);
            XmlDocument xml = new XmlDocument();
            // With no resolver, external entities and DTDs in the license text are not fetched.
            xml.XmlResolver = null;
            xml.LoadXml(License);

            // Only "product" elements directly under the root element are searched.
            foreach (XmlElement productNode in xml.DocumentElement.SelectNodes("product"))
            {
                // A product without a guid element is skipped. A guid whose text is not a valid
                // GUID throws, which aborts the whole lookup even if a later product would match.
                if (productNode.SelectSingleNode("guid") is XmlElement guidNode)
                {
                    if (productId != new Guid(guidNode.InnerText))
                        continue;
                    string name = string.Empty;
                    if (productNode.SelectSingleNode("name") is XmlElement nameNode)
                        name = nameNode.InnerText;

                    string displayName = string.Empty;
                    if (productNode.SelectSingleNode("displayname") is XmlElement displayNode)
                        displayName = displayNode.InnerText;

                    // A missing type element gives None. Any text other than "full" or "timed"
                    // (compared in lower case) gives Demo.
                    ApplicationLicense.LicenseType type = ApplicationLicense.LicenseType.None;
                    if (productNode.SelectSingleNode("type") is XmlElement typeNode)
                    {
                        string sType = typeNode.InnerText.ToLower();
                        if (sType == "full")
                            type = ApplicationLicense.LicenseType.Full;
                        else if (sType == "timed")
                            type = ApplicationLicense.LicenseType.Timed;
                        else
                            type = ApplicationLicense.LicenseType.Demo;
                    }


                    // A missing activation means no lower bound and a missing expiration means no
                    // upper bound. Dates are parsed with the invariant culture, so the result does
                    // not depend on the machine's locale.
                    DateTime activation = DateTime.MinValue;
                    if (productNode.SelectSingleNode("activation") is XmlElement activationNode)
                        activation = DateTime.Parse(activationNode.InnerText, CultureInfo.InvariantCulture);

                    DateTime expiration = DateTime.MaxValue;
                    if (productNode.SelectSingleNode("expiration") is XmlElement expirationNode)
                        expiration = DateTime.Parse(expirationNode.InnerText, CultureInfo.InvariantCulture);

                    string appdata = string.Empty;
                    if (productNode.SelectSingleNode("applicationdata") is XmlElement appdataNode)
                        appdata = appdataNode.InnerText;

                    // The first product whose GUID matches wins; later duplicates are ignored.
                    return new ApplicationLicense(appid, name, displayName, type, activation, expiration, appdata);
                }
            }

            return null;
        }
    }
}
