using System;
using System.Runtime.Serialization;
 
namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// Exception sees the expected ActiveComponent is gone.
	/// </summary>
	public class ActiveCompMissException : PWDException
	{
		/// <summary>
		/// Initializes a new instance of the ActiveCompMissException class.
		/// </summary>
		public ActiveCompMissException ()
		{ }

		/// <summary>
		/// Initializes a new instance of the ActiveCompMissException class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ActiveCompMissException (string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the ActiveCompMissException class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="exc">The exception that is the cause of the current exception. If the inner parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
		public ActiveCompMissException (string message, Exception exc)
			: base(message, exc)
		{
			
		}

		/// <summary>
		/// Initializes a new instance of the ActiveCompMissException class.
		/// </summary>
		/// <param name="dat">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
		public ActiveCompMissException (SerializationInfo dat, StreamingContext context)
			: base(dat, context)
		{
			
		}
	}
}
