using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Licensing.V2
{
    /// <summary>
    /// Message contained in the license.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Status of the license of the message.
        /// </summary>
        public virtual int Status { get; set; }

        /// <summary>
        /// Details of the message.
        /// </summary>
        public virtual string Detail { get; set; }

        /// <summary>
        /// Source of the message.
        /// </summary>
        public virtual string Source { get; set; }

        /// <summary>
        /// Error type in the message.
        /// </summary>
        public virtual string Error { get; set; }

        /// <summary>
        /// Detailed name of the message.
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// A unique ID.
        /// </summary>
        public virtual string Id { get; set; }

        /// <summary>
        /// parameters provided to customize the error translation
        /// </summary>
        public virtual IList<string> TranslationParameters { get; set; }
    }
}
