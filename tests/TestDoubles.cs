using System;
using System.Collections.Generic;
using Ace.Locations.Model;
using Ace.Logging;
using Ace.ResourceLoading;
using Ace.ResourceLoading.Resources;

namespace Ace.Tests
{
    // The caller's side of the library: definitions, a factory and its resources, a logger and
    // a locations store.
    internal class TestDefinition : IResourceDefinition
    {
        public TestDefinition(string id, string type = "ok", params string[] dependencies)
        {
            Id = id;
            Type = type;
            Dependencies = dependencies;
        }

        public string Id { get; }
        public string Name => Id;
        public string Type { get; }
        public string Version => null;
        public string Resource => null;
        public string[] Dependencies { get; }
    }

    /// <summary>
    /// Builds an InvalidResource for type "bad", nothing for type "none", and otherwise a resource
    /// whose stages are recorded in Stages and fail for type "fail". While Held is set, each stage
    /// completes only when the test runs its callback, as a browser's would.
    /// </summary>
    internal class TestFactory : IResourceFactory
    {
        public readonly List<string> Stages = new List<string>();
        public Queue<Action> Held;

        public IResource CreateResource(IResourceDefinition definition)
        {
            switch (definition.Type)
            {
                case "bad": return new InvalidResource(definition);
                case "none": return null;
                default: return new TestResource(definition, this);
            }
        }

        public void Run(string stage, IResourceDefinition definition, Action onSuccess, Action onError)
        {
            Stages.Add(stage + " " + definition.Id);
            var done = definition.Type == "fail" ? onError : onSuccess;
            if (Held == null)
            {
                done();
            }
            else
            {
                Held.Enqueue(done);
            }
        }
    }

    internal class TestResource : BaseResource
    {
        private readonly TestFactory factory;

        public TestResource(IResourceDefinition definition, TestFactory factory) : base(definition)
        {
            this.factory = factory;
        }

        protected override void PerformFetch(Action onSuccess, Action onError) => factory.Run("fetch", Definition, onSuccess, onError);
        protected override void PerformLoad(Action onSuccess, Action onError) => factory.Run("load", Definition, onSuccess, onError);
        protected override void PerformExecute(Action onSuccess, Action onError) => factory.Run("execute", Definition, onSuccess, onError);
    }

    internal class TestLogger : ILogger
    {
        public readonly List<string> Lines = new List<string>();

        public void Info(string message, string tag, params object[] args) => Lines.Add(message + tag + args[0]);
        public void Error(string message, string tag, params object[] args) => Lines.Add(message + tag + args[0]);
    }

    internal class TestLocations : Dictionary<string, string>, ILocationsProxy
    {
        public string GetLocation(string key) => TryGetValue(key, out var location) ? location : null;
    }
}
