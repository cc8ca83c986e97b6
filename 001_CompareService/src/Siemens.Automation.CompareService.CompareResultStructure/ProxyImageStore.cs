using System;
using System.Collections;

using Siemens.Automation.Basics;

namespace Siemens.Automation.CompareService.CompareResultStructure
{
    /// <summary>
    /// This class is used to store the images used to repesent the result status and actions.
    /// </summary>
    internal class ProxyImageStore
    {
        /// <summary>
        /// Keyed by boxed ActionFlag values, so a lookup must use the same enum type. A key that
        /// was never added gives null.
        /// </summary>
        private static Hashtable s_AllAtionList;
        private static Hashtable s_AllStatusList;
        private static String m_ResourceTypeName;  
        private static String m_Assembly;       

        /// <summary>
        /// constructor
        /// </summary>
        static ProxyImageStore()
        {
            // The tables and the two name fields must exist before the Fill methods run, because
            // every ImageResource is built from them.
            s_AllStatusList = new Hashtable();
            m_Assembly = "Siemens.Automation.Basics.dll";
            m_ResourceTypeName = "Siemens.Automation.Basics.Icons";
            
            // Hashtable.Add throws on a duplicate key. An exception here surfaces as a
            // TypeInitializationException, and every later use of the class fails.
            FillAllStatusList();            
            s_AllAtionList = new Hashtable();
            FillAllActionList();
        }

        /// <summary>
        /// Images of all actions.
        /// </summary>
        public static Hashtable AllActionList
        {
            // Returns the shared table itself, so a caller's change is seen by every later lookup.
            get { return s_AllAtionList; }
        }

        /// <summary>
        /// Images of all result states.
        /// </summary>
        public static Hashtable AllStatusList
        {
            get { return s_AllStatusList; }
        }


        /// <summary>
        /// store all action image
        /// </summary>
        private static void FillAllActionList()
        {
            //copy action images
            s_AllAtionList.Add(ActionFlag.CopyActionNo, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOffUnEqualActionNo"));
            // Each ActionFlag value may be added only once. A repeated key stops the static
            // constructor.
            s_AllAtionList.Add(ActionFlag.CopyAction1w, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOffUnEqualAction1w"));
            s_AllAtionList.Add(ActionFlag.CopyAction2w, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOffUnEqualAction2w"));

            //merge action copy to left images
            s_AllAtionList.Add(ActionFlag.MergeActionCopyToLeftActionNo, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnUnEqualActionNo"));
            s_AllAtionList.Add(ActionFlag.MergeActionCopyToLeftAction1w, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnUnEqualAction1w"));
            s_AllAtionList.Add(ActionFlag.MergeActionCopyToLeftAction2w, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnUnEqualAction2w"));

            //ony left action images
            s_AllAtionList.Add(ActionFlag.MergeActionCopyToLeftOnlyLeftActionNo, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly1ActionNo"));
            s_AllAtionList.Add(ActionFlag.MergeActionCopyToLeftOnlyLeftAction2w, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly1Action2w"));
            s_AllAtionList.Add(ActionFlag.MergeActionCopyToLeftOnlyLeftAction1w, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly1Action1w"));

            //ony right action images
            s_AllAtionList.Add(ActionFlag.MergeActionCopyToLeftOnlyRightAction1w, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly2Action1w"));
            s_AllAtionList.Add(ActionFlag.MergeActionCopyToLeftOnlyRightActionNo, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly2ActionNo"));
            s_AllAtionList.Add(ActionFlag.MergeActionCopyToLeftOnlyRightAction2w, new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly2Action2w"));

            //actions of the compare results
            s_AllAtionList.Add(ActionFlag.NoAction, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareActionNoAction"));
            // These compare actions each have their own image resource, separate from the copy and
            // merge entries above.
            s_AllAtionList.Add(ActionFlag.UseOffline, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareActionUseOffline"));
            s_AllAtionList.Add(ActionFlag.Merge, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareActionMerge"));
            s_AllAtionList.Add(ActionFlag.RetainOnline, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareActionRetainOnline"));
            s_AllAtionList.Add(ActionFlag.DifferentOnly, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareActionDifferentOnly"));
            s_AllAtionList.Add(ActionFlag.ReplaceOnline, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareActionReplaceOnline"));
            s_AllAtionList.Add(ActionFlag.RemoveOnline, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareActionRemoveOnline"));

        }

        /// <summary>
        /// store result status images
        /// </summary>
        private static void FillAllStatusList()
        {
            //result status images
            s_AllStatusList.Add(StatusEnum.Unknow, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnDiffsBelow" ));
            // Keyed by boxed StatusEnum values. Each value may be added only once.
            s_AllStatusList.Add(StatusEnum.EqualAndUnEqual,
                new ImageResource( m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnUnEqual"));
            s_AllStatusList.Add(StatusEnum.Equal,
                new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnEqual"));
            s_AllStatusList.Add(StatusEnum.Only1, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly1"));            
            s_AllStatusList.Add(StatusEnum.Only2, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly2"));            
            s_AllStatusList.Add(StatusEnum.NotCompared, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnNotCompared"));            
            // Identical and Same reuse the Equal image. Only the key differs, so the three
            // statuses look alike in the UI.
            s_AllStatusList.Add(StatusEnum.Identical, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnEqual"));
            s_AllStatusList.Add(StatusEnum.Same, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnEqual"));
            // LeftOnly and RightOnly reuse the Only1 and Only2 images, so each pair displays
            // identically.
            s_AllStatusList.Add(StatusEnum.LeftOnly, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly1"));
            s_AllStatusList.Add(StatusEnum.RightOnly, new ImageResource(m_Assembly, m_ResourceTypeName, "ICO_PE_CompareOnOnly2"));
        }
    }
}
