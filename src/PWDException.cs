/*
 * Base exception for the designer's custom errors; each constructor passes its arguments unchanged
 * to System.Exception.
 */
using System;
using System.Runtime.Serialization;
 
namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// Provides base class for WirelessDesigner custom exceptions.
	/// </summary>
	public class PWDException:Exception
	{
		public PWDException ()
		{
		}

		public PWDException (String message):base (message)
		{			
		}

		public PWDException (String message, Exception exc):base (message, exc)
		{
		}

		/// <summary>
		/// Rebuilds a serialized exception; ActiveCompMissException chains its own serialization
		/// constructor to this one.
		/// </summary>
		public PWDException (SerializationInfo dat, StreamingContext context):base (dat, context)
		{
		}
	}
}
