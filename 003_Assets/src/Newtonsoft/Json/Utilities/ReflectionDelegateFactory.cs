/*
 * Two internal delegate shapes: MethodCall runs against a target with variable arguments and
 * returns TResult, while Creator builds a T without arguments.
 */
namespace Newtonsoft.Json.Utilities
{
    internal delegate TResult MethodCall<T, TResult>(T target, params object[] args);

    internal delegate T Creator<T>();
}
