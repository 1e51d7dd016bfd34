using System;
using System.Runtime.Serialization;

namespace BelveVik.WirelessDesigner.Common
{
    /// <summary>
    /// The exception thrown when an action is performed without a specified action type.
    /// If the action performed fails, throw an ActionFailedException instead.
    /// </summary>
    public class NoActionSpecifiedException : Exception
    {
        /// <summary>
        /// Used by the parameterless constructor. Code that matches on the message text depends on
        /// this exact string.
        /// </summary>
        public const string DEFAULT_MESSAGE = "Action.PerformAction() called with ActionTypes.NONE";
        public NoActionSpecifiedException() : base(DEFAULT_MESSAGE) { }
        public NoActionSpecifiedException(string message) : base(message) { }
        public NoActionSpecifiedException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Lets the exception be rebuilt from SerializationInfo, keeping its message and inner
        /// exception.
        /// </summary>
        public NoActionSpecifiedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// The exception you should throw when an Action fails (returns false as the result of the 
    /// Action.PerformAction()) call.  
    /// </summary>
    public class ActionFailedException : Exception
    {
        /// <summary>
        /// Same role as the message in NoActionSpecifiedException.
        /// </summary>
        public const string DEFAULT_MESSAGE = "Action.PerformAction() return false!";
        public ActionFailedException() : base(DEFAULT_MESSAGE) { }
        public ActionFailedException(string message) : base(message) { }
        public ActionFailedException(string message, Exception innerException) : base(message, innerException) { }
        public ActionFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
