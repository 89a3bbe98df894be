/*
 * Reads fields and calls methods by name through reflection, private or public, instance or
 * static, so tests can reach designer controls and handlers.
 */
using System.Reflection;

namespace ReboundAnalyzer.Tests
{
    /// <summary>
    /// Reaches the designer's private controls and handlers by name.
    /// </summary>
    public static class Priv
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object owner, string name)
        {
            // An unknown name makes GetField return null, so this throws NullReferenceException; a
            // wrong T throws InvalidCastException.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            try
            {
                // If the name is overloaded, GetMethod by name alone throws
                // AmbiguousMatchException.
                return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                // The inner exception is rethrown with its own stack trace, so a test sees the
                // handler's error rather than the reflection wrapper. The throw below only
                // satisfies the compiler, since Throw never returns.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
