/*
 * Checks that ResourcesProxy builds one resource per definition through its factory and finds it
 * by id. It also checks the exception messages for unknown, null or empty ids, a null definition
 * and a factory that returns null, and that a repeated id keeps the first resource.
 */
using System;
using System.Linq;
using Ace.ResourceLoading;
using Xunit;

namespace Ace.Tests
{
    public class ResourcesProxyTests
    {
        private readonly ResourcesProxy proxy = new ResourcesProxy(new TestFactory());

        [Fact]
        public void AddRange_RegistersEachResourceUnderItsId()
        {
            var a = new TestDefinition("a");
            var b = new TestDefinition("b");

            proxy.AddRange(new[] { a, b });

            Assert.Same(a, proxy.GetById("a").Definition);
            Assert.Same(b, proxy.GetByIdOrDefault("b").Definition);
            // Resources holds exactly one resource per added definition.
            Assert.Equal(2, proxy.Resources.Count());
        }

        [Fact]
        public void UnknownIdsAndBadInput_AreErrors()
        {
            proxy.Add(new TestDefinition("a"));

            // GetByIdOrDefault gives null for an unknown id, while GetById throws.
            Assert.Null(proxy.GetByIdOrDefault("x"));
            Assert.Equal(StringResources.RESOURCE_NOT_FOUND_ID + "x", Assert.Throws<Exception>(() => proxy.GetById("x")).Message);
            Assert.Equal(StringResources.RESOURCE_ID_CANNOT_BE_NULL, Assert.Throws<Exception>(() => proxy.GetById(null)).Message);
            // An empty id fails with the same message as null.
            Assert.Equal(StringResources.RESOURCE_ID_CANNOT_BE_NULL, Assert.Throws<Exception>(() => proxy.GetByIdOrDefault("")).Message);
            Assert.Equal(StringResources.DEFINITION_CANNOT_BE_NULL, Assert.Throws<Exception>(() => proxy.Add(null)).Message);
            // Type "none" makes TestFactory return null, which Add reports.
            Assert.Equal(StringResources.RESOURCE_WAS_NOT_CREATED, Assert.Throws<Exception>(() => proxy.Add(new TestDefinition("n", "none"))).Message);
        }

        [Fact]
        public void RepeatedId_KeepsTheFirst()
        {
            var first = new TestDefinition("a");

            proxy.Add(first);
            // A second Add with the same id neither throws nor replaces the first resource.
            proxy.Add(new TestDefinition("a"));

            Assert.Same(first, proxy.GetById("a").Definition);
        }
    }
}
