namespace Brimeto.Licensing.V2
{
    /// <summary>
    /// A representation of an error in the licensing service(s).
    /// </summary>
    public class LicenseError
    {
        /// <summary>
        /// Gets the error message.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Gets the tracking id of the underlying error.
        /// This can be used to allow for more support but is not applicable for all errors.
        /// </summary>
        public string TrackingId { get; private set; }

        /// <summary>
        /// Creates a new license error and sets the message and tracking id.
        /// </summary>
        /// <param name="trackingId">The tracking id.</param>
        /// <param name="message">The error message.</param>
        public LicenseError(string trackingId, string message)
        {
            // Both values are stored unchecked. TrackingId may be null or empty for errors that
            // carry no tracking id. Message becomes the message of any LicenseException built from
            // this error.
            TrackingId = trackingId;
            Message = message;
        }
    }
}
