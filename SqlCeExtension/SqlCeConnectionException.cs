using System;

namespace SqlCeExtension
{
    /// <summary>
    /// Thrown by <see cref="Logic"/> when a connection file does not pass the check.
    /// </summary>
    public class SqlCeConnectionException : Exception
    {
        public SqlCeConnectionException(string message) : base(message)
        {
        }
    }
}
