/*
 * Attribute holding one string given at construction; Value only reads it back and has no setter.
 */
using System;

namespace it.Obmetec.tools.util.common
{
	/// <summary>
	/// Summary description for StringValueAttribute
	/// </summary>
	public class StringValueAttribute: System.Attribute
	{
		private string _value;

		public StringValueAttribute(string value)
		{
			this._value = value;
		}

		public string Value
		{
			get { return this._value; }
		}

	}
}
