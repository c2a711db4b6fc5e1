using System;
using System.Linq.Expressions;

namespace Newtonsoft.Json.Utilities
{
    /// <summary>
    /// Delegate for a method invoke.
    /// </summary>
    /// <returns>The method invoke return value.</returns>
    public delegate object D1();
}
