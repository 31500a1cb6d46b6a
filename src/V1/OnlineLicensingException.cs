using System;

namespace Brimeto.Licensing.V1
{
	/// <summary>
	/// The exception that is thrown when an online licensing operation fails.
	/// </summary>
	public class OnlineLicensingException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="OnlineLicensingException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public OnlineLicensingException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OnlineLicensingException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="exception">The exception that is the cause of the current exception.</param>
		public OnlineLicensingException(string message, Exception exception) : base(message, exception)
		{
		}
	}
}
