/*
 * Serializable enum with two members, BaseClass 0 and SubClass 1.
 */
using System;

namespace RenleRa.Json.Examples
{
    [Serializable]
    public enum JNObjectType
    {
        BaseClass,
        SubClass
    }
}
