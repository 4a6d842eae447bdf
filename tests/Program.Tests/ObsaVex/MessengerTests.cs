/*
 * Checks that Messenger delivers each published message to the handlers subscribed for that
 * message type, and what Publish returns. A receiver whose only reference is given to Messenger
 * and is then garbage collected must count once as found, be dropped, and leave no subscriber. The
 * checks run in order inside one test, since each step relies on the state Messenger holds from
 * the steps before it.
 */
namespace Program.Tests.ObsaVex
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using global::ObsaVex;
    using Xunit;

    public class MessengerTests
    {
        public class LiveMessage { public string Text; }
        public class CollectedMessage { }
        public class StaticMessage { }

        /// <summary>
        /// Static, so it counts every StaticMessage delivery in the process; the assertion of 2
        /// holds only if nothing else publishes StaticMessage.
        /// </summary>
        private static int staticReceived;
        private static void ReceiveStatic(StaticMessage message) { staticReceived++; }

        /// <summary>
        /// Its Received list records the order of delivered texts, which lets the test compare it
        /// against an expected array.
        /// </summary>
        private class Receiver
        {
            public readonly List<string> Received = new List<string>();
            public void Receive(LiveMessage message) { Received.Add(message.Text); }
            public void Ignore(CollectedMessage message) { }
        }

        // On a thread of its own, so that no stack slot of the test keeps the receiver alive (Mono scans stacks conservatively)
        private static WeakReference SubscribeAndForget()
        {
            // Assigned on the worker thread and read after Join, which ensures the write is seen
            // here.
            WeakReference result = null;
            var thread = new Thread(() =>
            {
                var receiver = new Receiver();
                Messenger.Subscribe<CollectedMessage>(receiver.Ignore);
                // The weak reference lets the test see whether the receiver was collected without
                // itself keeping the receiver reachable.
                result = new WeakReference(receiver);
            });
            thread.Start();
            thread.Join();
            return result;
        }

        [Fact]
        public void PublishDeliversToLiveSubscribersAndDropsCollectedOnes()
        {
            var live = new Receiver();
            Messenger.Subscribe<LiveMessage>(live.Receive);
            // True here means a live subscriber for LiveMessage was found and called.
            Assert.True(Messenger.Publish(new LiveMessage { Text = "a" }));
            Assert.Equal(new[] { "a" }, live.Received);
            // Keeps the receiver reachable until the assertions are done, so the collector cannot
            // reclaim it while its subscription is still being exercised.
            GC.KeepAlive(live);

            // A static method has no target instance, so its subscription cannot be lost to
            // collection; two publishes must give exactly two deliveries.
            Messenger.Subscribe<StaticMessage>(ReceiveStatic);
            Messenger.Publish(new StaticMessage());
            Assert.True(Messenger.Publish(new StaticMessage()));
            Assert.Equal(2, staticReceived);

            WeakReference gone = SubscribeAndForget();
            // Up to five full collections, stopping early once the receiver is gone.
            for (int i = 0; i < 5 && gone.IsAlive; i++)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // The following two publishes depend on the receiver having really been collected.
            Assert.False(gone.IsAlive);
            Assert.True(Messenger.Publish(new CollectedMessage()));   // finds the dead subscriber and drops it
            Assert.False(Messenger.Publish(new CollectedMessage()));  // no subscriber is left
        }
    }
}
