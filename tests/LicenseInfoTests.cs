/*
 * Checks with xUnit how LicenseInfo picks one product out of license XML and turns that product's
 * child elements into an ApplicationLicense. Each test builds its XML inline and goes through
 * Lookup, which makes a LicenseInfo and asks it for one application ID. The cases cover matching
 * among several products, first-match order, defaults for missing elements, type text and the
 * inputs that give null.
 */
using System;
using Brimeto.Licensing.V1;
using Xunit;

namespace Brimeto.Licensing.Tests
{
    public class LicenseInfoTests
    {
        private const string Guid1 = "1b4e28ba-2fa1-11d2-883f-0016d3cca427";
        private const string Guid2 = "6f9619ff-8b86-d011-b42d-00c04fc964ff";

        /// <summary>
        /// Status defaults to SOk, so most tests vary only the XML and the ID, while
        /// NoLicenseGivesNull passes its status explicitly.
        /// </summary>
        private static ApplicationLicense Lookup(string xml, string appid, Status status = Status.SOk)
        {
            return new LicenseInfo(xml, status).GetApplicationLicense(appid);
        }

        [Fact]
        public void FindsTheRequestedProductAmongSeveral()
        {
            string xml = "<license>"
                + "<product><guid>" + Guid1 + "</guid><name>other</name></product>"
                + "<product><guid>" + Guid2 + "</guid><name>cad</name><displayname>CAD Suite</displayname>"
                + "<type>timed</type><activation>2026-01-01</activation><expiration>2027-01-31T12:00:00</expiration>"
                + "<applicationdata>seats=5</applicationdata></product>"
                + "</license>";

            // The ID is given in braces and upper case while the XML holds it bare and lower case,
            // so the match must ignore case and braces. ApplicationId comes back in the form that
            // was asked for.
            ApplicationLicense license = Lookup(xml, "{6F9619FF-8B86-D011-B42D-00C04FC964FF}");

            Assert.Equal("{6F9619FF-8B86-D011-B42D-00C04FC964FF}", license.ApplicationId);
            Assert.Equal("cad", license.Name);
            Assert.Equal("CAD Suite", license.DisplayName);
            Assert.Equal(ApplicationLicense.LicenseType.Timed, license.Type);
            Assert.Equal(new DateTime(2026, 1, 1), license.Activation);
            Assert.Equal(new DateTime(2027, 1, 31, 12, 0, 0), license.Expiration);
            Assert.Equal("seats=5", license.FeatureData);
        }

        [Fact]
        public void FirstProductWithTheGuidWinsAndProductsWithoutGuidAreSkipped()
        {
            // Only the second and third products hold Guid1, the second in braces and upper case,
            // so the lookup must skip the first product and stop at the second.
            string xml = "<license>"
                + "<product><name>no guid</name></product>"
                + "<product><guid>{" + Guid1.ToUpperInvariant() + "}</guid><name>first</name></product>"
                + "<product><guid>" + Guid1 + "</guid><name>second</name></product>"
                + "</license>";

            Assert.Equal("first", Lookup(xml, Guid1).Name);
        }

        [Fact]
        public void MissingElementsGiveDefaults()
        {
            // With only a guid present, strings come back empty, Type is None and the dates span
            // the widest range, MinValue to MaxValue.
            ApplicationLicense license = Lookup("<license><product><guid>" + Guid1 + "</guid></product></license>", Guid1);

            Assert.Equal(string.Empty, license.Name);
            Assert.Equal(string.Empty, license.DisplayName);
            Assert.Equal(ApplicationLicense.LicenseType.None, license.Type);
            Assert.Equal(DateTime.MinValue, license.Activation);
            Assert.Equal(DateTime.MaxValue, license.Expiration);
            Assert.Equal(string.Empty, license.FeatureData);
        }

        /// <summary>
        /// Type text matches without regard to case, and "trial" maps to Demo.
        /// </summary>
        [Theory]
        [InlineData("FULL", ApplicationLicense.LicenseType.Full)]
        [InlineData("Timed", ApplicationLicense.LicenseType.Timed)]
        [InlineData("trial", ApplicationLicense.LicenseType.Demo)]
        public void TypeTextGivesLicenseType(string text, ApplicationLicense.LicenseType expected)
        {
            string xml = "<license><product><guid>" + Guid1 + "</guid><type>" + text + "</type></product></license>";

            Assert.Equal(expected, Lookup(xml, Guid1).Type);
        }

        /// <summary>
        /// In order, null comes from a failure status with otherwise matching XML, from empty text,
        /// from a guid that matches no product, from an ID that is not a GUID, and from XML that
        /// lacks its closing license tag.
        /// </summary>
        [Theory]
        [InlineData(Status.ELicensefileInvalid, "<license><product><guid>" + Guid1 + "</guid></product></license>", Guid1)]
        [InlineData(Status.SOk, "", Guid1)]
        [InlineData(Status.SOk, "<license><product><guid>" + Guid2 + "</guid></product></license>", Guid1)]
        [InlineData(Status.SOk, "<license><product><guid>" + Guid1 + "</guid></product></license>", "not-a-guid")]
        [InlineData(Status.SOk, "<license><product><guid>" + Guid1 + "</guid></product>", Guid1)]
        public void NoLicenseGivesNull(Status status, string xml, string appid)
        {
            Assert.Null(Lookup(xml, appid, status));
        }
    }
}
