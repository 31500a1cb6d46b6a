using System;

namespace Brimeto.Licensing.V2
{
    /// <summary>
    /// An exception that is thrown if network request is performed on the main thread. 
    /// </summary>
    public class NetworkOnMainThreadException : Exception
    {
        /// <summary>
        /// Creates an exception with specified error. 
        /// </summary>
        /// <param name="message">The specified error message.</param>
        public NetworkOnMainThreadException(string message) : base(message)
        {

        }
    }
}
