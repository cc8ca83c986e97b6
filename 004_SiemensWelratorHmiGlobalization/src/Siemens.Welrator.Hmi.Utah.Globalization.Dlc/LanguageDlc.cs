/*
 * Gives the project's languages and its editing language by finding the culture manager anew on
 * each read. The chain runs from the working context to its core context, then to that context's
 * root object, then to the culture manager. Attach stores the working context and Detach drops it.
 * Without a context, or when any step of the chain yields null, the languages come back as an
 * empty list and the editing language as the current UI culture.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization.Dlc
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;

    /// <summary>
    /// The languages of the project, as the culture manager of the project's core context holds them
    /// (loaded by its class name into the working context).
    /// </summary>
    public class LanguageDlc : ILanguageDlc
    {
        private IWorkingContext m_WorkingContext;

        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        public PreDetachResults CanUnload
        {
            get { return PreDetachResults.Ok; }
        }

        public IList<CultureInfo> ProjectLanguages
        {
            get
            {
                ICultureManager cultureManager = CultureManager;
                return cultureManager != null ? cultureManager.Cultures : new List<CultureInfo>();
            }
        }

        public IList<string> ProjectLanguageNames
        {
            get
            {
                List<string> names = new List<string>();
                // The name list is built anew on each read, so a caller can change it without
                // touching the culture manager's list.
                foreach (CultureInfo culture in ProjectLanguages)
                {
                    names.Add(culture.Name);
                }
                return names;
            }
        }

        public CultureInfo EditingLanguage
        {
            get
            {
                ICultureManager cultureManager = CultureManager;
                return cultureManager != null ? cultureManager.EditingCulture : CultureInfo.CurrentUICulture;
            }
        }

        private ICultureManager CultureManager
        {
            get
            {
                if (m_WorkingContext == null)
                {
                    return null;
                }
                // The core context is asked for as ICoreContext first and then under the
                // ProjectStore key. Either result must still cast to ICoreContext, or the chain
                // stops with null.
                ICoreContext coreContext = (m_WorkingContext.GetService(typeof(ICoreContext)) ?? m_WorkingContext.GetService(typeof(ProjectStore))) as ICoreContext;
                IServiceProvider root = coreContext != null ? coreContext.EnvironmentRootObject as IServiceProvider : null;
                return root != null ? root.GetService(typeof(ICultureManager)) as ICultureManager : null;
            }
        }

        public string GetLanguageDisplayName(string cultureName)
        {
            try
            {
                // An unknown name throws CultureNotFoundException and null throws
                // ArgumentNullException; both are ArgumentExceptions, so the given name itself is
                // returned.
                return CultureInfo.GetCultureInfo(cultureName).DisplayName;
            }
            catch (ArgumentException)
            {
                return cultureName;
            }
        }

        public bool IsProjectLanguage(string cultureName)
        {
            // List<string>.Contains compares with ordinal, case-sensitive equality, so "de-de"
            // does not match "de-DE".
            return ProjectLanguageNames.Contains(cultureName);
        }

        public IDlc Clone(IWorkingContext workingContext)
        {
            return new LanguageDlc();
        }

        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return true;
        }

        public void PostAttach()
        {
        }

        public void PreDetach()
        {
        }

        public void Detach()
        {
            m_WorkingContext = null;
        }
    }
}
