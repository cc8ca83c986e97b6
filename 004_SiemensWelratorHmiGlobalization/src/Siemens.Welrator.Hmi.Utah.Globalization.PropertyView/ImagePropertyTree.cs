using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.GenericId;
using Siemens.Welrator.Hmi.Utah.Common.ResourceManager;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.Utils.Win32;
using Siemens.Welrator.Hmi.Utah.Core.Resources.ResourceManager;
using Siemens.Welrator.Hmi.Utah.Framework;
using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;

namespace Siemens.Welrator.Hmi.Utah.Globalization.PropertyView
{
    /// <summary>
    /// Adds language dependent nodes for Image objects
    /// </summary>
    public class ImagePropertyTree : StandardPropertyTree
    {
        private const string s_LanguageFolderId = "Language_dependent";
        private const string s_DefaultImageId = "Default_graphic";
        
        private readonly IWorkingContext m_WorkingContext;

        private readonly int m_NodeTypeImageId;
        private readonly int m_NodeTypeLanguageFolderId;

        /// <summary>
        /// A property tree instance fore the visualization of images.
        /// </summary>
        /// <param name="workingContext">Current working context.</param>
        public ImagePropertyTree(IWorkingContext workingContext)
        {
            this.m_WorkingContext = workingContext;
            this.m_NodeTypeImageId = this.GetFreeNodeTypeID();
            this.m_NodeTypeLanguageFolderId = this.GetFreeNodeTypeID();
        }

        /// <summary>
        /// Adds all nodes of the property tree, for one object:
        /// the default image and one folder (Language dependent) with a node for each language in the project.
        /// </summary>
        /// <param name="assignedObject">Object with context and all the selected instances</param>
        /// <param name="parentNode">Node the current node should be added to</param>
        protected override void AddTreeNodes(ObjectInfo assignedObject, Siemens.Automation.UI.Controls.TreeNode parentNode)
        {
            // add the default node
            base.AddTreeNodes(assignedObject, parentNode);

            // Selection notifications are held back while nodes are added. The finally block makes
            // sure every increment is matched by a decrement, even on the early return when there
            // are no image nodes.
            this.IncreaseSelectionNotificationBlocking();
            try
            {
                // Index 0 is the default image. Indices 1 and up are the project languages, in the
                // order of ProjectLanguageNames.
                PropertyNodeInfo[] imageNodes = this.GetImageNodes(assignedObject);
                // Null comes back when there is no object, no HmiImage or no language DLC. In that
                // case only the base nodes stay and Enabled is left unchanged.
                if (imageNodes == null || imageNodes.Length == 0)
                {
                    // no image -> we are done
                    return;
                }

                // create nodes with the default image and the language dependent folder
                this.AddNode(imageNodes[0], parentNode);
                // The folder id is also the resource key for the folder's display text, which is
                // looked up against this type.
                MultiLanguageString displayName = new MultiLanguageString(s_LanguageFolderId, this.GetType());
                PropertyNodeInfo languageNodeInfo = new PropertyNodeInfo(null, this.m_NodeTypeLanguageFolderId, s_LanguageFolderId, displayName, assignedObject);
                Automation.UI.Controls.TreeNode languageDependentFolderNode = this.AddFolderNode(languageNodeInfo, parentNode);

                // With zero project languages the folder is still added, but it stays empty.
                if (imageNodes.Length > 1)
                {
                    // add a node for each language
                    for (int i = 1; i < imageNodes.Length; i++)
                    {
                        this.AddNode(imageNodes[i], languageDependentFolderNode);
                    }
                }
                // Editing is enabled only for a single selection. With several objects selected,
                // the nodes are shown but the tree is disabled.
                this.Enabled = assignedObject.SelectedObjects.Length == 1;
            }
            finally
            {
                this.DecreaseSelectionNotificationBlocking();
            }
        }

        /// <summary>
        /// Selected node has changed
        /// -> inform UI
        /// </summary>
        /// <param name="selectedNodeInfo">user objects of new selected node</param>
        protected override void OnSelectedNodeChanged(PropertyNodeInfo selectedNodeInfo)
        {
            // A null node is ignored, so the current page stays as it is.
            if (selectedNodeInfo == null)
            {
                // Happens when user does not select any instance
                return;
            }
            // Only image nodes carry this id. Folder nodes carry the other id, so they fall
            // through to the base class.
            if (selectedNodeInfo.NodeType == this.m_NodeTypeImageId)
            {
                // an image node was selected
                ImageSettings imageSettings = new ImageSettings(selectedNodeInfo.DisplayName.ToString());
                imageSettings.SnapinContext = selectedNodeInfo.ObjectInfo.Context;

                // Redrawing of the grandparent window is switched off while the selection is
                // applied and the page is swapped. Both Parent and Parent.Parent must be non-null
                // here.
                FreezePaint(this.Parent.Parent);
                imageSettings.SetSelection(selectedNodeInfo.ObjectInfo.SelectedObject, selectedNodeInfo.ObjectInfo.SelectedObjects);

                this.ShowPropertyPage(imageSettings);

                // Redraw is switched back on only after ShowPropertyPage has returned.
                UnfreezePaint(this.Parent.Parent);
            }
            else
            {
                // base class handles other node like the general node
                base.OnSelectedNodeChanged(selectedNodeInfo);
            }
        }

        /// <summary>
        /// Creates the nodes for the selected Image object.
        /// </summary>
        /// <param name="selectedObjectInfo">selected object</param>
        /// <returns>the PropertyNodeInfos for all Images  (one for the default image and
        /// one for each project language) or null if there is no PropertyNodeInfo</returns>
        private PropertyNodeInfo[] GetImageNodes(ObjectInfo selectedObjectInfo)
        {
            // There is no specific node to add without the selected object (instance).
            if (selectedObjectInfo == null)
            {
                return null;
            }

            // Retreive the HmiImage from the selected object
            HmiImage imageObject = this.GetHmiImageFromSelectedObject(selectedObjectInfo);
            if (imageObject == null)
            {
                return null;
            }

            // The DLC is looked up by the full type name string. The "as" cast gives null when the
            // result is not an ILanguageDlc.
            ILanguageDlc languageCollection = imageObject.Context.LoadDlc(typeof(LanguageDlc).ToString()) as ILanguageDlc;
            if (languageCollection == null)
            {
                return null;
            }

            // The array is sized from ProjectLanguages.Count, but the loop below walks
            // ProjectLanguageNames. For example, 3 languages give 4 nodes at indices 0 to 3, so
            // the names list must not be longer than the count.
            int projectLanguageCount = languageCollection.ProjectLanguages.Count;

            // Create one node for the "default text" and one node for each language
            PropertyNodeInfo[] nodeInfos = new PropertyNodeInfo[projectLanguageCount + 1];

            // Default image
            InternalImageWrapper defaultImage = new InternalImageWrapper(imageObject, "DefaultInternalImageHandle");

            // This is used for locking - note that the original selected object will never be used. Adding an image will always use the default values
            object[] selectedObjects = GetSelectedObjects(selectedObjectInfo, languageCollection.ProjectLanguageNames);

            // Every node gets its own wrapper as the selected object, but all nodes share the same
            // selectedObjects array.
            ObjectInfo objectInfo = new ObjectInfo(defaultImage, selectedObjects, this.m_WorkingContext);
            MultiLanguageString displayName = new MultiLanguageString(s_DefaultImageId, this.GetType());

            // The handle string serves both as the wrapper key and as the node id.
            nodeInfos[0] = new PropertyNodeInfo(null, this.m_NodeTypeImageId, "DefaultInternalImageHandle", displayName, objectInfo);

            // Language image
            int langCount = 1;
            foreach (string language in languageCollection.ProjectLanguageNames)
            {
                InternalImageWrapper languageImage = new InternalImageWrapper(imageObject, language);
                objectInfo = new ObjectInfo(languageImage, selectedObjects, this.m_WorkingContext);
                // This is a direct cast, so it throws InvalidCastException if the display name is
                // not a MultiLanguageString.
                displayName = (MultiLanguageString)languageCollection.GetLanguageDisplayName(language);
                nodeInfos[langCount++] = new PropertyNodeInfo(null, this.m_NodeTypeImageId, language, displayName, objectInfo);
            }

            return nodeInfos;
        }

        /// <summary>
        /// The selected object can be either a HmiImage (when Image is selected) or an InternalImageWrapper (when
        /// a language resource is selected). Depending on the selected object, this method retrieves the associated
        /// hmiImage
        /// </summary>
        /// <param name="selectedObjectInfo">Object info</param>
        /// <returns>The associated HmiImage</returns>
        private HmiImage GetHmiImageFromSelectedObject(ObjectInfo selectedObjectInfo)
        {
            // The wrapper is checked first. When a language node's object is the selection, the
            // tree is rebuilt from its underlying HmiImage.
            InternalImageWrapper internalImageWrapper = selectedObjectInfo.SelectedObject as InternalImageWrapper;                  
            if (internalImageWrapper != null)
            {
                return internalImageWrapper.HmiImage;
            }

            HmiImage image = selectedObjectInfo.SelectedObject as HmiImage;
            if (image != null)
            {
                return image;
            }

            // Any other type yields null, so no image nodes are added.
            return null;
        }

        /// <summary>
        /// The selected object can be a collection of either HmiImages or an InternalImageWrapper. HmiImages
        /// are converted into default InternalImageWrappers to provide a consistent view during locking
        /// </summary>
        /// <param name="objectInfo">Object info</param>
        /// <param name="languages">Project languages</param>
        /// <returns>The selected objects (array of either HmiImages or InternalImageWrapper)</returns>
        private object[] GetSelectedObjects(ObjectInfo objectInfo, IList<string> languages)
        {
            // Already internal image wrapper - just return
            if (objectInfo.SelectedObjects.Length == 1 && objectInfo.SelectedObjects[0] is InternalImageWrapper)
            {
                // A single wrapper comes back as the same array, without being copied.
                return objectInfo.SelectedObjects;
            }
            else
            {
                // Each HmiImage expands into one default wrapper plus one wrapper per language.
                // For example, 2 images and 3 languages give 2 × 4 = 8 entries. Objects of other
                // types are passed through unchanged.
                ArrayList internalImageWrapperCollection = new ArrayList();

                foreach (object selectedObject in objectInfo.SelectedObjects)
                {
                    if (selectedObject is HmiImage)
                    {
                        internalImageWrapperCollection.Add(new InternalImageWrapper((HmiImage)selectedObject, "DefaultInternalImageHandle"));

                        foreach (string language in languages)
                        {
                            internalImageWrapperCollection.Add(new InternalImageWrapper((HmiImage)selectedObject, language));
                        }
                    }
                    else
                    {
                        internalImageWrapperCollection.Add(selectedObject);
                    }
                }

                return internalImageWrapperCollection.ToArray();
            }
        }

        /// <summary>
        /// Prevents repainting
        /// </summary>
        /// <param name="control">window (e.g. the Editors control)</param>
        private static void FreezePaint(System.Windows.Forms.Control control)
        {
            // WM_SETREDRAW with wParam 0 turns redrawing off. Reading Handle creates the window
            // handle if it does not exist yet.
            User32.SendMessage(control.Handle, WindowsMessages.WM_SETREDRAW, 0, 0);
        }

        /// <summary>
        /// Allow repainting
        /// </summary>
        /// <param name="control">window you passed to FreezePaint</param>
        private static void UnfreezePaint(System.Windows.Forms.Control control)
        {
            // wParam 1 turns redrawing back on. Refresh is needed because invalidations made while
            // redraw was off were not painted.
            User32.SendMessage(control.Handle, WindowsMessages.WM_SETREDRAW, 1, 0);
            control.Refresh();
        }
    }
}
