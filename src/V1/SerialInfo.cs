namespace Brimeto.Licensing.V1
{
    /// <summary>
    /// Information about a serial number and its status.
    /// </summary>
    public class SerialInfo
    {
        /// <summary>
        /// The serial number.
        /// </summary>
        public string Serial { get; private set; }

        /// <summary>
        /// The status of the serial number request.
        /// </summary>
        public Status Status { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialInfo"/> class.
        /// </summary>
        /// <param name="serial">The serial number.</param>
        /// <param name="status">The status.</param>
        public SerialInfo(string serial, Status status)
        {
            // Both values are stored as given with no validation, so Serial may be null or empty.
            // Callers should check Status before trusting Serial.
            Serial = serial;
            Status = status;
        }
    }
}
