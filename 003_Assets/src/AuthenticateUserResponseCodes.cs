/*
 * Flag-style authentication result codes; zero means no error.
 */
using System;

using UnityEngine;

[Flags]
public enum AuthenticateUserResponseCodes
{
	NoError = 0,
	ServerError = 400,
	UserNotFound = 1 << 11,
}
