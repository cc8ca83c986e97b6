/*
 * Looks up text through a ResourceManager that is passed in, assigned later, or built from a
 * generic type's name, and hands back the requested key itself whenever no text is found.
 */
using System;
using System.Resources;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class ResourceHandling
    {
		public ResourceHandling()
		{ }

        public ResourceHandling(ResourceManager resourceManager)
        {
            this.resourceManager = resourceManager;
        }

		public ResourceHandling(Type type)
		{
			if (type.IsGenericType)
			{
				// For a one-parameter generic type such as Ns.Foo`1[...], the part before the
				// arity marker, Ns.Foo, becomes the resource base name.
				string[] stringList = type.FullName.Split(new string[] { "`1" }, StringSplitOptions.RemoveEmptyEntries);
				if (stringList.Length > 0)
				{
					//Get the resource manager
					resourceManager = new ResourceManager(stringList[0], type.Assembly);
				}
			}
		}

        public ResourceManager ResourceManager
        {
			get { return resourceManager; }
            set { resourceManager = value; }
        }

        public string GetString(string resourceName)
        {
			if (resourceManager != null)
			{
				string resourceString = string.Empty;
				resourceString = resourceManager.GetObject(resourceName) as string;
				// Missing, empty or non-string resources all fall back to the key.
				if (string.IsNullOrEmpty(resourceString))
				{
					return resourceName;
				}
				return resourceString;
			}
			return resourceName;
        }
        private ResourceManager resourceManager;
    }
}
