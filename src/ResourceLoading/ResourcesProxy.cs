/*
 * Holds resources in a dictionary keyed by id and creates each one through the injected factory
 * when its definition is added. For an unknown id, one lookup throws and the other returns null;
 * both throw for a null or empty id.
 */
using System;
using System.Collections.Generic;
using Ace.Linq;

namespace Ace.ResourceLoading
{
    public class ResourcesProxy : IResourcesProxy
    {
        private readonly Dictionary<string, IResource> resources = new Dictionary<string, IResource>();
        private readonly IResourceFactory resourceFactory;

        /// <summary>
        /// This is a live view of the dictionary's values, so resources added later show up in it.
        /// </summary>
        public IEnumerable<IResource> Resources => resources.Values;

        public IEnumerable<IReadOnlyResource> ReadOnlyResources => resources.Values.Cast<IReadOnlyResource>();

        public ResourcesProxy(IResourceFactory factory)
        {
            resourceFactory = factory;
        }

        public IResource GetById(string resourceId)
        {
            var resource = GetByIdOrDefault(resourceId);
            if (resource == null)
            {
                throw new Exception(StringResources.RESOURCE_NOT_FOUND_ID + resourceId);
            }
            return resource;
        }

        public IResource GetByIdOrDefault(string resourceId)
        {
            if (string.IsNullOrEmpty(resourceId))
            {
                throw new Exception(StringResources.RESOURCE_ID_CANNOT_BE_NULL);
            }
            if (!resources.ContainsKey(resourceId))
            {
                return null;
            }
            return resources[resourceId];
        }

        public void Add(IResourceDefinition definition)
        {
            if (definition == null)
            {
                throw new Exception(StringResources.DEFINITION_CANNOT_BE_NULL);
            }

            // The factory is called even when the id is already present; the new resource for a
            // duplicate is then dropped, and the first one is kept.
            var resource = resourceFactory.CreateResource(definition);

            if (resource == null)
            {
                throw new Exception(StringResources.RESOURCE_WAS_NOT_CREATED);
            }

            if (resources.ContainsKey(resource.Definition.Id))
            {
                return;
            }

            resources.Add(definition.Id, resource);
        }

        public void AddRange(IEnumerable<IResourceDefinition> definitions)
        {
            // An exception from any definition stops the loop, and the definitions added before it
            // stay added.
            foreach (var definition in definitions)
            {
                Add(definition);
            }
        }
    }
}
