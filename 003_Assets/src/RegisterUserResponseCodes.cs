/*
 * Unsigned flag-style registration result codes, one bit per validation failure.
 */
using System;

[Flags]
public enum RegisterUserResponseCodes : uint
{
	NoError = 0,
	ServerError = 400,
	EmailInvalid = 1 << 11,
	EmailRequired = 1 << 12,
	EmailTooLong = 1 << 13,
	EmailAlreadyExists = 1 << 14,
	PasswordInvalid = 1 << 20,
	PasswordRequired = 1 << 21,
	PasswordTooLong = 1 << 22,
	PasswordTooShort = 1 << 27,
	UserNotFound = 1 << 28,
	FacebookUserAlreadyRegistered = 1 << 29,
	FacebookUserIdRequired = 1 << 30,
	/// <summary>
	/// The 1u suffix is needed: as an int, 1 &lt;&lt; 31 is negative and cannot convert to uint.
	/// </summary>
	FacebookIdTooLong = 1u << 31,
}
