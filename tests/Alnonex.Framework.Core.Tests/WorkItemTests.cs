/*
 * Tests the IoC work item. A part created through Items.AddNew gets its [Dependency] properties
 * filled from the work item's services and from the work item itself, and is tracked as a smart
 * part. Objects added to Items are wired to event topics through their publication and
 * subscription attributes, and removing them unwires them.
 */
using System;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP;
using Alnonex.Framework.MVP.EventBroker;
using Alnonex.Framework.MVP.SmartParts;
using Xunit;

namespace Alnonex.Framework.Core.Tests
{
    public interface IGreeter { string Greet(string name); }

    public class Greeter : IGreeter
    {
        public string Greet(string name) { return "hello " + name; }
    }

    [SmartPart]
    public class GreetingView
    {
        private IGreeter greeter;

        /// <summary>
        /// The property is write-only, so injection has to go through the setter, and Show depends
        /// on that setter having run.
        /// </summary>
        [Dependency]
        public IGreeter Greeter { set { greeter = value; } }

        [Dependency]
        public WorkItem WorkItem { get; set; }

        public string Show(string name) { return greeter.Greet(name); }
    }

    public class Listener
    {
        /// <summary>
        /// Counts deliveries and keeps the last sender, so the test can tell direct topic fires
        /// apart from the announcer's event.
        /// </summary>
        public int Calls;
        public object LastSender;

        [EventSubscription("topic://Test/Refresh")]
        public void OnRefresh(object sender, EventArgs e)
        {
            Calls++;
            LastSender = sender;
        }
    }

    public class Announcer
    {
        [EventPublication("topic://Test/Refresh")]
        public event EventHandler Refreshed;

        /// <summary>
        /// Raises the event directly, so it relies on the work item having attached the topic's
        /// handler when the Announcer was added.
        /// </summary>
        public void Announce() { Refreshed(this, EventArgs.Empty); }
    }

    public class WorkItemTests
    {
        [Fact]
        public void PartCreatedByWorkItemGetsItsDependencies()
        {
            WorkItem workItem = new WorkItem();
            workItem.Services.Add<IGreeter>(new Greeter());

            GreetingView view = workItem.Items.AddNew<GreetingView>("greeting");

            Assert.Equal("hello world", view.Show("world"));
            Assert.Same(workItem, view.WorkItem);
            Assert.Same(view, workItem.Items.Get<GreetingView>("greeting"));
            Assert.Contains(view, workItem.SmartParts);
        }

        [Fact]
        public void PublishedTopicReachesItsSubscribers()
        {
            WorkItem workItem = new WorkItem();
            Listener listener = workItem.Items.AddNew<Listener>();
            Announcer announcer = workItem.Items.AddNew<Announcer>();

            // Fires once through the topic with "host" as sender and once through the announcer.
            // The announcer fires last, so it is the last sender recorded.
            workItem.EventTopics["topic://Test/Refresh"].Fire("host", EventArgs.Empty);
            announcer.Announce();

            Assert.Equal(2, listener.Calls);
            Assert.Same(announcer, listener.LastSender);

            // Removing the listener from Items unsubscribes it, so the third fire leaves the count
            // at 2.
            workItem.Items.Remove(listener);
            workItem.EventTopics["topic://Test/Refresh"].Fire("host", EventArgs.Empty);
            Assert.Equal(2, listener.Calls);
        }
    }
}
