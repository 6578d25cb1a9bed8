/*
 * Event data naming the SmartPart that a workspace event concerns. The cancel variant adds
 * CancelEventArgs's Cancel flag, so SmartPartClosing handlers can veto a close.
 */
using System;
using System.ComponentModel;

namespace Alnonex.Framework.MVP.SmartParts
{
    public class WorkspaceEventArgs : EventArgs
    {
        private readonly object smartPart;

        public WorkspaceEventArgs(object smartPart)
        {
            this.smartPart = smartPart;
        }

        public object SmartPart
        {
            get { return smartPart; }
        }
    }

    public class WorkspaceCancelEventArgs : CancelEventArgs
    {
        private readonly object smartPart;

        public WorkspaceCancelEventArgs(object smartPart)
        {
            this.smartPart = smartPart;
        }

        public object SmartPart
        {
            get { return smartPart; }
        }
    }
}
