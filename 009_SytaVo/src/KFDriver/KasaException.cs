/*
 * Exception that carries an optional code string next to its message and optional inner exception;
 * constructors without a kod argument leave Kod null.
 */
using System;

namespace KFDriver
{
	public class KasaException : Exception
	{
		/// <summary>
		/// Internal, so code in the same assembly can also change it after construction.
		/// </summary>
		internal string _kod;

		public string Kod
		{
			get { return _kod; }
		}

		public KasaException(string message) : base(message)
		{
		}

		public KasaException(string message, string kod)
			: base(message)
		{
			_kod = kod;
		}  

		public KasaException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public KasaException(string message, Exception innerException, string kod)
			: base(message, innerException)
		{
			_kod = kod;
		}  


	}
}
