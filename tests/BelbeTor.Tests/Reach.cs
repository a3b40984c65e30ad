/*
 * Reflection helpers that read, write or call an instance member by name on the owner's runtime
 * type, whether public or not. A wrong name makes GetField or GetMethod return null, so the
 * following call throws NullReferenceException.
 */
using System.Reflection;

namespace BelbeTor.Tests
{
    /// <summary>Reaches the private controls and handlers of the program's forms.</summary>
    internal static class Reach
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Members).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // GetMethod throws AmbiguousMatchException when the name has overloads; args are
            // passed as one array in declaration order.
            return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
        }
    }
}
