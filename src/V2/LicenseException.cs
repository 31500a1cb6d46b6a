using System;

namespace Brimeto.Licensing.V2
{
    /// <summary>
    /// An exception that represents a license error.
    /// </summary>
    public class LicenseException : Exception
    {
        /// <summary>
        /// Gets the underlying license error.
        /// </summary>
        public LicenseError LicenseError { get; private set; }
        
        /// <summary>
        /// Creates an exception with specified error.
        /// </summary>
        /// <param name="licenseError">The underlying license error.</param>
        public LicenseException(LicenseError licenseError) : base(licenseError.Message)
        {
            // The exception message has already been taken from licenseError.Message by the base
            // call, so a null licenseError fails there with NullReferenceException.
            LicenseError = licenseError;
        }
    }
}
