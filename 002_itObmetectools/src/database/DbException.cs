/*
 * Exception raised by the database helpers, for example when DbSessionFactory finds no connection
 * string or database type.
 */
using System;

namespace it.Obmetec.tools.database
{
	public class DbException : Exception
	{
		public DbException()
		{
		}

		public DbException(string message) : base(message)
		{
		}

		public DbException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
