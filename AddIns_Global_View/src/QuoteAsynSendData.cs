/*
 * Tracks one asynchronous quote request: a flag and a send time, whether a reply came back, a view
 * number, and the request message itself, all as plain settable properties.
 */
using System;
using Alnonex.H5.SDK;

namespace AddIns_Global_View
{
    public class quoteAsynSendData
    {
        public String AsynSendFlag
        {
            get;
            set;
        }

        public System.DateTime AsynSendTime
        {
            get;
            set;
        }

        public bool isAsynSendReturn
        {
            get;
            set;
        }

        public int AsynSendView
        {
            get;
            set;
        }

        public IHsCommMessage requestMessage
        {
            get;
            set;
        }
    }
}
