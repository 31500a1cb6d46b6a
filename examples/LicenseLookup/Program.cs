/*
 * Reads the license file named on the command line, looks up the license for the given application
 * ID and prints its fields on one line. It returns 2 for a wrong argument count, 1 when no license
 * matches and 0 after printing.
 */
using System;
using System.IO;
using Brimeto.Licensing.V1;

namespace LicenseLookup
{
    /// <summary>
    /// Prints the license that a license file holds for one application ID.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: LicenseLookup <license file> <application id>");
                return 2;
            }

            LicenseInfo info = new LicenseInfo(File.ReadAllText(args[0]), Status.SOk);
            ApplicationLicense license = info.GetApplicationLicense(args[1]);
            if (license == null)
            {
                Console.Error.WriteLine("No license found for " + args[1]);
                return 1;
            }

            // The "s" format prints each DateTime in sortable form, such as 2026-01-01T00:00:00.
            Console.WriteLine("{0} ({1}): {2}, {3:s} to {4:s}, {5}", license.DisplayName, license.Name, license.Type,
                license.Activation, license.Expiration, license.FeatureData);
            return 0;
        }
    }
}
