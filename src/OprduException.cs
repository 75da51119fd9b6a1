/*
 * Defines the program's own exception base and a file-format subclass; both only pass an optional
 * message on to Exception.
 */
using System;

/// <summary>
/// Vlastní výjimky.
/// </summary>
class OprduException: Exception
{
	public OprduException()
	{
	}

	public OprduException(string message)
		: base(message)
	{
	}
}

class FileFormatInvalidException: OprduException
{
	public FileFormatInvalidException()
	{ }

	public FileFormatInvalidException(string details)
		: base(details)
	{ }
}
