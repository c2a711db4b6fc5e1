// Stands in for Unity 4's RPC attribute, with which Photon finds the methods an RPC may call; the
// engine stand-in does not carry it.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RPC : Attribute
    {
    }
}
