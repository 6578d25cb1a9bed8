/*
 * Data-free marker usable only on properties, at most once each.
 */
using System;

namespace Alnonex.Framework.AddIn
{
    [AttributeUsage(AttributeTargets.Property)]
    public class InitializedArgsAttribute : Attribute
    {
        public InitializedArgsAttribute()
        {
        }
    }
}
