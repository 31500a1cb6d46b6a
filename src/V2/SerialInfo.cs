namespace Brimeto.Licensing.V2
{
    /// <summary>
    /// Information about a serial number and its status.
    /// </summary>
    public class SerialInfo
    {
        /// <summary>
        /// The status of the serial number request.
        /// </summary>
        public Status Status { get; set; }

        /// <summary>
        /// The serial number.
        /// </summary>
        public string Serial { get; set; }
    }
}
