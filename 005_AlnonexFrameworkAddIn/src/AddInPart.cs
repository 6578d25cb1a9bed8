using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// Declared in this namespace, so inside it this name takes precedence over System.Action.
    /// </summary>
    public delegate void Action();
    public enum AddInStatus { Run, Edit }
}
