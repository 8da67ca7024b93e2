namespace Callemex.ComponentModel
{
    using System;

    /// <summary>
    /// A validation error or warning of an entity, for one property or (with no property name) for
    /// the whole entity.
    /// </summary>
    [Serializable]
    public class EntityError
    {
        public EntityError(Exception exception)
            : this(null, exception)
        {
        }

        public EntityError(string propertyName, Exception exception)
            : this(propertyName, exception, Severity.Error)
        {
        }

        public EntityError(string propertyName, Exception exception, Severity severity)
        {
            PropertyName = propertyName;
            Exception = exception;
            Severity = severity;
        }

        public string PropertyName { get; private set; }

        public Exception Exception { get; private set; }

        public Severity Severity { get; private set; }

        public string ErrorMessage
        {
            get { return Exception == null ? string.Empty : Exception.Message; }
        }
    }
}
