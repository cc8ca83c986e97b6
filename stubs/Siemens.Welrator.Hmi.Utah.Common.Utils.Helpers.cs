// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Utils.Helpers): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.Utils.Helpers
{
    using System;
    using System.Globalization;
    using System.Resources;

    /// <summary>A resource manager that gives the key itself for a missing resource (or missing resources).</summary>
    public partial class SafeResourceManager
    {
        private readonly ResourceManager m_Manager;

        public SafeResourceManager(Type type)
        {
            m_Manager = new ResourceManager(type);
        }

        public string GetString(string name)
        {
            try
            {
                return m_Manager.GetString(name, CultureInfo.CurrentUICulture) ?? name;
            }
            catch (MissingManifestResourceException)
            {
                return name;
            }
        }

        public object GetObject(string name)
        {
            try
            {
                return m_Manager.GetObject(name, CultureInfo.CurrentUICulture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
