/*
 * Publisher and Subscriber are paired by the shared "code" name on LinkageEventPublication and
 * LinkageEventSubscription. GetLinkageList finds the pair among the contents' AddPart objects,
 * BuildLinkageHandler attaches OnCode to CodeChanged, and DestroyLinkageHandler detaches it again.
 */
using System;
using System.Collections.Generic;
using Alnonex.Framework.AddIn;
using Xunit;

namespace Alnonex.Framework.AddIn.Tests
{
    public class LinkageTests
    {
        public class Publisher
        {
            [LinkageEventPublication("code")]
            public event EventHandler<DataEventArgs<string>> CodeChanged;
            public void Raise(string code) { CodeChanged?.Invoke(this, new DataEventArgs<string>(code)); }
        }

        public class Subscriber
        {
            public string Last;
            [LinkageEventSubscription("code")]
            public void OnCode(object sender, DataEventArgs<string> e) { Last = e.Data; }
        }

        class Content : IAddInContent
        {
            public object AddPart { get; set; }
        }

        [Fact]
        public void PublishedEventReachesSubscriberAndIsDetachedAgain()
        {
            var pub = new Publisher();
            var sub = new Subscriber();
            var items = new List<Content> { new Content { AddPart = pub }, new Content { AddPart = sub } };

            IList<Linkage<Content>> links = Utilities.Linkage.GetLinkageList<Content>(items);
            Assert.Single(links);
            Utilities.Linkage.BuildLinkageHandler(links);
            // Building twice and destroying once must still leave no handler, so a repeated build
            // may not attach the subscriber a second time; otherwise the raise below would
            // overwrite Last.
            Utilities.Linkage.BuildLinkageHandler(links);
            pub.Raise("600000");
            Assert.Equal("600000", sub.Last);

            Utilities.Linkage.DestroyLinkageHandler(links);
            pub.Raise("000001");
            Assert.Equal("600000", sub.Last);
        }
    }
}
