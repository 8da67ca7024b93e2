/*
 * An exception type that can carry an SseExceptionValue code along with the usual message and
 * inner exception.
 */
using System;
using System.Globalization;
using Callemex.Properties;

namespace Callemex.Data
{
    [Serializable]
    public class SseException : Exception
    {
        /// <summary>
        /// Keeps the enum's default value when a constructor without a value argument is used.
        /// </summary>
        private SseExceptionValue _value;
        public SseExceptionValue Value
        {
            get { return _value; }
        }

        public SseException()
        { }

        public SseException(string message)
            : base(message)
        { }

        public SseException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Builds the message from a resource format, given the code and its enum name, and
        /// Enum.GetName returns null for a value with no named member.
        /// </summary>
        public SseException(SseExceptionValue value)
            : base(string.Format(CultureInfo.CurrentCulture, Resources.ErrorMessageWithErrorCode,
                value, Enum.GetName(typeof(SseExceptionValue), value)))
        {
            _value = value;
        }

        public SseException(SseExceptionValue value, string message)
            : base(message)
        {
            _value = value;
        }

        public SseException(SseExceptionValue value, string message, Exception innerException)
            : base(message, innerException)
        {
            _value = value;
        }
    }
}
