using System;

namespace CyteBex
{
    /// <summary>
    /// Thrown when a license can no longer be stamped
    /// </summary>
    public class StampException : Exception
    {
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="message">The reason</param>
        public StampException(string message) : base(message)
        {
        }
    }
}
