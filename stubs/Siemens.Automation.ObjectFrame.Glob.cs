// Stand-in for the engineering platform (Siemens.Automation.ObjectFrame): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization: the project's environment root object and its
// culture manager. The project's languages are the objects of the type CultureManager.CultureTypeName
// in the project file (their name is the culture name, "en-US"), in the file's order; the editing
// language is the one whose attribute "Editing" is "true", else the first.
namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public partial class ProjectStore
    {
        private CultureManager m_CultureManager;

        /// <summary>The project's culture manager (one per project).</summary>
        public CultureManager CultureManager
        {
            get
            {
                if (m_CultureManager == null)
                {
                    m_CultureManager = new CultureManager(this);
                }
                return m_CultureManager;
            }
        }
    }

    /// <summary>The project's languages.</summary>
    public partial interface ICultureManager
    {
        IList<CultureInfo> Cultures { get; }
        CultureInfo EditingCulture { get; }
    }

    public partial interface ICultureManagerReadEvents
    {
        event EventHandler<Siemens.Automation.CommonServices.CultureEventArgs> CultureAddedEvent;
        event EventHandler<Siemens.Automation.CommonServices.CultureEventArgs> CultureRemovedEvent;
    }

    public partial interface ICultureManagerWriteEvents
    {
        event EventHandler<Siemens.Automation.CommonServices.CultureEventArgs> CultureAddedEvent;
        event EventHandler<Siemens.Automation.CommonServices.CultureEventArgs> CultureRemovedEvent;
    }

    /// <summary>The culture manager: the project's language objects; adding or deleting one raises the culture events.</summary>
    public partial class CultureManager : ICultureManager, ICultureManagerReadEvents, ICultureManagerWriteEvents
    {
        public const string CultureTypeName = "Siemens.Automation.ObjectFrame.Culture";

        private readonly ProjectStore m_Store;
        private List<CultureInfo> m_Known;

        public CultureManager(ProjectStore store)
        {
            m_Store = store;
            m_Known = new List<CultureInfo>(Cultures);
            m_Store.ObjectChanged += OnObjectChanged;
        }

        public event EventHandler<Siemens.Automation.CommonServices.CultureEventArgs> CultureAddedEvent;
        public event EventHandler<Siemens.Automation.CommonServices.CultureEventArgs> CultureRemovedEvent;

        public IList<CultureInfo> Cultures
        {
            get
            {
                List<CultureInfo> cultures = new List<CultureInfo>();
                foreach (ICoreObject obj in m_Store.OfType(CultureTypeName))
                {
                    cultures.Add(CultureInfo.GetCultureInfo(obj.Name));
                }
                return cultures;
            }
        }

        public CultureInfo EditingCulture
        {
            get
            {
                foreach (ICoreObject obj in m_Store.OfType(CultureTypeName))
                {
                    if (string.Equals(Convert.ToString(obj.GetAttributeValue("Editing"), CultureInfo.InvariantCulture), "true", StringComparison.OrdinalIgnoreCase))
                    {
                        return CultureInfo.GetCultureInfo(obj.Name);
                    }
                }
                IList<CultureInfo> cultures = Cultures;
                return cultures.Count > 0 ? cultures[0] : CultureInfo.CurrentUICulture;
            }
        }

        private void OnObjectChanged(object sender, CoreObjectChangedEventArgs e)
        {
            List<CultureInfo> now = new List<CultureInfo>(Cultures);
            List<CultureInfo> before = m_Known;
            m_Known = now;
            foreach (CultureInfo culture in now)
            {
                if (!before.Contains(culture) && CultureAddedEvent != null)
                {
                    CultureAddedEvent(this, new Siemens.Automation.CommonServices.CultureEventArgs(new CultureInfo[] { culture }));
                }
            }
            foreach (CultureInfo culture in before)
            {
                if (!now.Contains(culture) && CultureRemovedEvent != null)
                {
                    CultureRemovedEvent(this, new Siemens.Automation.CommonServices.CultureEventArgs(new CultureInfo[] { culture }));
                }
            }
        }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    using System.Globalization;

    /// <summary>An object with a part per culture (such as an image with its image per language).</summary>
    public partial interface ICoreMultiCultureObject
    {
        ICoreObject this[CultureInfo culture] { get; }
    }

    public partial class CoreObject : ICoreMultiCultureObject
    {
        /// <summary>The part of a culture: the child named after the culture (null when there is none).</summary>
        ICoreObject ICoreMultiCultureObject.this[CultureInfo culture]
        {
            get
            {
                foreach (ICoreObject child in Children)
                {
                    if (!child.IsDeleted && child.Name == culture.Name)
                    {
                        return child;
                    }
                }
                return null;
            }
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Filter
{
    using System;
    using System.Collections.Generic;

    /// <summary>A parameter ($Name) of a query.</summary>
    public partial class QueryParameter
    {
        public object Value { get; set; }
    }

    public partial interface IQueryExpression
    {
        IDictionary<string, QueryParameter> Parameters { get; }
    }

    public partial class QueryExpression
    {
        private readonly Dictionary<string, QueryParameter> m_Parameters = new Dictionary<string, QueryParameter>();

        /// <summary>The parameters of the query; a parameter is made when it is first named.</summary>
        public IDictionary<string, QueryParameter> Parameters
        {
            get
            {
                foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(Text, @"\$(\w+)"))
                {
                    if (!m_Parameters.ContainsKey(match.Groups[1].Value))
                    {
                        m_Parameters[match.Groups[1].Value] = new QueryParameter();
                    }
                }
                return m_Parameters;
            }
        }
    }

    /// <summary>The objects a query finds, one after another.</summary>
    public partial interface IQueryEnumerator
    {
        bool MoveNext();
        ICoreObject Current { get; }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using Siemens.Automation.ObjectFrame.Filter;

    public partial interface ICoreContext
    {
        IQueryEnumerator GetQueryEnumerator(IQueryExpression query);
    }

    public partial class ProjectStore
    {
        /// <summary>
        /// Evaluates the query shape "SELECT x.OBJECTS FROM TypeData x [WHERE x.[AttributeSet.]Attribute = $Parameter]":
        /// the objects of that type (by its short or full name) whose attribute equals the parameter's value.
        /// </summary>
        public IQueryEnumerator GetQueryEnumerator(IQueryExpression query)
        {
            Match from = Regex.Match(query.Text, @"FROM\s+([\w.]+)\s+(\w+)", RegexOptions.IgnoreCase);
            Match where = Regex.Match(query.Text, @"WHERE\s+\w+\.(?:[\w]+\.)*(\w+)\s*=\s*\$(\w+)", RegexOptions.IgnoreCase);
            List<ICoreObject> found = new List<ICoreObject>();
            foreach (ICoreObject obj in AllObjects())
            {
                string typeName = from.Groups[1].Value;
                if (obj.IsDeleted || !(obj.TypeName == typeName || obj.TypeName.EndsWith("." + typeName, StringComparison.Ordinal)))
                {
                    continue;
                }
                if (where.Success)
                {
                    QueryParameter parameter;
                    object expected = query.Parameters.TryGetValue(where.Groups[2].Value, out parameter) ? parameter.Value : null;
                    if (!string.Equals(Convert.ToString(obj.GetAttributeValue(where.Groups[1].Value), CultureInfo.InvariantCulture), Convert.ToString(expected, CultureInfo.InvariantCulture), StringComparison.Ordinal))
                    {
                        continue;
                    }
                }
                found.Add(obj);
            }
            return new QueryEnumerator(found);
        }

        private sealed class QueryEnumerator : IQueryEnumerator
        {
            private readonly List<ICoreObject> m_Objects;
            private int m_Index = -1;

            public QueryEnumerator(List<ICoreObject> objects)
            {
                m_Objects = objects;
            }

            public ICoreObject Current { get { return m_Objects[m_Index]; } }

            public bool MoveNext()
            {
                return ++m_Index < m_Objects.Count;
            }
        }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    public partial interface ICoreContext
    {
        /// <summary>Where the core context runs: the project of the engineering.</summary>
        Siemens.Welrator.Hmi.Utah.Common.Base.EnvironmentType EnvironmentType { get; }
    }

    public partial class ProjectStore
    {
        public Siemens.Welrator.Hmi.Utah.Common.Base.EnvironmentType EnvironmentType
        {
            get { return Siemens.Welrator.Hmi.Utah.Common.Base.EnvironmentType.Engineering; }
        }
    }
}

namespace Siemens.Automation.DomainServices.FolderService
{
    using Siemens.Automation.Basics.Browsing;

    public partial interface IFolderService
    {
        IBrowsable[] GetVirtualFolders(IBrowsable parent, string relationName);
    }
}

namespace Siemens.Automation.DomainServices.FolderService
{
    using System.Collections.Generic;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.ObjectFrame;

    public partial class FolderServiceDlc
    {
        /// <summary>The virtual folders of the object that stand for the relation (their attribute "Relation"), else all of them.</summary>
        public IBrowsable[] GetVirtualFolders(IBrowsable parent, string relationName)
        {
            List<IBrowsable> folders = new List<IBrowsable>();
            foreach (IBrowsable folder in GetVirtualFolders(parent))
            {
                ICoreObject obj = folder as ICoreObject;
                object relation = obj != null ? obj.GetAttributeValue("Relation") : null;
                if (relation == null || (string)relation == relationName)
                {
                    folders.Add(folder);
                }
            }
            return folders.ToArray();
        }
    }
}
