using System.Reflection;

namespace CSharpDemo.Tests
{
    /// <summary>
    /// Reaches the private controls and handlers of a form, as its designer code and its buttons do.
    /// </summary>
    static class Private
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Flags).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Flags).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}

namespace CSharpDemo.Tests
{
    static class Stubs
    {
        /// <summary>
        /// The folder of the stand-ins and their tables, stubs/ of this checkout.
        /// </summary>
        public static readonly string Folder = System.IO.Path.GetFullPath(System.IO.Path.Combine(
            System.IO.Path.GetDirectoryName(typeof(Stubs).Assembly.Location), "../../../../../stubs"));
    }
}
