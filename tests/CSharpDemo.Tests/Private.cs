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
