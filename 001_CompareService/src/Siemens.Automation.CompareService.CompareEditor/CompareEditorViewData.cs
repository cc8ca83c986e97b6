/*
 * Keeps the data behind a hierarchical compare grid, in which each row is a RowIdentifier whose
 * Tag holds an IProxyNode with its status, chosen action and possible actions. LoadData sets the
 * static root, builds the image index tables, creates the columns and the root row, then expands
 * it. ExpandRow asks the generic browser for children and inserts them through the private
 * InsertRow, which fills cells via InsertRowData. With filtering on, rows whose status is Same are
 * kept out of the grid in a hidden list that records each row's parent and position, so
 * UnFilterRow can restore it in place. Change events from the proxy node collection update cells
 * and insert, remove or move rows while keeping those hidden positions in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.ComponentModel;
using System.Globalization;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;

using Siemens.Automation.CommonServices;

using Siemens.Automation.CompareService.CompareResultStructure;
using Siemens.Automation.CommonTrace.Global;

using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.CompareService.CompareEditor
{
	/// <summary>
	/// Provides the ViewData functionality for the CompareEditor, and stores all the data for the provided
	/// compare results.
	/// </summary>
	#region CompareEditorViewData
	public class CompareEditorViewData : ViewData
	{
		#region Member data
		/// <summary>
		/// Maps a RowIdentifier to a bool. It is true once a visible child row has been inserted
		/// under that row, and false after a collapse, when all children are hidden, or right after
		/// InsertRowData. A missing entry counts as collapsed in IsRowCollapsed.
		/// </summary>
		private Hashtable                                               m_ExpandCollapseHash;
		/// <summary>
		/// Maps each status icon to its position in the enumeration of
		/// ProxyImageStore.AllStatusList; that integer is what the Status cell holds.
		/// </summary>
		new private ItemHashtable                                       m_ImgStatusHash  = new ItemHashtable();
		/// <summary>
		/// Maps each action icon to its position in the enumeration of
		/// ProxyImageStore.AllActionList. When a row's action is the zero flag, -1 is used instead
		/// of an entry from this table.
		/// </summary>
		new private ItemHashtable                                       m_ImgActionHash  = new ItemHashtable();
		/// <summary>
		/// Reverse table from an action image index to the ActionFlag key it was built from, read
		/// by GetActionFlag and GetNextPossibleActionIndex.
		/// </summary>
		private Hashtable                                               m_EnumActionHash = new Hashtable();

		private IWorkingContext                                         m_WorkingContext;
		private ICompareTree                                            m_ProxyTree;
		/// <summary>
		/// Static, so LoadData on any instance replaces the root for all instances. InsertRow and
		/// ExpandRow only proceed while it is a ProxyNode.
		/// </summary>
		private static IProxyNode                                       m_RootProxyObject;
		private CSFeedBackService                                       m_FeedBack;
		/// <summary>
		/// Static, so every instance filters or shows Same rows alike; the hidden-list logic in
		/// InsertRow, ExpandRow, ReloadGridWithFilter and the change handlers all branch on it.
		/// </summary>
		private static bool                                             m_EnableFiltering;
		private static bool                                             m_OnlineCompare;
		private IGenericBrowser                                         m_GenericBrowser;
		/// <summary>
		/// Created on the first ExpandRow, which also subscribes the two handlers at the end of the
		/// class. ClearData unsubscribes, disposes and drops it.
		/// </summary>
		private ProxyNodeCollectionExt                                  m_collection;

		/// <summary>
		/// Receives the column name, the affected row, the changed attribute name and the new cell
		/// value, whether that is text, an icon or an image index.
		/// </summary>
		internal delegate void ObjectChangedEventHandler (string columnIdentifier, RowIdentifier rowIdentifier, string attributeName, object value);
		internal event ObjectChangedEventHandler    ObjectChangedEvent;

		/// <summary>
		/// Built once by GetFilter when m_collection is created, and passed only to the online
		/// GetChildren call.
		/// </summary>
		private IBrowsingFilter                                         m_Filter;
		/// <summary>
		/// Rows kept out of the grid because their status is Same. Each entry also has a parent in
		/// m_HiddenRowParentHash and a position in m_HiddenRowPosHash. AddToHiddenList and
		/// RemoveFromHiddenList change all three together.
		/// </summary>
		private ArrayList                                               m_HiddenList;
		/// <summary>
		/// Index the hidden row had in its parent's ChildList when it was hidden. The collection
		/// change handler shifts it when siblings are inserted, removed or moved.
		/// </summary>
		private Hashtable                                               m_HiddenRowPosHash;
		private Hashtable                                               m_HiddenRowParentHash;
		private RowIdentifier                                           m_RootRowIdentifier;
		/// <summary>
		/// Argument for SearchRowsWithThisParent, because Array.FindAll passes only the element to
		/// the predicate; it is set right before each such FindAll call.
		/// </summary>
		private object                                                  m_SearchObject;
		#endregion

		#region CompareEditorData Subclass
		/// <summary>
		/// One row's data cell: the object name, the status and action image indexes (action -1
		/// when there is none) and the action description. InsertRowData appends it after the row
		/// header object in the row's cell list.
		/// </summary>
		internal class CompareEditorData
		{
			private string m_ObjectName,
				           m_Description;

			private int    m_ImgStatus,
				           m_ImgAction;

			public CompareEditorData (string objectName, int status, int action, string description)
			{
				m_ObjectName = objectName;
				m_ImgStatus  = status;
				m_ImgAction  = action;
				m_Description = description;
			}

			public string ObjectName
			{
				get
				{
					return m_ObjectName;
				}
				set
				{
					m_ObjectName = value;
				}
			}

			public int Status
			{
				get
				{
					return m_ImgStatus;
				}
				set
				{
					m_ImgStatus = value;
				}
			}

			public int Action
			{
				get
				{
					return m_ImgAction;
				}
				set
				{
					m_ImgAction = value;
				}
			}

			public string Description
			{
				get
				{
					return m_Description;
				}
				set
				{
					m_Description = value;
				}
			}
		}
		#endregion

		#region properties
		public IWorkingContext WorkingContext
		{
			get
			{
				return m_WorkingContext;
			}
		}
		public static IProxyNode RootObject
		{
			get
			{
				return m_RootProxyObject;
			}
			set
			{
				m_RootProxyObject = value;
			}
		}

		/// <summary>
		/// Switches between the online compare model and the internal compare model.
		/// </summary>
		public static bool OnlineCompare
		{
			get
			{
				return m_OnlineCompare;
			}
			set
			{
				m_OnlineCompare = value;
			}
		}

		public static bool FilterEnabled
		{
			get
			{
				return m_EnableFiltering;
			}
			set
			{
				m_EnableFiltering = value;
			}
		}

		public IGenericBrowser GenericBrowser
		{
			get
			{
				return m_GenericBrowser;
			}
			set
			{
				m_GenericBrowser = value;
			}
		}

		/// <summary>
		/// Set only by GenerateInitialRowData; ClearData does not reset it, and LoadData
		/// regenerates it.
		/// </summary>
		public RowIdentifier RootRowIdentifier
		{
			get
			{
				return m_RootRowIdentifier;
			}
		}

		#endregion
		#region constructor
		/// <summary>
		/// Gets the feedback service singleton, then loads the compare tree and the generic browser
		/// through the working context's DlcManager and initialises the browser. The hidden-row
		/// tables and the expand table are created here; DisposeView later sets them to null, so
		/// the instance cannot be reused after that.
		/// </summary>
		public CompareEditorViewData (IWorkingContext workingContext) 
		{
			m_FeedBack = CSFeedBackService.GetInstance();
			if (workingContext != null)
			{
				m_WorkingContext = workingContext;
			}

			m_ProxyTree      = m_WorkingContext.DlcManager.Load(@"Siemens.Automation.CompareService.ProxyTreeStruct") as ICompareTree;

			if (GenericBrowser == null)
			{
				GenericBrowser = m_WorkingContext.DlcManager.Load(@"Siemens.Automation.CommonServices.GenericBrowser") as IGenericBrowser;
				GenericBrowser.InitBrowser("ProjectNavigator");				
			}

			ContainsHierarchyData = true;
            m_ExpandCollapseHash           = new Hashtable();
			m_HiddenList					= new ArrayList();
			m_HiddenRowPosHash				= new Hashtable();
			m_HiddenRowParentHash			= new Hashtable();
		}
		#endregion
		
		#region Helping methods

		/// <summary>
		/// Rebuilds the lookup tables from the image store, numbering entries in enumeration order:
		/// the third status enumerated gets index 2. Actions are numbered the same way, and each
		/// index is also mapped back to its ActionFlag key. Each loop calls MoveNext once before a
		/// do-while, so both lists are expected to hold at least one entry. Must run before
		/// AddInitialColRows, which gives the icon tables to the Status and Action columns.
		/// </summary>
		public void InitializeData()
		{
			//Statuslist initializing
			this.m_ImgStatusHash.Clear();
			this.m_ImgActionHash.Clear();
			this.m_EnumActionHash.Clear();

			IDictionaryEnumerator enumerator = ProxyImageStore.AllStatusList.GetEnumerator();
			ImageResource imgRes;
			int i=0;
			enumerator.MoveNext();
			do
			{
				imgRes = enumerator.Value as ImageResource;
				m_ImgStatusHash.Add(imgRes.Icon(), i);
				i++;
			}
			while (enumerator.MoveNext());

			//Actionlist initializing
			IDictionaryEnumerator enumerator1 = ProxyImageStore.AllActionList.GetEnumerator();
			i=0;
			enumerator1.MoveNext();
			do
			{
				imgRes = enumerator1.Value as ImageResource;
				m_ImgActionHash.Add(imgRes.Icon(), i);
				this.m_EnumActionHash.Add(i, enumerator1.Key);
				i++;
			}
			while (enumerator1.MoveNext());
		} 

		/// <summary>
		/// If the first column has not ben created yet, it adds 5 default columns to be the initial ones.
		/// It also adds the initial top row.
		/// </summary>
		public void AddInitialColRows()
		{
			// Columns are added only while the grid has none, so a second LoadData after ClearData
			// reuses them. The root row is inserted on every call, with the top row area as the
			// starting point.
			if (this.GetColumnCount() == 0)
			{
				// Add the object name
				this.AddColumn("ObjectName", "ObjectName", null, 1);

				// Add the column which has the status of the object
				this.AddColumn("Status", "Status", m_ImgStatusHash, 1);

				// Add the column which will display the current status of the object
				this.AddColumn("Action", "Action", this.m_ImgActionHash, 1);
				
				// Add the column which will display the description of the current action
				this.AddColumn("Description", "Description", null, 1);
				
				// Add the rowHeader
				this.AddColumn("_rowheadercolumn_", "RowCaption", null, 0);
			}

			// Adding the initial top row
			InsertRow( AreaDescription.TopRow, true, RootRowIdentifier, null);	
		}

		/// <summary>
		/// Creates the root row "Row0", tagged with the current static root and without a parent.
		/// Child rows extend this name with ".position", which CompareRowIdentifier and
		/// GetNextPossibleChildIdentifier rely on.
		/// </summary>
		public void GenerateInitialRowData()
		{
			this.m_RootRowIdentifier = new RowIdentifier("Row0");
			this.m_RootRowIdentifier.Tag = m_RootProxyObject;
			this.m_RootRowIdentifier.ParentIdentifier = null;
		}

		/// <summary>
		/// Casts the Tag directly, so a Tag of another type throws InvalidCastException instead of
		/// returning null.
		/// </summary>
		public IProxyNode GetObjectForRow(RowIdentifier rowIdentifier)
		{
			if(rowIdentifier!=null)
				return (IProxyNode)rowIdentifier.Tag;
			return null;
		}
		#region Setting Resources
		/// <summary>
		/// Cycles through the row's possible actions. The flags value's ToString gives
		/// comma-separated names, and the method finds the current action (looked up from curIndex)
		/// among them and takes the next, wrapping around. For possible actions "A, B, C", current
		/// B gives C and current C gives A; if the current action is absent, the first is used. It
		/// returns the image index of that action, or -1 for the zero flag.
		/// </summary>
		public int GetNextPossibleActionIndex(int curIndex,RowIdentifier rowId)
		{
			IProxyNode objectForRowId = rowId==null?null:rowId.Tag as IProxyNode;
			ActionFlag curAction = (ActionFlag)m_EnumActionHash[curIndex];
			ActionFlag nextAction = (ActionFlag)Enum.Parse(typeof(ActionFlag), objectForRowId.PossibleActions.ToString().Split(',')[0]);

			ActionFlag rowIdentAction = objectForRowId.PossibleActions;
			// Enum.Parse tolerates the space that follows each comma in the flags string, so the
			// split parts parse without trimming.
			string[] arr = rowIdentAction.ToString().Split(new char[]{','});
			for(int i=0; i<arr.Length; i++)
			{
				ActionFlag af = (ActionFlag)Enum.Parse(typeof(ActionFlag), arr[i]);
				if(af == curAction)
				{                    
					if(i<arr.Length-1)
					{
						int next = i+1;
						nextAction = (ActionFlag)Enum.Parse(typeof(ActionFlag), arr[next]);
					}
					else
					{
						nextAction = (ActionFlag)Enum.Parse(typeof(ActionFlag), arr[0]);
					}
					break;
				}                
			}

			ImageResource imageNext = ProxyImageStore.AllActionList[nextAction] as ImageResource ;

			// The zero flag has no icon lookup and maps to -1, the same convention used by
			// GetActionIndex and InsertRowData.
			int imageIndexAction = nextAction==(ActionFlag)(0) ? -1 : (int) m_ImgActionHash[imageNext.Icon()];

			return imageIndexAction;
		}
		public int GetActionIndex(ActionFlag curAction)
		{			
			ImageResource imageNext = ProxyImageStore.AllActionList[curAction] as ImageResource ;

			int imageIndexAction = curAction==(ActionFlag)(0) ? -1 : (int) m_ImgActionHash[imageNext.Icon()];

			return imageIndexAction;
		}
		/// <summary>
		/// Inverse of GetActionIndex: -1 gives the zero flag, any other index gives the flag stored
		/// for it in m_EnumActionHash.
		/// </summary>
		public ActionFlag GetActionFlag(int curAction)
		{
			ActionFlag actionFlag = curAction==(-1)?   (ActionFlag)(0):(ActionFlag)m_EnumActionHash[curAction];
			return actionFlag;
		}
		/// <summary>
		/// There is no direct status-to-index table, so the lookup goes status, then image
		/// resource, then icon, then index; a status missing from the image store makes image null.
		/// </summary>
		public int GetStatusIndex(StatusEnum status)
		{
			ImageResource image = ProxyImageStore.AllStatusList[status] as ImageResource;
			int imageIndex = (int) m_ImgStatusHash[image.Icon()];
			return imageIndex;
		}
		#endregion

		/// <summary>
		/// This method will reload the table data with filters enabled. It takes a rowIdentifier as paraemter.
		/// If the parameter is null, then we load based on the status of all the rows in the RowIdentifier list in 
		/// the grid.
		/// The parameter is used when one row status is changed by calling the proxynode objects CompareAction. Then,
		/// that row alone is reloaded.
		/// </summary>
		/// <param name="rowIdentifier">RowIdentifier to be reloaded</param>
		public void ReloadGridWithFilter(RowIdentifier rowIdentifier)
		{
			// With filtering on, a null row means a full pass over every visible row. A given row
			// is hidden with its descendants when it has become Same, or restored when it is
			// hidden and no longer Same. With filtering off, the given hidden row, or all hidden
			// rows, are restored.
			if(m_EnableFiltering)
			{
				object[] changedIdentList = null;
				RowIdentifier parentRow = null;
				int newIndex = 0;
				if(rowIdentifier == null)   // This is when the complete grid is reloaded
				{
					m_HiddenList.Clear();
					m_HiddenRowPosHash.Clear();
					m_HiddenRowParentHash.Clear();

					ArrayList rowsToDel = new System.Collections.ArrayList();
					// Every Same row gets Filtered set. The Contains check stops a row already
					// collected as a descendant of an earlier Same row from being added twice.
					foreach (RowIdentifier rowIdent in this.RowIdentOrder)
					{
						if (this.GetObjectForRow(rowIdent).Status == StatusEnum.Same)
						{
							rowIdent.Filtered = true;
							if(!rowsToDel.Contains(rowIdent))
							{
								rowsToDel.Add(rowIdent);
								// All descendants are collected whatever their status, so a
								// changed child under a Same parent leaves the grid along with it.
								this.CollectAllChildRows(rowIdent, ref rowsToDel);
							}
						}
					}


					changedIdentList = new object[rowsToDel.Count];
					rowsToDel.CopyTo(changedIdentList);
				
				}           
				else if((GetObjectForRow(rowIdentifier).Status == StatusEnum.Same) && 
						(!m_HiddenList.Contains(rowIdentifier)))   //This is when one row of the grid is reloaded
				{
					rowIdentifier.Filtered = true;
					ArrayList childRowIdentifiers = new System.Collections.ArrayList();
					CollectAllChildRows(rowIdentifier, ref childRowIdentifiers);
					changedIdentList = new object[childRowIdentifiers.Count+1];
					changedIdentList[0] = rowIdentifier;
					if(childRowIdentifiers.Count>0)
						childRowIdentifiers.CopyTo(changedIdentList,1);
					
				}
				else if((GetObjectForRow(rowIdentifier).Status != StatusEnum.Same) && 
					(m_HiddenList.Contains(rowIdentifier)))   //This is when one row of the grid is reloaded
				{
					UnFilterRow(rowIdentifier);
				}

				if(changedIdentList==null)
					return;

				// The list runs from ancestors to descendants, so reversing it handles the deepest
				// rows first. Each row's position is read from its parent's ChildList, which still
				// holds hidden rows, so positions stay valid for UnFilterRow.
				Array.Reverse(changedIdentList);
				foreach (RowIdentifier rowIdent in changedIdentList)
				{
					parentRow = GetParent(rowIdent) as RowIdentifier;
					newIndex = parentRow==null?0:parentRow.ChildList.IndexOf(rowIdent);
					AddToHiddenList(rowIdent, newIndex, parentRow);
					if(parentRow != null)
					{
						RowIdentifier[] childlist = new RowIdentifier[parentRow.ChildList.Count];
						parentRow.ChildList.CopyTo(childlist, 0);
						// When no child of the parent is left unfiltered, the parent is marked
						// collapsed.
						RowIdentifier[] unfilteredchildlist = Array.FindAll(childlist, SearchUnfilteredChildRows);
						if (unfilteredchildlist.Length == 0)
						{
							this.m_ExpandCollapseHash[parentRow] = false;
						}
					}

					// The level and expand entries are dropped here and re-added by InsertRowData
					// when the row is restored; InsertRowData uses Hashtable.Add, which would
					// throw on a leftover key.
					HierarchyAssociation.Remove(rowIdent);
					m_ExpandCollapseHash.Remove(rowIdent);
				}
				// All rows leave the grid in one DeleteRows call, after the hidden-list
				// bookkeeping for each of them.
				this.DeleteRows(changedIdentList);

			}
			else
			{
				RowIdentifier[] changedIdentList = null;

				if (rowIdentifier != null)
				{
					if (m_HiddenList.Contains(rowIdentifier))
					{
						changedIdentList = new RowIdentifier[1];
						changedIdentList[0] = rowIdentifier;
					}
				}
				else
				{
					changedIdentList = new RowIdentifier[m_HiddenList.Count];
					m_HiddenList.CopyTo(changedIdentList);
				}
				if(changedIdentList==null)
					return;
				// UnFilterRows sorts by name first, so parents return before their children, which
				// UnFilterRow requires.
				UnFilterRows(changedIdentList);
			}
		}
		#endregion
		#region Public methods and inherited methods of the Grid for MVC

		/// <summary>
		/// The order matters. The root must be set before GenerateInitialRowData tags the root row
		/// with it, the tables must exist before AddInitialColRows hands them to the columns, and
		/// the root row must exist before ExpandRow inserts the first level.
		/// </summary>
		public void  LoadData(IProxyNode rootObject)
		{
			m_RootProxyObject = rootObject;
			this.InitializeData();
			this.GenerateInitialRowData();
			this.AddInitialColRows();
			this.ExpandRow(this.RootRowIdentifier);
		}

		/// <summary>
		/// Collapsing the root first deletes all descendant rows and their table entries. The root
		/// row itself is deleted next, then the collection is detached and disposed, and finally
		/// every table is emptied.
		/// </summary>
		public void ClearData()
		{
			RowIdentifier rootRow = this.RootRowIdentifier;
			if(rootRow != null)
			{
				this.CollapseRow(rootRow);
				object[] nodesToDelete = { rootRow };
				DeleteRows(nodesToDelete);
			}
			if(m_collection != null)
			{
				m_collection.RemoveAll();
				m_collection.ProxyNodeCollectionChangedEvent -= new EventHandler<ProxyCollectionEventArgs>(m_collection_ProxyNodeCollectionChanged);
				m_collection.ProxyNodeChangeEvent -= new EventHandler<BrowsableChangedEventArgs>(m_collection_ProxyNodeChangeEvent);
				m_collection.Dispose();
				m_collection = null;
			}
			m_HiddenList.Clear();
			m_HiddenRowParentHash.Clear();
			m_HiddenRowPosHash.Clear();
			m_ExpandCollapseHash.Clear();
			this.HierarchyAssociation.Clear();
		}

		/// <summary>
		/// A helper method to build a proxy node object from the onlineObject that is passes as a parameter
		/// </summary>
		/// <param name="onlineObject">the browsable which is used to get the attributes to built the proxy </param>
		/// <returns></returns>
		public static ProxyNode BuildProxyNode(IBrowsable onlineObject)
		{
			// Reads the compare action and status from the object's property container under
			// "CompareAction" and "StatusEnumValue"; the object must offer IPropertyContainer and
			// IWorkingContextProvider services. For objects that provide both compare sides, Left
			// becomes CurrentObject and Right ImportedObject; otherwise the object itself is the
			// current one. PossibleActions is the OR of all standard values of the action's type
			// converter, so values 1 and 4 give 5.
			ProxyNode proxyNode = new ProxyNode();
			IPropertyContainer propertyContainer = ((IServiceProvider)onlineObject).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
			IPropertyAdapter prAdapter1 = propertyContainer["CompareAction"];
			IPropertyAdapter prAdapter2 = propertyContainer["StatusEnumValue"];
			TypeConverter tc = prAdapter1.TypeConverter;
			proxyNode.OnlineObject = onlineObject;
			if(onlineObject is IProvideCompareObjects)
			{
				proxyNode.CurrentObject = (onlineObject as IProvideCompareObjects).Left;
				proxyNode.ImportedObject = (onlineObject as IProvideCompareObjects).Right;
			}
			else if((proxyNode.CurrentObject == null) && (proxyNode.ImportedObject == null))
			{
				proxyNode.CurrentObject = onlineObject;
			}
			proxyNode.WorkingContext = ((onlineObject as IServiceProvider).GetService(typeof(IWorkingContextProvider)) as IWorkingContextProvider).WorkingContext;
			// Action and Status are assigned only when the property holds a value; otherwise the
			// node keeps whatever ProxyNode starts with.
			if(prAdapter1.PropertyValue != null)
				proxyNode.Action = (ActionFlag)prAdapter1.PropertyValue;
			if(prAdapter2.PropertyValue != null)
				proxyNode.Status = (StatusEnum)prAdapter2.PropertyValue;

			TypeConverter.StandardValuesCollection svc = tc.GetStandardValues(null);
			ActionFlag af = (ActionFlag)0;
			foreach(ActionFlag aflag in svc)
			{

				af = af | aflag;
			}

			proxyNode.PossibleActions = (ActionFlag)af;
			return proxyNode;

		}


		/// <summary>
		/// Returns the parent object for the rowIdentifier that is given
		/// </summary>
		/// <param name="rowIdent">RowIdentifier for which the parent is returned if any</param>
		/// <returns>null if no parent exists or a valid parent row identifier object if parent exists
		/// </returns> 
		public override object GetParent(object rowIdent)
		{
			// Only rows present in RowCellAssoc, that is rows currently in the grid, report a
			// parent. Hidden rows and unknown objects give null even though their ParentIdentifier
			// is set.
			if(rowIdent != null)
			{
				if(this.RowCellAssoc.Contains(rowIdent))
				{
					RowIdentifier parentRowIdent =  (rowIdent as RowIdentifier).ParentIdentifier;
					return parentRowIdent;
				}
			}
			return null;
		}

		/// <summary>
		/// This gets the hierarchy level of the row
		/// </summary>
		/// <param name="rowIdent">rowIdentifier for which the information is desired</param>
		/// <returns>the level of the hierarchy</returns>
		public override int GetHierarchyLevel(object rowIdent)
		{
			// Reads the level stored by InsertRowData, where the root is 1 and each child is one
			// more than its parent. A row without an entry, such as a hidden or deleted one,
			// reports 0.
			int level = 0;
			if(rowIdent != null)
			{
				if (this.HierarchyAssociation[rowIdent] != null)
						level = (int)this.HierarchyAssociation[rowIdent];
			}
			return level;
		}

		/// <summary>
		/// checks wheter the row has any child rows
		/// </summary>
		/// <param name="rowIdentifier">RowIdentifier for which the information is desired</param>
		/// <returns>true if the row has children as required</returns>
		public override bool HasChildRow(object rowIdentifier)
		{
			// The offline path answers from the proxy node's own Nodes collection. The online path
			// asks the generic browser, and when that call throws, it decides from the row's
			// ChildList.
			ProxyNode nodeObject = (rowIdentifier==null) ? null : (ProxyNode)((RowIdentifier)rowIdentifier).Tag; 

			if(OnlineCompare)
			{
				if(this.GenericBrowser != null)
				{
					try
					{
						// The first part of the try catch block is for global devices and global stations 
						// where the GenericBroswer returns true for IsLeaf even if there are physical devices below this level. To counter that we check
						// if the childlist exists for the row. This manually updated childlist will ensure that if the tree is exapnded and then something changed
						// in the physical device level, then the row will show a expand node.
						return !this.GenericBrowser.IsLeaf(((rowIdentifier as RowIdentifier).Tag as IProxyNode).OnlineObject) ;
					}
					catch(System.NullReferenceException)
					{
						if((rowIdentifier as RowIdentifier).ChildList != null)
							return ((rowIdentifier as RowIdentifier).ChildList.Count != 0) ;
						return false;
					}
					catch(System.ArgumentException)
					{
						if((rowIdentifier as RowIdentifier).ChildList != null)
							return ((rowIdentifier as RowIdentifier).ChildList.Count != 0) ;
						return false;
					}

				}
				// In online mode without a browser, every row counts as childless.
				return false;
			}
			else
				return !(nodeObject==null || nodeObject.Nodes.Count==0);
		}
		/// <summary>
		/// Checks whether the row identifier is collapsed
		/// </summary>
		/// <param name="rowIdentifier">the rowIdentifier object which is tobe checked for this condition</param>
		/// <returns>true if the row is collapsed</returns>
		public override bool IsRowCollapsed(object rowIdentifier)
		{
			// Only an explicit true means expanded; a missing entry or false counts as collapsed.
			if (this.m_ExpandCollapseHash[rowIdentifier] != null)
			{
				if((bool)(this.m_ExpandCollapseHash[rowIdentifier]) )
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// This method adds all the child rows of the given row identifier into the grid 
		/// </summary>
		/// <param name="rowIdentifier">the row identifier to be expanded</param>
		/// <returns>the number of addeditems</returns>
		public override int ExpandRow(object rowIdentifier)
		{
			
			// Fetches the children of the row's proxy node and inserts one row per child, each
			// after the previously inserted one. Names extend the parent's name with the child's
			// position, so the children of "Row0" become "Row0.0", "Row0.1" and so on. Returns the
			// number of children reported, including children that were hidden or already in the
			// grid. Logs an error and returns 0 while the static root is not a ProxyNode.
			object	prevIdentifier = rowIdentifier;
			IProxyNode receivedArea = (rowIdentifier as RowIdentifier).Tag as IProxyNode;
			if (receivedArea == null)
			{
				return 0;
			}

			RowIdentifier[] changedIdentList = null;

			IProxyNode objForRowIdent = m_RootProxyObject as ProxyNode;
			// On the first expand, the collection and its handlers are set up and the browsing
			// filter is built.
			if(this.m_collection == null)
			{
				this.m_collection = new ProxyNodeCollectionExt();
				this.m_collection.ProxyNodeCollectionChangedEvent += new EventHandler<ProxyCollectionEventArgs>(m_collection_ProxyNodeCollectionChanged);
				this.m_collection.ProxyNodeChangeEvent += new EventHandler<BrowsableChangedEventArgs>(m_collection_ProxyNodeChangeEvent);
				m_Filter = this.GetFilter();
			}
			// For the root row only, the object to browse (the online object in online mode,
			// otherwise the current or imported object) is wrapped in a collection and registered
			// with m_collection.
			if(((rowIdentifier as RowIdentifier) == this.RootRowIdentifier))
			{
				IBrowsable onlineObjectBrowsable = null;
				IBrowsable proxyObject = null;
				if(m_OnlineCompare)
				{
					onlineObjectBrowsable = RootObject.OnlineObject;
				}
				else
					onlineObjectBrowsable = receivedArea.CurrentObject != null? receivedArea.CurrentObject : receivedArea.ImportedObject;
					
				Siemens.Automation.Basics.Browsing.BrowsableCollection browserObjects = new Siemens.Automation.Basics.Browsing.BrowsableCollection();
				browserObjects.Add(onlineObjectBrowsable);
				if(!this.m_collection.Contains(proxyObject))
				{
					this.m_collection.Add(new ProxyCollectionExtObject(browserObjects, proxyObject));
				}

			}
			if(objForRowIdent == null)
			{
				//No further logging required, because CurrentObject must contain a valid object, if the row was expandable at all
				this.m_FeedBack.SetFeedbackMessage(this.m_WorkingContext, "ID_ERROR", TraceLevel.Error, "Not a valid object for Browsing." , null);
				return 0;
			}

			IBrowsableCollection childObjectColl = null;
			IBrowsable tobediscussed;
			// Online mode builds the child list from the online object through the browsing filter
			// and registers it with m_collection under the proxy node. Offline mode browses the
			// proxy node itself, without a filter.
			if(m_OnlineCompare)
			{
				childObjectColl = this.GenericBrowser.GetChildren((receivedArea as ProxyNode).OnlineObject, null, m_Filter, null, BrowsableCollectionBehavior.ReferencesOnly);
				tobediscussed = receivedArea as IBrowsable;
				if(!this.m_collection.Contains(tobediscussed))
				{
					this.m_collection.Add(new ProxyCollectionExtObject(childObjectColl, receivedArea as IBrowsable));
				}
			}
			else
				childObjectColl = this.GenericBrowser.GetChildren(receivedArea as IBrowsable, null, null, BrowsableCollectionBehavior.ReferencesOnly);
			
			// The enumerator is advanced once here and once after each row, keeping it in step
			// with the loop index, which is bounded by Count.
			IEnumerator collectionItem = childObjectColl.GetEnumerator();
			collectionItem.MoveNext();

			// Hidden entries whose parent is this row are dropped before re-adding the children.
			// InsertRow then hides children that are still Same, with fresh positions.
			if(m_EnableFiltering)
			{
				changedIdentList = new RowIdentifier[m_HiddenList.Count];
				m_SearchObject = rowIdentifier;
				m_HiddenList.CopyTo(changedIdentList);
				RowIdentifier[] filteredRows = Array.FindAll(changedIdentList, SearchRowsWithThisParent);
				foreach (RowIdentifier rowIdent in filteredRows)
				{
					RemoveFromHiddenList(rowIdent);
				}
			}
			if (childObjectColl != null)
			{
				for (int m_CurrentRow = 0; m_CurrentRow < childObjectColl.Count; ++m_CurrentRow)
				{
					IProxyNode currentBrowsable = null;
					if(m_OnlineCompare)
					{
						currentBrowsable = BuildProxyNode(collectionItem.Current as IBrowsable);
					}
					else
						currentBrowsable = collectionItem.Current as IProxyNode;

					string identName = (rowIdentifier as RowIdentifier).RowIdentifierData + "." + m_CurrentRow.ToString(CultureInfo.InvariantCulture);
					RowIdentifier newRowIdentifier = new RowIdentifier(identName);
					newRowIdentifier.Tag = currentBrowsable;
					newRowIdentifier.ParentIdentifier = rowIdentifier as RowIdentifier;

					if (!this.RowIdentOrder.Contains(newRowIdentifier))
					{
						Siemens.Automation.UI.Controls.Grid.IAreaData iData = InsertRow(newRowIdentifier, (rowIdentifier as RowIdentifier), prevIdentifier as RowIdentifier, currentBrowsable, m_CurrentRow, true, null);
						// The anchor advances only when a row really entered the grid. Hidden
						// children return null from InsertRow, so each visible row follows the
						// previous visible one.
						if(iData != null)
						{
							prevIdentifier = newRowIdentifier;
						}
					}
					collectionItem.MoveNext();

				}
				if(childObjectColl != null)
				{
					return childObjectColl.Count;
				}
				return 0;
			}
			
			return 0;
		}

		/// <summary>
		/// returns the list of all the children of the row
		/// <param name="rowIdentifier">the rowIdentifier for which the list is required if it is available</param>
		/// </summary>
		public override IList GetAllChildren(object rowIdentifier)
		{
			// Returns the live ChildList, which includes hidden rows marked Filtered. It is null
			// before the first child is inserted and after a collapse.
			if (rowIdentifier != null)
			{
				return (rowIdentifier as RowIdentifier).ChildList;
			}
			return null;
		}

		/// <summary>
		/// collapses the rows given
		/// <param name="rowIdentifier">the rowIdentifier to be collapsed</param>
		/// </summary>
		public override int CollapseRow(object rowIdentifier)
		{
			// Walks forward in grid order from the row, collecting each following row at a deeper
			// level and stopping at the first row at the same or a higher level. Collapsing a
			// level-2 row followed by levels 3, 4, 3, 2 deletes three rows. Deleted rows lose
			// their expand state, level and collection entry, and expanded ones also lose their
			// ChildList. The row is then marked collapsed and hidden entries under it are dropped
			// for the next ExpandRow to rebuild.
			int deletedRows = 0;
			if (!this.IsRowCollapsed(rowIdentifier) && this.HasChildRow(rowIdentifier))
			{
				// A row that counts as expanded has been through InsertRowData, so its level entry
				// exists.
				int rowLevel = (int) this.HierarchyAssociation[rowIdentifier] ;

				ArrayList rowsToDel = new System.Collections.ArrayList(); 
				object nextRow = ReadNextRow(rowIdentifier);
				while (nextRow != null)
				{
					int nextRowLevel = (int) this.HierarchyAssociation[nextRow];
					if (nextRowLevel <= rowLevel)
						break;

					rowsToDel.Add(nextRow);
					if (ReadNextRow(nextRow) == null)
						break;
					else
						nextRow = ReadNextRow(nextRow);
				}

				if (rowsToDel.Count > 0)
				{
					object[] nodesToDelete = new Object[rowsToDel.Count];
					rowsToDel.CopyTo(nodesToDelete);
					this.DeleteRows(nodesToDelete);
					foreach(object value in nodesToDelete)
					{

						if(this.m_ExpandCollapseHash.ContainsKey(value) && (bool)this.m_ExpandCollapseHash[value] == true)
						{
							(value as RowIdentifier).ChildList = null;
						}
						this.m_ExpandCollapseHash.Remove(value);
						this.HierarchyAssociation.Remove(value);
						if(m_collection != null)
							this.m_collection.Remove(this.GetObjectForRow(value as RowIdentifier) as IBrowsable);
					}
				}
				deletedRows =   rowsToDel.Count;
			}
            (rowIdentifier as RowIdentifier).ChildList     = null;
			this.m_ExpandCollapseHash[rowIdentifier] = false;
			if(m_collection != null)
				m_collection.Remove(this.GetObjectForRow(rowIdentifier as RowIdentifier) as IBrowsable);

			RowIdentifier[] changedIdentList = new RowIdentifier[m_HiddenList.Count];
			m_SearchObject = rowIdentifier;
			m_HiddenList.CopyTo(changedIdentList);
			RowIdentifier[] filteredRows = Array.FindAll(changedIdentList, SearchRowsWithThisParent);
			foreach (RowIdentifier rowIdent in filteredRows)
			{
				RemoveFromHiddenList(rowIdent);
			}

			return deletedRows;
		}

		/// <summary>
		/// inserts a row into the grid with given information
		/// <param name="startingRowIdent">existing row</param>
		/// <param name="directionFlag">true for inserting after the existing row, false for inserting before it</param>
		/// <param name="newRowIdent">row to be inserted</param>
		/// <param name="unaffectedColumns">columns which are not to be modified for this insertion</param>
		/// </summary>
		public override Siemens.Automation.UI.Controls.Grid.IAreaData InsertRow(object startingRowIdent, System.Boolean directionFlag, System.Object newRowIdent, System.Collections.IList unaffectedColumns)
		{
			// Adapts the base-class signature to the private InsertRow. The parent comes from the
			// new row's ParentIdentifier, and the child position is the parent's current ChildList
			// count, or 0 when it has none. Logs an error and returns null while the static root
			// is not a ProxyNode; returns null as well when either row argument is null.
			RowIdentifier parentIdent = null;

			Siemens.Automation.UI.Controls.Grid.IAreaData addedData = null;
			IProxyNode objForRowIdent = m_RootProxyObject as ProxyNode;
			int childPosition = 0;

			if(objForRowIdent == null)
			{
				//No further logging required, because CurrentObject must contain a valid object, if the row was expandable at all
				this.m_FeedBack.SetFeedbackMessage(this.m_WorkingContext, "ID_ERROR", TraceLevel.Error, "Not a valid object for Browsing." , null);
				return null;
			}

			if(startingRowIdent==null || newRowIdent == null)
				return null;

			IProxyNode objectToInsert = (newRowIdent as RowIdentifier).Tag as IProxyNode;
			parentIdent = (newRowIdent as RowIdentifier).ParentIdentifier;

			if(parentIdent == null || parentIdent.ChildList == null || parentIdent.ChildList.Count == 0)
			childPosition = 0;
			else
				childPosition = (newRowIdent as RowIdentifier).ParentIdentifier.ChildList.Count;

			IBrowsable tobediscussed = objectToInsert.CurrentObject==null? objectToInsert.ImportedObject:objectToInsert.CurrentObject;

			this.InsertRow(newRowIdent as RowIdentifier, parentIdent, startingRowIdent, objectToInsert, childPosition, directionFlag, null);

			return addedData;

		}

		/// <summary>
		/// Count is re-read on every pass. Children inserted after row i are therefore reached
		/// later in the same loop and expanded too, which covers the whole tree.
		/// </summary>
		public override void ExpandAllRows()
		{
			for(int i=0; i<this.RowIdentOrder.Count; i++)
			{
				ExpandRow(this.RowIdentOrder[i] as RowIdentifier);
			}
		}

		/// <summary>
		/// Collapsing row i removes the rows after it, and the loop bound shrinks because Count is
		/// re-read.
		/// </summary>
		public override void CollapseAllRows()
		{
			for(int i=0; i<this.RowIdentOrder.Count; i++)
			{
				CollapseRow(this.RowIdentOrder[i] as RowIdentifier);
			}
		}
		/// <summary>
		/// This method returns the value of the property for the given browsable
		/// </summary>
		/// <param name="obj">the browsable</param>
		/// <param name="propName">the property for which this value is desired</param>
		/// <returns>the value of the property</returns>
		public static object GetPropertyValue(IBrowsable obj, string propName)
		{
			// Returns null for a null object, and the property's ToString when the property is
			// found. When the object offers no container or no such property, it returns an empty
			// string, so the string cast in InsertRowData holds for every non-null result.
			object propertyValue = "";
			if(obj == null)
				return null;
			if(obj is IServiceProvider)
			{
				IPropertyContainer propertyContainer = 
					((IServiceProvider) obj).GetService(typeof(IPropertyContainer)) 
					as IPropertyContainer;
				if (propertyContainer != null) 
				{
					IPropertyAdapter propertyAdapter = 
						propertyContainer[propName];
					if (propertyAdapter != null)
					{
						propertyValue = propertyAdapter.PropertyValue.ToString();
					}
				}
			}
			return propertyValue;

		}

		/// <summary>
		/// This method helps to clear the viewdata totally after an ensurance that the viewdata is not empty
		/// before calling other disposed functions within this viewdata
		/// </summary>
		public void DisposeView()
		{
			 // ClearData runs while the tables still exist, and base.Dispose runs in finally even
			 // if clearing throws. Afterwards the tables are null, so any method that uses them
			 // throws.
			 try
			 {
				ClearData();
				
				m_HiddenList				= null;
				m_HiddenRowParentHash		= null;
				m_HiddenRowPosHash			= null;
				m_ExpandCollapseHash		= null;
			 }
			 finally
			 {
				base.Dispose();
			 }
		}

		/// <summary>
		/// Returns false while nothing has been expanded, whatever the hidden list holds. Otherwise
		/// it returns true as soon as a visible row has an action icon and an action other than the
		/// zero flag and the three listed flag values.
		/// </summary>
		public bool EnableSyncButton()
		{
			if(m_HiddenList.Count==0 && m_ExpandCollapseHash.Count==0)
				return false;
			else if(m_HiddenList.Count>0 && m_ExpandCollapseHash.Count==0)
				return false;

			foreach (RowIdentifier row in this.RowIdentOrder)
			{
				IProxyNode pNode = this.GetObjectForRow(row);
				if(pNode.ActionIcon!=null && !(pNode.Action==(ActionFlag)0 || pNode.Action== (ActionFlag)64 || 
					pNode.Action== (ActionFlag)512 || pNode.Action==(ActionFlag)1024))
					return true;
			}

			return false;
		}


	#endregion
		#region protected helper methods
		/// <summary>
		/// Insertion path for ExpandRow, the public InsertRow, UnFilterRow and the collection
		/// handler. In online mode a plain browsable is first turned into a proxy node. With
		/// filtering on, a Same row that is not yet hidden is recorded as hidden instead of
		/// entering the grid, yet still counts as added, so it joins the parent's ChildList.
		/// Visible rows go through base.InsertRow after previousRowIdent and are filled by
		/// InsertRowData.
		/// </summary>
		private Siemens.Automation.UI.Controls.Grid.IAreaData InsertRow(RowIdentifier newRowIdentifier, RowIdentifier parentRowIdent, object previousRowIdent, 
			object nodeObject, int newIndex, System.Boolean directionFlag, System.Collections.IList unaffectedColumns)
		{
			object prevIdentifier = previousRowIdent;
			RowIdentifier newRowIdent = newRowIdentifier;
			IBrowsable objectToInsert;
			IProxyNode receivedArea = null;
			Siemens.Automation.UI.Controls.Grid.IAreaData insertedRow = null;
			bool IsRowAdded     = false;
			bool isnotHiddenRow = true;    // Only hidden rows are applicable

			try
			{

				// A null parent is accepted only for the root row, which is inserted at the top
				// level.
				if( null == newRowIdentifier )
				{
					throw new ArgumentNullException("newRowIdentifier");
				}
				else if( null == parentRowIdent )
				{
					//ermöglicht einfügen auf oberster Ebene
					if(newRowIdentifier != this.RootRowIdentifier)
						throw new ArgumentNullException("parentRowIdent");
				}

				if( null == previousRowIdent )
				{
					throw new ArgumentNullException("previousRowIdent");
				}

				if (OnlineCompare)
				{
					if(nodeObject is IProxyNode)
						receivedArea = nodeObject as IProxyNode;
					else
						receivedArea = BuildProxyNode(nodeObject as Siemens.Automation.Basics.Browsing.IBrowsable);
				}
				else
					receivedArea = (IProxyNode)nodeObject;

				if(receivedArea == null)
					return null;

				if(m_EnableFiltering && (receivedArea.Status == StatusEnum.Same) && 
				   	(!m_HiddenList.Contains(newRowIdentifier)))    //Hides the row, if needed only when the row is not already in the hidden list
				{

					AddToHiddenList(newRowIdentifier, newIndex, parentRowIdent);
					isnotHiddenRow = false;	       //This is necessary as we still want a complete import of all the attributes to take place
					IsRowAdded = true;
				}
				// The parent is marked expanded only when a visible child is inserted, so a parent
				// whose children are all hidden stays collapsed.
				if(newRowIdentifier != this.RootRowIdentifier)				   // The root does not have a parent object
				{
					if(isnotHiddenRow)
					{
						this.m_ExpandCollapseHash[parentRowIdent] = true;
					}
				}

				if(!this.RowIdentOrder.Contains(newRowIdent))
				{
					if(isnotHiddenRow)
					{
						objectToInsert = receivedArea.CurrentObject != null ? receivedArea.CurrentObject : receivedArea.ImportedObject;
						insertedRow = base.InsertRow(prevIdentifier, directionFlag, newRowIdent, unaffectedColumns);
						IsRowAdded = InsertRowData(objectToInsert, insertedRow);
					}
				}

				// newIndex -1, used by UnFilterRow, skips appending because the restored row is
				// already in its parent's ChildList.
				if(newRowIdent != this.RootRowIdentifier && IsRowAdded != false && parentRowIdent.ChildList != null)
				{
					if(newIndex != -1)
					{
						parentRowIdent.ChildList.Add(newRowIdent);
					}
				}
				else if(newRowIdent != this.RootRowIdentifier)
				{
					// The first child creates the parent's list and raises a row-data matrix
					// change for the parent row.
					if(IsRowAdded)
					{
						IList childList;
						childList = new List<RowIdentifier>();
						childList.Add(newRowIdent);
						parentRowIdent.ChildList = (List<RowIdentifier>) childList;
						object[] changedIdentList = { parentRowIdent };
						this.FireEventforMatrixChange(changedIdentList);
					}
				}
			}
			finally
			{
				// Whenever IsRowAdded stays false, through an early return, an exception, a failed
				// InsertRowData or a row already in RowIdentOrder, the new row is passed to
				// DeleteRows.
				if( !IsRowAdded && newRowIdent != null )
				{
					object[] changedIdentList = { newRowIdent };

					this.DeleteRows(changedIdentList);
				}
			}
			return insertedRow;
		}

		/// <summary>
		/// Fills the cell list of a row just created by base.InsertRow: the row header first, then
		/// a CompareEditorData with the name property, status index, action index and description.
		/// It also records the row as collapsed and sets its level. The root gets 1 and a child its
		/// parent's level plus 1, so "Row0.3.1" gets 3. The parent must already have a level.
		/// Returns false when the object or area is null.
		/// </summary>
		private bool InsertRowData(IBrowsable compareResultObject, Siemens.Automation.UI.Controls.Grid.IAreaData areaData)
		{
			
			string			strObjectName		= "";
			int				imgStatus			= 0;
			int				imgAction			= 0;
			string			strDescription		= "";
			bool			result				= false;

			RowIdentifier	rowIdentifier		= (areaData.ContainedArea.RowIdentifiers[0] as RowIdentifier);
			IProxyNode	proxyNode			= rowIdentifier.Tag as IProxyNode;
			RowIdentifier	parentIdentifier	= rowIdentifier.ParentIdentifier;

			if(compareResultObject != null && areaData != null)
			{				
				strObjectName		= (string) GetPropertyValue(compareResultObject, "Siemens.Automation.ObjectFrame.ICoreAttributes.Name");

				imgStatus			= (int) m_ImgStatusHash[proxyNode.StatusIcon.Icon()];

				imgAction			= proxyNode.Action==(ActionFlag)0? -1 : (int)m_ImgActionHash[proxyNode.ActionIcon.Icon()];
				strDescription		= proxyNode.ActionDescription.ToString();

				CompareEditorData data = new CompareEditorData(strObjectName, imgStatus, imgAction, strDescription);
				
				// Setting the rowheader
				RowHeaderObject rowHeaderData = new RowHeaderObject(rowIdentifier);
				
				ArrayList cellData = (ArrayList)this.RowCellAssoc[rowIdentifier];
				cellData.Add(rowHeaderData);
				cellData.Add(data);

				// Hashtable.Add throws on a repeated key, which is why every removal path also
				// removes the row's expand and level entries.
				m_ExpandCollapseHash.Add(rowIdentifier, false);

				if (rowIdentifier == this.RootRowIdentifier)
					this.HierarchyAssociation.Add(rowIdentifier, 1);
				else
					this.HierarchyAssociation.Add(rowIdentifier, (int)this.HierarchyAssociation[parentIdentifier] + 1);

				object[] changedIdentList = { rowIdentifier };
				FireEventforMatrixChange(changedIdentList);
				result			= true;
			}

			return result;
		}

		/// <summary>
		/// This method is used to read the next row starting from the current node. This will be
		/// used to determine the end of the hierarchy level.
		/// </summary>
		/// <param name="currentRowIdentifier">Current row node to check for next row</param>
		/// <returns>Returns the next row identifier</returns>
		private object ReadNextRow(object currentRowIdentifier)
		{
			// Returns the row right after this one in grid order, or null when it is the last.
			int currentRow = this.IndexFromRow(currentRowIdentifier);
			object nextRow = null;
			if (currentRow + 1 < this.RowIdentOrder.Count)
			{
				int nextRowIndex = currentRow + 1;
				nextRow = this.RowFromIndex(nextRowIndex);
			}
			return nextRow;
		}



		/// <summary>
		/// Helper method to get sorter for an object
		/// </summary>
		/// <param name="attribute">Attribute passed as string for which the sorter is to be built</param>
		/// <param name="sortDirection">Sortdirection Ascending or Descending</param>
		/// <returns>Returns the sorter object</returns>
		private BrowsingSorter GetSorter(string attribute, SortDirection sortDirection)
		{
			// Returns null for a null attribute; otherwise a sorter with a single sort order on
			// that attribute and direction.
			BrowsingSorter sorter = null;

			if (attribute != null )
			{
				SortOrder mvcSortOrder = new SortOrder(attribute, sortDirection);
				SortOrder[]	mvcSortOrderItems = new SortOrder[]{mvcSortOrder};
				sorter = new BrowsingSorter(mvcSortOrderItems);
			}

			return sorter;

		}

		/// <summary>
		/// This method builds the object filter needed for this service
		/// This is the content of all folders a user will see in the Window
		/// </summary>
		/// <returns>IBrowsingFilter - filter</returns>
		private IBrowsingFilter GetFilter()
		{
			// A child passes when its target type matches any listed type, or when it is of the
			// device data type but neither of the two types excluded by NotFilter.
			IBrowsingFilter[] filter =
				new IBrowsingFilter[] 
				{
					new TargetTypeFilter("Siemens.Automation.DomainModel.ProjectData"),													// Project					
					new TargetTypeFilter("Siemens.Automation.DomainModel.ControllerTargetData"),										// Station
					new TargetTypeFilter("Siemens.Welrator.HwConfiguration.DomainContext.ControllerTarget"),								// Station absolute alternative
					new TargetTypeFilter("Siemens.Automation.DomainModel.FolderData.ProductionLineFolder"),								// Production Lines, Process Lines
					new AndFilter(new IBrowsingFilter[] { // Station 
						new TargetTypeFilter("Siemens.Automation.DomainModel.DeviceData"),
						new NotFilter( // logical Machine
							new TargetTypeFilter("Siemens.Automation.DomainModel.DeviceData.HMI.Device")),
						new NotFilter(
							new TargetTypeFilter("Siemens.Simotion.BasisES.ObjectModel.SimotionDeviceObject"))}),							
					new TargetTypeFilter("Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder"),								// Programmbaustein Ordner
					new TargetTypeFilter("Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder.Subfolder"),					// Programmbaustein Unterordner
					new TargetTypeFilter("Siemens.Automation.DomainModel.SWObjectData"),												// Programmbausteine
					new TargetTypeFilter("Siemens.Automation.DomainModel.FolderData.TechnologicalParamFolder")							// Technologischer Datenbaustein Ordner
				};
			return new OrFilter(filter);
		}

		/// <summary>
		/// This method produces a list of all child identifiers of the given identifier. Thsi is done so that if any hidden state is present for any of these children rows, so tha they
		/// can be set as hidden. This list is to hide the rows and hence will not unhide any rows
		/// </summary>
		/// <param name="baseIdent">the base identifier whose child list is to be determined</param>
		/// <param name="identList">the list that will store all the unhidden child rows</param>
		private void CollectAllChildRows(RowIdentifier baseIdent, ref ArrayList identList)
		{
			// Appends each level's direct children before recursing into each child in turn. For
			// children A and B of the base, where A has child C, the result is A, B, C. Hidden
			// rows are included because ChildList keeps them, and a null ChildList ends the
			// recursion.
			IList children    = GetAllChildren(baseIdent);
			if(children != null)
			{
				foreach (RowIdentifier childID in children)
				{
					identList.Add(childID);
				}
				foreach (RowIdentifier childID in children)
				{
					CollectAllChildRows(childID, ref identList);
				}
			}
		}


		/// <summary>
		/// Matches by reference equality of the Tag against the given object as IProxyNode,
		/// searching visible rows first and then hidden rows; returns null when neither holds it.
		/// </summary>
		private RowIdentifier GetRowIdentifierForNodeObject(object nodeObject)
		{
			foreach (RowIdentifier rowIdent in this.RowIdentOrder)
			{
				if((rowIdent.Tag as IProxyNode) == (nodeObject as IProxyNode))
					return rowIdent;
			}
			foreach (RowIdentifier rowIdent in this.m_HiddenList)
			{
				if((rowIdent.Tag as IProxyNode) == (nodeObject as IProxyNode))
					return rowIdent;
			}
			return null;
		}

		/// <summary>
		/// The new name is the parent's name plus one more than the highest last name component
		/// among its children. Children "Row0.2.0" and "Row0.2.5" give "Row0.2.6"; no children give
		/// ".0". Sorting with CompareRowIdentifier puts the highest child last.
		/// </summary>
		private RowIdentifier GetNextPossibleChildIdentifier(RowIdentifier parentIdentifier)
		{
			RowIdentifier newChildIdent = null;
			string data = null;
			
			if(parentIdentifier.ChildList == null || parentIdentifier.ChildList.Count == 0)
			{
				data = parentIdentifier.RowIdentifierData + ".0";
			}
			else
			{
				RowIdentifier[] arrayData = new RowIdentifier[parentIdentifier.ChildList.Count];
				parentIdentifier.ChildList.CopyTo(arrayData, 0);
				Array.Sort(arrayData, CompareRowIdentifier);
				data = parentIdentifier.RowIdentifierData + "." + (Convert.ToInt32(arrayData[arrayData.Length - 1].ToString().Substring(arrayData[arrayData.Length - 1].ToString().LastIndexOf('.') + 1)) + 1).ToString(CultureInfo.InvariantCulture);
				arrayData = null;

			}
			newChildIdent = new RowIdentifier(data);
			return newChildIdent;
		}

		/// <summary>
		/// Compares by reference against the row stored in m_SearchObject.
		/// </summary>
		private bool SearchRowsWithThisParent(RowIdentifier ident)
		{
			return ident.ParentIdentifier == (m_SearchObject as RowIdentifier);
		}
		
		/// <summary>
		/// ChildList keeps hidden rows, so Filtered is what separates visible children.
		/// </summary>
		private bool SearchUnfilteredChildRows(RowIdentifier ident)
		{
			return (ident.Filtered == false);
		}
		
		/// <summary>
		/// Restores a hidden row at its recorded place, and does nothing while its recorded parent
		/// is not in the grid (except for the root). Position 0 goes right after the parent.
		/// Otherwise the anchor is the last unfiltered sibling before that position, moved down to
		/// its deepest visible last descendant, or the parent if there is none. For position 3 with
		/// sibling 1 hidden, the anchor is sibling 2's subtree end.
		/// </summary>
		private void UnFilterRow(RowIdentifier rowIdentifier)
		{
			RowIdentifier parentIdent = null;
			RowIdentifier idToInsertAfter = null;
			IProxyNode childNodeObject = null;
			int position = 0;

			parentIdent = this.m_HiddenRowParentHash[rowIdentifier] as RowIdentifier;
			position = (int)this.m_HiddenRowPosHash[rowIdentifier];

			if ((!this.RowIdentOrder.Contains(parentIdent)) && (rowIdentifier != this.RootRowIdentifier))
				return;

			if (position == 0)
			{
				idToInsertAfter = parentIdent;
			}
			else
			{
				RowIdentifier prevRow = null;
				for (int j = 0; j < position; j++)
				{
					prevRow = rowIdentifier.ParentIdentifier.ChildList[j] as RowIdentifier;
					if (prevRow.Filtered == false)
					{
						idToInsertAfter = prevRow;
					}
				}

				RowIdentifier lastChild = null;
				if(idToInsertAfter != null)
				{
					lastChild = GetLastChildIdentifier(idToInsertAfter, true);
					if(lastChild != null)
						idToInsertAfter = lastChild; 
				}
				else
				{
					idToInsertAfter = parentIdent;
				}
			}


			childNodeObject = rowIdentifier.Tag as IProxyNode;
			// The root is restored by rebuilding the root row data if needed and then inserting
			// the columns and top row again.
			if(rowIdentifier != this.RootRowIdentifier)
				InsertRow(rowIdentifier, parentIdent, idToInsertAfter, childNodeObject, -1, true, null);
			else
			{
				if(this.m_RootRowIdentifier == null)
				{
					this.GenerateInitialRowData();
				}
				this.AddInitialColRows();
			}
			// Because this runs after InsertRow, InsertRow's filter check still sees the row as
			// hidden and inserts it instead of hiding it again.
			this.RemoveFromHiddenList(rowIdentifier);
			// Children are restored in order, but only while they are filtered; a filtered child
			// that is still Same is skipped, and the walk stops at the first unfiltered child.
			if(rowIdentifier.ChildList != null && rowIdentifier.ChildList.Count > 0)
			{
				for(int i=0; i< rowIdentifier.ChildList.Count; i++)
				{
					if((rowIdentifier.ChildList[i] as RowIdentifier).Filtered == true)
					{
						IProxyNode rNode = (rowIdentifier.ChildList[i] as RowIdentifier).Tag as IProxyNode;
						if(rNode.Status != StatusEnum.Same)
						{
							UnFilterRow(rowIdentifier.ChildList[i] as RowIdentifier);
						}
					}
					else
						break;
				}
			}
		}

		/// <summary>
		/// Sorting by name puts shallower names and lower positions first, for example "Row0.1",
		/// "Row0.1.0", "Row0.2". A parent is then back in the grid before UnFilterRow checks it for
		/// its children.
		/// </summary>
		private void UnFilterRows(RowIdentifier[] rowIdentifiersArray)
		{
			if(rowIdentifiersArray.Length > 1)
				Array.Sort(rowIdentifiersArray, CompareRowIdentifier);
			
			for(int i=0; i<rowIdentifiersArray.Length; i++)
			{
				UnFilterRow(rowIdentifiersArray[i]);
			}
		}
		#endregion
		#region events initiated by change of the underlying onlineObject information
		/// <summary>
		/// Handles one attribute change of a browsed object. A name change sends the new name to
		/// the ObjectName column. A know-how-protection change sends the object's FinalIcon value,
		/// or Icon when that is null, to the same column. A status change refreshes the proxy
		/// node's status, possible actions and action, pushes new Status, Action and Description
		/// values, and with filtering on hides or restores the row.
		/// </summary>
		private void m_collection_ProxyNodeChangeEvent(object sender, BrowsableChangedEventArgs e)
		{
			// This event will be fired if the shadow uploader event comes in for any attribute that is to be converted to proxy and displayed
			if(e.AttributeName == "Siemens.Automation.ObjectFrame.ICoreAttributes.Name")
			{
				foreach (RowIdentifier rowIdent in this.RowIdentOrder)
				{
					if((rowIdent.Tag as ProxyNode).OnlineObject == ((BrowsableEventArgs)e).Object)
					{
						object name = ((((BrowsableEventArgs)e).Object as IServiceProvider).GetService(typeof(IPropertyContainer)) as IPropertyContainer)["Siemens.Automation.ObjectFrame.ICoreAttributes.Name"].PropertyValue;
						if(this.ObjectChangedEvent != null)
							this.ObjectChangedEvent("ObjectName",  rowIdent,  e.AttributeName, name.ToString());
						break;
					}
				}
			}
			else if(e.AttributeName == "Siemens.Automation.ObjectFrame.ICoreAttributes.IsKnowHowProtected")
			{
				foreach (RowIdentifier rowIdent in this.RowIdentOrder)
				{
					if((rowIdent.Tag as ProxyNode).OnlineObject == ((BrowsableEventArgs)e).Object)
					{
						if(this.ObjectChangedEvent != null)
						{
							object rIcon = (((((BrowsableEventArgs)e).Object as IServiceProvider).GetService(typeof(IPropertyContainer)) as IPropertyContainer)["FinalIcon"].PropertyValue);
							if(rIcon == null)
									rIcon = (((((BrowsableEventArgs)e).Object as IServiceProvider).GetService(typeof(IPropertyContainer)) as IPropertyContainer)["Icon"].PropertyValue);
							this.ObjectChangedEvent("ObjectName", rowIdent, e.AttributeName, rIcon);
						}
						break;
					}
				}
			
			}
			else if(e.AttributeName == "StatusEnumValue")
			{
				// Stays true unless a visible row was already passed to ReloadGridWithFilter; only
				// then is the hidden list not searched.
				bool hiddenStateChanged = true;
				foreach (RowIdentifier rowIdent in this.RowIdentOrder)
				{
					if((rowIdent.Tag as ProxyNode).OnlineObject == ((BrowsableEventArgs)e).Object)
					{
						ProxyNode proxyObj = rowIdent.Tag as ProxyNode;
						IPropertyAdapter pAd = ((((BrowsableEventArgs)e).Object as IServiceProvider).GetService(typeof(IPropertyContainer)) as IPropertyContainer)["StatusEnumValue"];
						StatusEnum statusEnum = (StatusEnum)pAd.PropertyValue;
						proxyObj.Status = statusEnum;
						int statusImgIndex = GetStatusIndex(statusEnum);
						if(this.ObjectChangedEvent != null)
							this.ObjectChangedEvent("Status", rowIdent, e.AttributeName, statusImgIndex);
						IPropertyAdapter pActionAd = ((((BrowsableEventArgs)e).Object as IServiceProvider).GetService(typeof(IPropertyContainer)) as IPropertyContainer)["CompareAction"];
						TypeConverter tc = pActionAd.TypeConverter;
						TypeConverter.StandardValuesCollection svc = tc.GetStandardValues(null);
						ActionFlag af = (ActionFlag)0;
						foreach(ActionFlag aflag in svc)
						{

							af = af | aflag;
						}

						proxyObj.PossibleActions = af;
						ActionFlag curAction = (ActionFlag)pActionAd.PropertyValue;
						proxyObj.Action = curAction;
						if(this.ObjectChangedEvent != null)
						{
							statusImgIndex = GetActionIndex(curAction);
							this.ObjectChangedEvent("Action",  rowIdent,  e.AttributeName, statusImgIndex);
							this.ObjectChangedEvent("Description",  rowIdent,  e.AttributeName, proxyObj.ActionDescription.ToString());
						}
						if(m_EnableFiltering)
						{
							// Reload only when the row's Same status no longer matches whether it
							// is hidden, in either direction.
							if( ((m_HiddenList.Contains(rowIdent)) && (statusEnum != StatusEnum.Same)) 
								|| ((!m_HiddenList.Contains(rowIdent)) && (statusEnum == StatusEnum.Same))
								)
							{
								this.ReloadGridWithFilter(rowIdent);

								hiddenStateChanged = false;
							}
						}
						break;
					}
				}
				if(m_EnableFiltering)
				{
					if(hiddenStateChanged)
					{
						// A hidden row gets the same status and action refresh and is then
						// reloaded, which restores it if it is no longer Same. The break right
						// after the reload matters, because restoring removes the row from
						// m_HiddenList and continuing this foreach would then throw.
						foreach (RowIdentifier rowIdent in m_HiddenList)
						{
							if((rowIdent.Tag as ProxyNode).OnlineObject == ((BrowsableEventArgs)e).Object)
							{
								IProxyNode proxyObj = (m_HiddenList[this.m_HiddenList.IndexOf(rowIdent)] as RowIdentifier).Tag as IProxyNode;
								IPropertyAdapter pAd = ((((BrowsableEventArgs)e).Object as IServiceProvider).GetService(typeof(IPropertyContainer)) as IPropertyContainer)["StatusEnumValue"];
								StatusEnum statusEnum = (StatusEnum)pAd.PropertyValue;
								proxyObj.Status = statusEnum;
								IPropertyAdapter pActionAd = ((((BrowsableEventArgs)e).Object as IServiceProvider).GetService(typeof(IPropertyContainer)) as IPropertyContainer)["CompareAction"];
								TypeConverter tc = pActionAd.TypeConverter;
								TypeConverter.StandardValuesCollection svc = tc.GetStandardValues(null);
								ActionFlag af = (ActionFlag)0;
								foreach(ActionFlag aflag in svc)
								{

									af = af | aflag;
								}

								proxyObj.PossibleActions = af;
								ActionFlag curAction = (ActionFlag)pActionAd.PropertyValue;
								proxyObj.Action = curAction;
								this.ReloadGridWithFilter(rowIdent);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// This is specifically used to build the rows when the user expands a particular row.
		/// This event is fired because the user has asked for the old onlinecompare model to be used. This is not
		/// used normally.
		/// </summary>
		private void m_collection_ProxyNodeCollectionChanged(object sender, ProxyCollectionEventArgs e)
		{
			// Applies each hint in order to the rows under e.Parent; events without hints are
			// ignored. Rows are matched by reference equality of their proxy node's online object
			// with the hint's object.
			if(e.HasHints)
			{
				Siemens.Automation.Basics.Browsing.IBrowsable objectToBuild = null;
				IProxyNode proxyNodeObject = null;
				RowIdentifier rowIdentToRefer = null;
				RowIdentifier proxyNodeToExpand = null;
				RowIdentifier baseIdent = null;
				for (int i = 0; i < e.Hints.Count; i++)
				{
					BrowsableCollectionEventReason tmpCollReason = e.Hints[i].Reason;
					switch (tmpCollReason)
					{
						case BrowsableCollectionEventReason.InsertItem:
							// An insert is dropped when the object already has a visible row or
							// the parent row is unknown. The return also ends handling of any
							// remaining hints.
							bool prNodeFound = false;
							foreach (RowIdentifier rowIdent in this.RowIdentOrder)
							{
								if(((rowIdent.Tag as ProxyNode).OnlineObject == (((BrowsableEventArgs)e.Hints[i]).Object as IBrowsable)))
								{
									prNodeFound = true;
									break;
								}
							}
							proxyNodeToExpand = GetRowIdentifierForNodeObject(e.Parent);
							if(prNodeFound || proxyNodeToExpand == null)
								return;
							objectToBuild = ((BrowsableEventArgs)e.Hints[i]).Object as IBrowsable;
							proxyNodeObject = CompareEditorViewData.BuildProxyNode(objectToBuild);
							rowIdentToRefer = GetNextPossibleChildIdentifier(proxyNodeToExpand);
							rowIdentToRefer.Tag = proxyNodeObject;
							rowIdentToRefer.ParentIdentifier = proxyNodeToExpand;
							// The anchor is chosen as in UnFilterRow: the parent for index 0,
							// otherwise the last unfiltered sibling before the index, moved to its
							// deepest visible last descendant.
							if (e.Hints[i].NewIndex == 0)
							{
								baseIdent = proxyNodeToExpand;
							}
							else
							{
								if(proxyNodeToExpand.ChildList == null || proxyNodeToExpand.ChildList.Count == 0)
								{
									baseIdent = proxyNodeToExpand;
								}
								else
								{
									RowIdentifier tmpBaseIdent = null;
									baseIdent = null;

									for(int j=0; j<e.Hints[i].NewIndex; j++)
									{
										tmpBaseIdent = proxyNodeToExpand.ChildList[j] as RowIdentifier;
										if(tmpBaseIdent.Filtered == false)
										{
											baseIdent = tmpBaseIdent;
										}
									}

									RowIdentifier lastChild = null;
									if(baseIdent != null)
									{
										lastChild = GetLastChildIdentifier(baseIdent, true);
										if(lastChild != null)
											baseIdent = lastChild; 
									}
									else
										baseIdent = proxyNodeToExpand;
								}
							}
							// Hidden siblings at or after the insert index move up by one. With
							// hidden siblings at 2 and 5 and an insert at 3, 5 becomes 6 and 2
							// stays.
							if(this.m_HiddenRowParentHash.ContainsValue(proxyNodeToExpand))
							{
								DictionaryEntry[] entries = new DictionaryEntry[this.m_HiddenRowParentHash.Count];
								this.m_HiddenRowParentHash.CopyTo(entries, 0);
								RowIdentifier key = null;
								RowIdentifier val = null;
								int insertPos = e.Hints[i].NewIndex;
								for(int l=0; l<entries.Length; l++)
								{
									key = entries[l].Key as RowIdentifier;
									val = entries[l].Value as RowIdentifier;
									if(val == proxyNodeToExpand)
										if(insertPos <= (int)this.m_HiddenRowPosHash[key])
											this.m_HiddenRowPosHash[key] = (int)this.m_HiddenRowPosHash[key] + 1;
								}
							}
							this.InsertRow(rowIdentToRefer, proxyNodeToExpand, baseIdent, objectToBuild, e.Hints[i].NewIndex, true, null);
							break;
						// The visible row is collapsed first so its descendants leave the grid and
						// the tables, then it is removed. Hidden siblings after the old index move
						// down by one: hidden rows at 2 and 5 with a removal at 3 become 2 and 4.
						case BrowsableCollectionEventReason.RemoveItem:
							foreach (RowIdentifier rowIdent in this.RowIdentOrder)
							{
								if(((rowIdent.Tag as ProxyNode).OnlineObject == (((BrowsableEventArgs)e.Hints[i]).Object as IBrowsable)))
								{
									proxyNodeToExpand = GetRowIdentifierForNodeObject(e.Parent);
									objectToBuild = ((BrowsableEventArgs)e.Hints[i]).Object as IBrowsable;
									rowIdentToRefer = rowIdent;
									CollapseRow(rowIdentToRefer);
									RemoveFromHiddenList(rowIdentToRefer);
									if(this.m_HiddenRowParentHash.ContainsValue(proxyNodeToExpand))
									{
										DictionaryEntry[] entries = new DictionaryEntry[this.m_HiddenRowParentHash.Count];
										this.m_HiddenRowParentHash.CopyTo(entries, 0);
										RowIdentifier key = null;
										RowIdentifier val = null;
										int deletePos = e.Hints[i].OldIndex;
										for(int l=0; l<entries.Length; l++)
										{
											key = entries[l].Key as RowIdentifier;
											val = entries[l].Value as RowIdentifier;
											if(val == proxyNodeToExpand)
												if(deletePos < (int)this.m_HiddenRowPosHash[key])
													this.m_HiddenRowPosHash[key] = (int)this.m_HiddenRowPosHash[key] - 1;

										}
									}

									object[] nodestoDelete = new object[1];
									nodestoDelete[0] = rowIdentToRefer;
									DeleteRows(nodestoDelete);
									this.m_ExpandCollapseHash.Remove(rowIdentToRefer);
									this.HierarchyAssociation.Remove(rowIdentToRefer);
									proxyNodeToExpand.ChildList.Remove(rowIdentToRefer);
									// When the parent has no children left, it is marked
									// collapsed, loses its list and gets a row-data change event.
									if(proxyNodeToExpand.ChildList.Count == 0)
									{
										if(this.m_ExpandCollapseHash[proxyNodeToExpand] != null)
										{
											this.m_ExpandCollapseHash[proxyNodeToExpand] = false;
											proxyNodeToExpand.ChildList = null;
											object[] changedIdentList = {proxyNodeToExpand};
											FireEventforMatrixChange(changedIdentList);
										}
									}
									break;
								}
							}
							// Hidden rows for the object are first copied into a separate array,
							// because RemoveFromHiddenList changes m_HiddenList, which must not
							// change while it is being enumerated.
							int count = 0;
							RowIdentifier[] hiddenList = new RowIdentifier[m_HiddenList.Count];
							foreach (RowIdentifier rowIdent in m_HiddenList)
							{
								if((rowIdent.Tag as ProxyNode).OnlineObject == (((BrowsableEventArgs)e.Hints[i]).Object as IBrowsable))
									hiddenList[count] = rowIdent;
								else
									hiddenList[count] = null;
								count++;
							}

							for(int j=0; j< hiddenList.Length; j++)
							{
								if(hiddenList[j] != null)
								{
									rowIdentToRefer = hiddenList[j];
									RemoveFromHiddenList(rowIdentToRefer);
									proxyNodeToExpand = GetRowIdentifierForNodeObject(e.Parent);
									if(this.m_HiddenRowParentHash.ContainsValue(proxyNodeToExpand))
									{
										DictionaryEntry[] entries = new DictionaryEntry[this.m_HiddenRowParentHash.Count];
										this.m_HiddenRowParentHash.CopyTo(entries, 0);
										RowIdentifier key = null;
										RowIdentifier val = null;
										int deletePos = e.Hints[i].OldIndex;
										for(int l=0; l<entries.Length; l++)
										{
											key = entries[l].Key as RowIdentifier;
											val = entries[l].Value as RowIdentifier;
											if(val == proxyNodeToExpand)
												if(deletePos < (int)this.m_HiddenRowPosHash[key])
													this.m_HiddenRowPosHash[key] = (int)this.m_HiddenRowPosHash[key] - 1;
										}
									}
									object[] nodestoDelete = new object[1];
									nodestoDelete[0] = rowIdentToRefer;
									DeleteRows(nodestoDelete);
									this.m_ExpandCollapseHash.Remove(rowIdentToRefer);
									this.HierarchyAssociation.Remove(rowIdentToRefer);
									proxyNodeToExpand.ChildList.Remove(rowIdentToRefer);
									if(proxyNodeToExpand.ChildList.Count == 0)
									{
										if(this.m_ExpandCollapseHash[proxyNodeToExpand] != null)
										{
											this.m_ExpandCollapseHash[proxyNodeToExpand] = false;
											proxyNodeToExpand.ChildList = null;
											object[] changedIdentList = {proxyNodeToExpand};
											FireEventforMatrixChange(changedIdentList);											
										}
									}
								}
							}
							break;
						// The row is collapsed, deleted and removed from the parent's list, then
						// reinserted at the new index. NewIndex - 1 indexes the list after that
						// removal, and the anchor is that sibling's deepest visible last
						// descendant, or the sibling itself.
						case BrowsableCollectionEventReason.MoveItem:
							foreach (RowIdentifier rowIdent in this.RowIdentOrder)
							{
								if(( (rowIdent.Tag as ProxyNode).OnlineObject == (((BrowsableEventArgs)e.Hints[i]).Object as IBrowsable)))
								{
									proxyNodeToExpand = GetRowIdentifierForNodeObject(e.Parent);
									objectToBuild = ((BrowsableEventArgs)e.Hints[i]).Object as IBrowsable;
									rowIdentToRefer = rowIdent;
									CollapseRow(rowIdentToRefer);

									object[] nodestoDelete = new object[1];
									nodestoDelete[0] = rowIdentToRefer;
									DeleteRows(nodestoDelete);
									this.m_ExpandCollapseHash.Remove(rowIdentToRefer);
									this.HierarchyAssociation.Remove(rowIdentToRefer);
									proxyNodeToExpand.ChildList.Remove(rowIdentToRefer);

									RowIdentifier prIdent = null;

									if(e.Hints[i].NewIndex == 0)
									{
										prIdent = proxyNodeToExpand;
									}
									else
									{
										RowIdentifier tmpIdent = (RowIdentifier)proxyNodeToExpand.ChildList[e.Hints[i].NewIndex - 1];
										prIdent = GetLastChildIdentifier(tmpIdent, true);
										if(prIdent == null)
											prIdent = tmpIdent;
										
									}

									InsertRow(rowIdentToRefer, proxyNodeToExpand, prIdent, objectToBuild, e.Hints[i].NewIndex, true, null);
									// If reinsertion hid the row, its recorded position becomes
									// the new index.
									if(m_HiddenList.Contains(rowIdentToRefer))
									{
										m_HiddenRowPosHash[rowIdentToRefer] = e.Hints[i].NewIndex;
									}
									if(this.m_HiddenRowParentHash.ContainsValue(proxyNodeToExpand))
									{
										DictionaryEntry[] entries = new DictionaryEntry[this.m_HiddenRowParentHash.Count];
										this.m_HiddenRowParentHash.CopyTo(entries, 0);
										RowIdentifier key = null;
										RowIdentifier val = null;
										int oldPos = e.Hints[i].OldIndex;
										int newPos = e.Hints[i].NewIndex;

										for(int l=0; l<entries.Length; l++)
										{
											key = entries[l].Key as RowIdentifier;
											val = entries[l].Value as RowIdentifier;
											if(val == proxyNodeToExpand)
											{
												// Moving down shifts hidden siblings strictly
												// between the old and new index down by one, so
												// moving 1 to 4 turns 3 into 2. Moving up shifts
												// those from the new index up to, but not including,
												// the old index up by one, so moving 4 to 1 turns 2
												// into 3.
												if(e.Hints[i].OldIndex <= e.Hints[i].NewIndex)
												{
													if((oldPos < (int)this.m_HiddenRowPosHash[key]) && ((int)this.m_HiddenRowPosHash[key] < newPos))
														this.m_HiddenRowPosHash[key] = (int)this.m_HiddenRowPosHash[key] - 1;
												}
												else
												{
													if((newPos <= (int)this.m_HiddenRowPosHash[key]) && ((int)this.m_HiddenRowPosHash[key] < oldPos))
														this.m_HiddenRowPosHash[key] = (int)this.m_HiddenRowPosHash[key] + 1;
												}
											}
										}
									}
									break;
							
								}

							}
							break;
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// Drops the first three characters of each string form and compares the dot-separated
		/// parts as integers, so for names like "Row0.2.10" and "Row0.2.9" the parts 10 and 9 order
		/// numerically, not as text. When one name is a prefix of the other, the shorter comes
		/// first, so "Row0.2" precedes "Row0.2.0".
		/// </summary>
		private int CompareRowIdentifier(RowIdentifier ident1, RowIdentifier ident2)
		{
			int result = 0;
			string[] i1 = ident1.ToString().Substring(3).Split('.');
			string[] i2 = ident2.ToString().Substring(3).Split('.');
			for (int k = 0; result == 0 && k < i1.Length && k < i2.Length; k++)
				result = Convert.ToInt32(i1[k]).CompareTo(Convert.ToInt32(i2[k]));
			if (result == 0)
				result = i1.Length.CompareTo(i2.Length);
			return result;
		}

		/// <summary>
		/// With includeSubchildren, it descends repeatedly into the last unfiltered child and
		/// returns the deepest row reached, or null when the parent has no unfiltered child.
		/// Without it, it returns the last ChildList entry, filtered or not. Every call in this
		/// class passes true.
		/// </summary>
		private RowIdentifier GetLastChildIdentifier(RowIdentifier parentIdentifier, bool includeSubchildren)
		{
			RowIdentifier lastChildIdent = null;
			IList childList = parentIdentifier.ChildList;
			int childCount = childList == null ? 0 : parentIdentifier.ChildList.Count;
			if(includeSubchildren)
			{
				if(childCount != 0)
				{
					RowIdentifier[] arrayData = new RowIdentifier[childCount];
					parentIdentifier.ChildList.CopyTo(arrayData, 0);
					RowIdentifier[] falsefiltered = Array.FindAll(arrayData, SearchUnfilteredChildRows);
					if(falsefiltered.Length != 0)
					{
						parentIdentifier = falsefiltered[falsefiltered.Length - 1];
						lastChildIdent = GetLastChildIdentifier(parentIdentifier, includeSubchildren);
						if(lastChildIdent == null)
							lastChildIdent = parentIdentifier;
					}
				}
			}
			else if(childCount != 0)
			{
				lastChildIdent  = (RowIdentifier)childList[childList.Count - 1];
			}
			return lastChildIdent;
		}
		
		private void FireEventforMatrixChange(object[] changedObjectList)
		{
			//Don't fire events outside this library when there is no need
			if(changedObjectList.Length == 0)
				return;
			// The identifiers are sent as a RowData matrix change through the base class's event.
			MatrixChangeEventArgs mEventArgs = new MatrixChangeEventArgs();
			mEventArgs.EventType = MatrixChangeEventArgs.MatrixChangeType.RowData;
			mEventArgs.Identifiers = changedObjectList;
			mEventArgs.NumOfElements = changedObjectList.Length;
			this.FireOnMatrixChangeEvent(mEventArgs);
		}


		/// <summary>
		/// Removing a row that is not hidden does no harm, because ArrayList and Hashtable Remove
		/// ignore missing entries. Clearing Filtered makes the row count as visible for
		/// SearchUnfilteredChildRows and GetLastChildIdentifier.
		/// </summary>
		private void RemoveFromHiddenList(RowIdentifier hiddenIdent)
		{
			hiddenIdent.Filtered = false;
			this.m_HiddenList.Remove(hiddenIdent);
			this.m_HiddenRowParentHash.Remove(hiddenIdent);
			this.m_HiddenRowPosHash.Remove(hiddenIdent);
		}

		private void AddToHiddenList(RowIdentifier rowToHide, int position, RowIdentifier parentRow)
		{
			// The early return keeps the three tables in step; a second Hashtable.Add for the same
			// row would throw.
			if(m_HiddenList.Contains(rowToHide))
				return;
			rowToHide.Filtered = true;
			this.m_HiddenList.Add(rowToHide);
			this.m_HiddenRowPosHash.Add(rowToHide, position);
			this.m_HiddenRowParentHash.Add(rowToHide, parentRow);
		}

	}
	#endregion
}
