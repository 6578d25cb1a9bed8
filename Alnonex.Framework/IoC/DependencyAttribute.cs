using System;

namespace Alnonex.Framework.IoC
{
    /// <summary>
    /// Marks a property that the work item fills from its services when it creates the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class DependencyAttribute : Attribute
    {
    }
}
