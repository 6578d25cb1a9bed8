/*
 * Defines an add-in status enum whose two values each have two names.
 */
using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// Viewable equals Run (0) and Editable equals Edit (1).
    /// </summary>
    public enum AddInStatus { Run, Edit, Viewable = Run, Editable = Edit }
}
