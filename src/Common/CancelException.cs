/*
 * Exception derived from ApplicationException that carries no message or data of its own.
 */
using System;

namespace Common
{
	public class CancelException : System.ApplicationException
	{
		public CancelException()
		{
		}
	}
}
