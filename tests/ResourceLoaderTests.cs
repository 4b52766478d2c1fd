/*
 * Checks ResourceLoader through the test doubles: dependency order across stages,
 * already-available resources, stages that finish later, requests that join a pending load,
 * invalid or failing dependencies and cancellation. Each test records loader events and request
 * callbacks in one list, so their relative order is asserted. The factory records every stage it
 * runs, and the logger records one line per message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ace.ResourceLoading;
using Xunit;

namespace Ace.Tests
{
    public class ResourceLoaderTests
    {
        private readonly TestFactory factory = new TestFactory();
        private readonly TestLogger logger = new TestLogger();
        private readonly ResourcesProxy proxy;
        private readonly ResourceLoader loader;
        private readonly List<string> events = new List<string>();

        public ResourceLoaderTests()
        {
            proxy = new ResourcesProxy(factory);
            loader = new ResourceLoader(proxy, logger);
            // Loader events and request callbacks share this list, so their order relative to each
            // other is checked.
            loader.LoadStarted += () => events.Add("started");
            loader.LoadSucceeded += () => events.Add("succeeded");
            loader.LoadFailed += () => events.Add("failed");
        }

        private void Load(string id)
        {
            loader.LoadResource(id, () => events.Add("success " + id), () => events.Add("error " + id));
        }

        private IEnumerable<string> Stages(string stage)
        {
            // Filters the recorded stages by name; the trailing space keeps one stage name from
            // matching the start of another.
            return factory.Stages.Where(s => s.StartsWith(stage + " "));
        }

        private static string Logged(string message, string id)
        {
            // Mirrors TestLogger, which joins message, tag and the first argument.
            return message + StringResources.RESOURCE_LOAD_TAG + id;
        }

        [Fact]
        public void ChainOfDependencies_LoadsAndExecutesInDependencyOrder()
        {
            // A chain a→b→c, in which c has no dependencies.
            proxy.AddRange(new[] { new TestDefinition("a", "ok", "b"), new TestDefinition("b", "ok", "c"), new TestDefinition("c") });

            Load("a");

            // Fetch runs from the requested resource down, while load and execute run from the
            // deepest dependency up.
            Assert.Equal(new[] { "fetch a", "fetch b", "fetch c" }, Stages("fetch"));
            Assert.Equal(new[] { "load c", "load b", "load a" }, Stages("load"));
            Assert.Equal(new[] { "execute c", "execute b", "execute a" }, Stages("execute"));
            // LoadStarted comes before the request's callback and LoadSucceeded after it.
            Assert.Equal(new[] { "started", "success a", "succeeded" }, events);
            Assert.Equal(new[] { "c", "b", "a" }.Select(id => Logged(StringResources.RESOURCE_SUCCESS_LOAD, id)), logger.Lines);
            Assert.All(proxy.Resources, r => Assert.Equal(ResourceState.Available, r.State));

            // An Available resource succeeds at once, with no stage run again.
            Load("a");

            // Three stages for three resources make 9, so the second request ran no stage.
            Assert.Equal(9, factory.Stages.Count);
            Assert.Equal(new[] { "started", "success a", "succeeded", "started", "success a", "succeeded" }, events);
        }

        [Fact]
        public void StagesThatCompleteLater_AreAwaited_AndASecondRequestJoinsThePendingLoad()
        {
            // With Held set, no stage completes until its queued callback is run below.
            factory.Held = new Queue<Action>();
            proxy.AddRange(new[] { new TestDefinition("a", "ok", "b"), new TestDefinition("b") });

            Load("a");
            loader.LoadResource("a", () => events.Add("second success"), () => events.Add("second error"));
            // Nothing has completed yet, and the joining request raised no second LoadStarted.
            Assert.Equal(new[] { "started" }, events);

            // Running one held callback can queue the next stage, so the loop drains until nothing
            // is left.
            while (factory.Held.Count > 0)
            {
                factory.Held.Dequeue()();
            }

            // a loads once b is Loaded, and executes once b is Available.
            Assert.Equal(new[] { "fetch a", "fetch b", "load b", "load a", "execute b", "execute a" }, factory.Stages);
            // Both requests succeed from one pool of stages, and LoadSucceeded follows each
            // request's callback.
            Assert.Equal(new[] { "started", "success a", "succeeded", "second success", "succeeded" }, events);
        }

        [Fact]
        public void InvalidDependency_FailsTheLoad()
        {
            // Type "bad" makes TestFactory return an InvalidResource for x.
            proxy.AddRange(new[] { new TestDefinition("a", "ok", "x"), new TestDefinition("x", "bad") });

            Load("a");
            Load("a");

            // Each request fails in the same way, with started and failed around its error
            // callback.
            Assert.Equal(new[] { "started", "error a", "failed", "started", "error a", "failed" }, events);
        }

        [Fact]
        public void FailingStageOfADependency_ErrorsItAndItsDependant()
        {
            proxy.AddRange(new[] { new TestDefinition("a", "ok", "b"), new TestDefinition("b", "fail") });

            Load("a");

            Assert.Equal(ResourceState.Errored, proxy.GetById("b").State);
            Assert.Equal(ResourceState.Errored, proxy.GetById("a").State);
            Assert.Equal(new[] { "started", "error a", "failed" }, events);
            // The dependency's failure is logged before its dependant's.
            Assert.Equal(new[] { "b", "a" }.Select(id => Logged(StringResources.RESOURCE_FAILED_LOAD, id)), logger.Lines);
        }

        [Fact]
        public void CancelledByAResourceStartedSubscriber_FailsWithoutFetching()
        {
            proxy.Add(new TestDefinition("a"));
            // Cancelling in ResourceStarted ends the load before any stage runs.
            loader.ResourceStarted += (id, cancellationToken) => cancellationToken.Cancel();

            Load("a");

            Assert.Empty(factory.Stages);
            Assert.Equal(new[] { "started", "error a", "failed" }, events);
        }
    }
}
