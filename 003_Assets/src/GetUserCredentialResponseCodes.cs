/*
 * Unsigned flag-style result codes for a credential lookup; zero means success.
 */
using System;

[Flags]
public enum GetUserCredentialResponseCodes : uint
{
	NoError = 0,
	BadRequest = 400,
	ServerError = 1 << 10,
	UserNotFound = 1 << 11,
}
