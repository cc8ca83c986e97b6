/*
 * Wraps a FormattedTextBox so HMI texts can be edited with input constraints, length feedback,
 * field infos and font-style formatting. Initialize subscribes the control's focus, key,
 * text-changed, context-menu and field-info-delete events, and Dispose removes those same
 * subscriptions. Key presses and text changes are checked against UiInputConstraints, which are
 * loaded from the adapter's property owner on first use. Rejected input shows a rollout tip and an
 * error back colour, and the info tip shows the current length against the text category's
 * maximum. The context menu is rebuilt each time it opens: clipboard items run through the
 * snap-in's command processor, field-info inserts and deletes run in undoable transactions, and
 * formatting items toggle styles on the current selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.ServicesUI;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.UI.Resources;
using Siemens.Welrator.Hmi.Utah.Common.Utils.Helpers;
using Siemens.Welrator.Hmi.Utah.Framework;
using Siemens.Welrator.Hmi.Utah.Common.UI.Theme;
using Siemens.Automation.UI.Theming;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
	public class HmiFormattedTextBoxFacade : FormattedTextBoxFacade
	{
		#region constants

		/// <summary>
		/// Type name passed to DlcManager.Load to get the snap-in whose context supplies the
		/// command processor, the transactions and the global focus service.
		/// </summary>
		private const string s_HmiSnapIn = "Siemens.Welrator.Hmi.Utah.Common.UI.HmiSnapIn.HmiSnapIn";

		//menu commands
		private const string s_ClearFormatting = "ClearFormatting";
		/// <summary>
		/// Command names are also used as resource key suffixes: "Menu_" + name gives the menu text
		/// and "Menu_Icon_" + name gives the icon.
		/// </summary>
		private const string s_Bold = "Bold";
		private const string s_Italic = "Italic";
		private const string s_Underline = "Underline";
		private const string s_Flashing = "Flashing";
		private const string s_UpperCase = "UpperCase";
		private const string s_LowerCase = "LowerCase";
		private const string s_CapitalLetters = "CapitalLetters";
		private const string s_Delete = "Delete";
		private const string s_Cut = "Cut";
		private const string s_Copy = "Copy";
		private const string s_Paste = "Paste";
		private const string s_SelectAll = "SelectAll";
		/// <summary>
		/// Resource keys for the undo unit names, resolved against this type when a transaction is
		/// opened.
		/// </summary>
		private const string s_UndoUnitNameInsertFieldInfo = "UUT_InsertFieldInfo";
		private const string s_UndoUnitNameDeleteFieldInfo = "UUT_DeleteFieldInfo";

		private const string s_MenuCommandPrefix = "Menu_";
		private const string s_MenuCommandIconPrefix = "Icon_";
		#endregion

		#region internal members

		/// <summary>
		/// Stays null until the first key press or text change loads it, and every check that
		/// depends on it is skipped while it is null.
		/// </summary>
		private UiInputConstraints m_InputConstraints;
		/// <summary>
		/// Plain text with field infos as of the last handled TextChanged. It starts empty in
		/// Initialize and is the before-text passed to IsStringValid.
		/// </summary>
		private string m_OldText;
		private RolloutTip m_RolloutTip;
		/// <summary>
		/// Incremented for each rollout tip shown and wraps from UInt16.MaxValue back to 0.
		/// OnKeyPress compares it with a snapshot to detect whether a tip was shown during the
		/// keystroke.
		/// </summary>
		ushort m_RolloutTipCounter;

	    private IContext m_SnapinContext;
        private IWorkingContext m_WorkingContext;

	    /// <summary>
	    /// Assigned only when the base facade has a Control; otherwise the constructor returns
	    /// early and no events are subscribed.
	    /// </summary>
	    readonly FormattedTextBox m_FTB;

	    private ITextCategoryInfo m_TextCategoryInfo;
		private System.Resources.ResourceManager m_ResourceManager;

		/// <summary>
		/// Content maximal length info and scrolling info.
		/// </summary>
		private InfoTip m_InfoTip;
		#endregion

		#region private properties

		/// <summary>
		/// Created on first access and cached; Dispose releases its resources.
		/// </summary>
		private System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (m_ResourceManager == null)
				{
					m_ResourceManager = new System.Resources.ResourceManager(typeof(HmiFormattedTextBoxFacade));
				}

				return m_ResourceManager;
			}
		}


	    /// <summary>
	    /// Resolved through GetService on each access until a non-null service is found, then
	    /// cached.
	    /// </summary>
	    private IWorkingContext WorkingContext
	    {
	        get
	        {
	            if (m_WorkingContext == null)
	            {
	                m_WorkingContext = GetService(typeof (IWorkingContext)) as IWorkingContext;
	            }
	            return m_WorkingContext;
	        }
	    }

	    /// <summary>
	    /// Loads the HMI snap-in once a working context exists and caches its context. While either
	    /// is missing it returns null and tries again on the next access.
	    /// </summary>
	    private IContext SnapInContext
        {
            get
            {
                if (m_SnapinContext == null && WorkingContext != null)
                {
                    var hmiSnapIn = WorkingContext.DlcManager.Load(s_HmiSnapIn) as IHmiSnapIn;
                    if (hmiSnapIn != null)
                    {
                        m_SnapinContext = hmiSnapIn.SnapinContext;
                    }
                }
                return m_SnapinContext;
            }
        }

        /// <summary>
        /// Field-info type names shown in the context menu; each name is later parsed as a
        /// DomainType value by OnContextMenuInsertFieldInfo.
        /// </summary>
        private IList<string> TextCategoryFieldInfos
        {
            get
            {
                return TextCategoryInfo.GetFieldInfos;
            }
        }

        /// <summary>
        /// Font style names; a menu item is created only for names that have a "Menu_" resource
        /// string.
        /// </summary>
        private IList<string> EnabledFormatStyles
        {
            get
            {
                return TextCategoryInfo.GetFontStyles;
            }
        }

        /// <summary>
        /// Indicates if text selection can be changed to captial letters.
        /// </summary>
        private bool IsCapitalLetters
        {
            get
            {
                return TextCategoryInfo.IsCapitalLetters;
            }
        }

        /// <summary>
        /// Read from the adapter's services on first use. OnAdapterChanged replaces it whenever the
        /// new adapter supplies one.
        /// </summary>
        private ITextCategoryInfo TextCategoryInfo
        {
            get
            {
                if ((m_TextCategoryInfo == null) && (Adapter != null))
                {
                    m_TextCategoryInfo = ((IServiceProvider)Adapter).GetService(typeof(ITextCategoryInfo)) as
                                                ITextCategoryInfo;
                }

                return m_TextCategoryInfo;
            }
        }

		#endregion

		#region constructor

		/// <summary>
		/// Sets Multiline to the requested value before Initialize subscribes events.
		/// OnAdapterChanged can later change it from the text category.
		/// </summary>
		public HmiFormattedTextBoxFacade(FormattedTextBox formattedTextBox, global::Siemens.Automation.UI.Controls.ErrorProvider visualiseErrorStateComponent,
			bool isMultiLine)
			:
				base(formattedTextBox)
		{
			if (Control == null)
			{
				return;
			}
			m_FTB = formattedTextBox;

			if (m_FTB.Multiline != isMultiLine)
			{
				m_FTB.Multiline = isMultiLine;
			}

            Initialize();
		}
		#endregion

		#region properties

		/// <summary>
		/// Always requests validation from the base facade.
		/// </summary>
		protected override bool RequiresValidation
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region event handler
		/// <summary>
		/// On focus, passes the owner and property name of the edited text to the global focus
		/// service, but only if that service is the concrete GlobalFocusService, and then refreshes
		/// the info tip.
		/// </summary>
		private void m_FTB_GotFocus(object sender, EventArgs e)
		{
		    if (Adapter != null)
			{
			    RolloutInfo info;
			    if (ErrorProvider.MapCtrlToErrorInfo.TryGetValue(m_FTB, out info) && info.LostFocusCount > 0)
			    {
                    //user can switch focus between attribute text box and "Attribute" button via keyboard / mouse => ignore this behavior
			        return;
			    }

                // SnapInContext is cast to IServiceProvider to look up the global focus service.
                var service = ((IServiceProvider)SnapInContext).GetService(typeof(IGlobalFocusService)) as IGlobalFocusService;
                var focusService = service as GlobalFocusService;
					if (focusService != null)
					{
						focusService.SetReferenceText(SnapInContext, Adapter.PropertyOwner,
							Adapter.PropertyName);
					}
					ShowInfoTip();
			}
		}

        /// <summary>
        /// Event 'KeyPress' occurs before 'TextChanged'
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnKeyPress(object o, KeyPressEventArgs e)
        {
            // Snapshot of the counter, so the tip is hidden below only if no rollout tip was shown
            // while this key was handled.
            ushort rolloutTipCount = m_RolloutTipCounter;
            MultiLanguageString message = null;
            bool isKeyValid = true;
            if (UiInputConstraints == null)
            {
                UiInputConstraints = GetUserInputConstraints();
            }

            if (m_InputConstraints != null)
            {
                // Only Enter and non-control characters are checked, so keys such as Backspace
                // reach the control without a constraint check.
                if (e.KeyChar == '\r' || !char.IsControl(e.KeyChar))
                {
                    // Also stored in m_IsValid, so that OnTextChanged compares against the
                    // validity of this key.
                    isKeyValid = m_IsValid = CheckCharAgainstInputConstraints(e.KeyChar, out message);
                }
            }

            if(isKeyValid)
            {
                if (rolloutTipCount == m_RolloutTipCounter)
                {
                    HideRolloutTip(false);
                }
            }
            else
            {
                if (message != null)
                {
                    ShowRolloutTip(message.ToString(), ErrorState.CommandSpecific);
                }
                // Marking the key handled stops the character from reaching the text, so no
                // TextChanged follows it.
                e.Handled = true;
            }
        }

        bool m_IsValid = true; // valid until a constraint refuses the input (without constraints no key was let through)
		/// <summary>
		/// Runs only when the plain text with field infos differs from m_OldText, so
		/// formatting-only changes skip validation.
		/// </summary>
		private void OnTextChanged(object sender, EventArgs e)
		{
		    bool prevIsValid = m_IsValid;
		    MultiLanguageString message;

			// Each access parses ProjectData again.
			string newValue = PlainTextwithFI;
			if (m_OldText != newValue)
			{
				if (UiInputConstraints == null)
				{
					UiInputConstraints = GetUserInputConstraints();
				}

				//Update Info Tip
				ShowInfoTip();

                // Validates the transition from the previous text to the new one, so a constraint
                // can judge the change and not only the result.
                m_IsValid = CheckStringAgainstInputConstraints(m_OldText, newValue, out message);
                if (!m_IsValid)
				{
					if (message != null)
					{
                        ShowRolloutTip(message.ToString(), ErrorState.CommandSpecific);
					}
				}
                else if (m_IsValid != prevIsValid)
                {
                    HideRolloutTip(true);
                    m_FTB.BackColor = PropertyValidBackColor;
                }

				// Updated even when the text is invalid, so the next check starts from the text
				// that was rejected.
				m_OldText = newValue;
			}
		}

		/// <summary>
		/// Conceals the info tip when the text box loses the focus.
		/// </summary>
		private void m_FTB_LostFocus(object sender, EventArgs e)
		{
			if (m_InfoTip != null)
			{
				m_InfoTip.Conceal();
			}
		}

		/// <summary>
		/// Disposes both tips and removes every event subscription made in Initialize. The newly
		/// built delegates match the subscribed ones by target and method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_InfoTip != null)
				{
					m_InfoTip.Dispose();
					m_InfoTip = null;
				}

				if (m_RolloutTip != null)
				{
					m_RolloutTip.Dispose();
					m_RolloutTip = null;
				}
				if (m_FTB != null)
				{
					m_FTB.ContextMenuItemsEdit -= OnContextMenuItemsEdit;
					m_FTB.LostFocus -= new EventHandler(m_FTB_LostFocus);
					m_FTB.GotFocus -= new EventHandler(m_FTB_GotFocus);
                    m_FTB.KeyPress -= new KeyPressEventHandler(OnKeyPress);
					m_FTB.TextChanged -= new EventHandler(OnTextChanged);
					m_FTB.FieldInfoDeleteEvent -= OnFieldInfoDeleted;
				}

				if (m_ResourceManager != null)
				{
					m_ResourceManager.ReleaseAllResources();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// If the new adapter offers no text category info, the previously cached info is kept.
		/// </summary>
		protected override void OnAdapterChanged(IPropertyAdapter oldAdapter, IPropertyAdapter newAdapter)
		{
		    base.OnAdapterChanged(oldAdapter, newAdapter);
            
            if (Adapter != null)
			{
				var textCatInfo = ((IServiceProvider)Adapter).GetService(typeof(ITextCategoryInfo)) as ITextCategoryInfo;
				if (textCatInfo != null && m_FTB != null)
				{
                    m_TextCategoryInfo = textCatInfo;

					if (m_FTB.Multiline != textCatInfo.IsMultiLine)
					{
						m_FTB.Multiline = textCatInfo.IsMultiLine;
					}
				}
			}
		}
		#endregion

		#region setup context menu

		/// <summary>
		/// Rebuilds the whole menu each time the control asks, so checked states reflect the
		/// current selection.
		/// </summary>
		void OnContextMenuItemsEdit(object sender, ContextMenuEventArgs e)
		{
			if (sender != null && e != null && e.ContextMenu != null)
			{
				IContextMenu contextMenu = e.ContextMenu;
				InitContextMenu(contextMenu);
			}
		}

		/// <summary>
		/// Forwards the item's CommandID, such as "Common.Cut", to the snap-in's command processor.
		/// </summary>
		void OnContextMenuCutCopyPaste(object sender, EventArgs e)
		{
			IActionItem actItem = sender as DefaultActionItem;
			if (actItem != null)
			{
				var command = SnapInContext.CommandProcessor.CreateCommand((string)actItem.CommandID);
				if (command != null)
				{
					SnapInContext.CommandProcessor.Execute(command);
				}
			}
		}

        /// <summary>
        /// Builds a command that targets the item, so the command processor can update the item's
        /// enabled state through ICommandUIUpdate.
        /// </summary>
        void OnContextMenuUpdateItemState(object sender, EventArgs e)
        {
           var item = sender as FormattedTextBoxContextMenuItem;
            if (item != null)
            {
                var targets = new ArrayList();
                targets.Add(item);

                var command = SnapInContext.CommandProcessor.CreateCommand((string)item.CommandID, targets, (NameObjectCollection)null, (ICommandTarget)null);
                if (command != null)
                {
                    SnapInContext.CommandProcessor.UpdateUI((ICommandUIUpdate)sender, command);
                }
            }
        }

        /// <summary>
        /// Menu item that also implements ICommandUIUpdate, so the command processor's UpdateUI can
        /// receive it. Its Icon and Text getters return null, and their setters only reject null.
        /// </summary>
        private class FormattedTextBoxContextMenuItem : DefaultActionItem, ICommandUIUpdate
        {
            /// <summary>
            /// Creates a FormattedTextBoxContextMenuItem.
            /// </summary>
            /// <param name="menuText"></param>
            public FormattedTextBoxContextMenuItem(string menuText)
                : base(menuText)
            {
            }

            public Icon Icon
            {
                get
                {
                    return null;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value");
                    }
                }
            }
            public Siemens.Automation.Basics.MultiLanguageString Text
            {
                get
                {
                    return null;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value");
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the selection's case: upper case becomes lower case, and anything else becomes
        /// upper case.
        /// </summary>
        void OnContextMenuChangeToCapitalLetters(object sender, EventArgs args)
		{
			IActionItem actItem = sender as DefaultActionItem;
			if (actItem != null)
			{
				if (m_FTB.SelectionToUpper)
				{
					m_FTB.SelectionToLower = true;
				}
				else
				{
					m_FTB.SelectionToUpper = true;
				}
			}
		}
		/// <summary>
		/// Bold, Italic and Underline toggle their own style. Flashing toggles strike-through on
		/// the control, and ClearFormatting turns all four off.
		/// </summary>
		void OnContextMenuFormatting(object sender, EventArgs args)
		{
			IActionItem actItem = sender as DefaultActionItem;
			if (actItem != null)
			{
				string commandId = actItem.CommandID.ToString();
				switch (commandId)
				{
					case s_Bold:
						m_FTB.SelectionBold = m_FTB.SelectionBold ? false : true;
						break;

					case s_Italic:
						m_FTB.SelectionItalic = m_FTB.SelectionItalic ? false : true;
						break;

					case s_Underline:
						m_FTB.SelectionUnderline = m_FTB.SelectionUnderline ? false : true;
						break;

					case s_Flashing:
						m_FTB.SelectionStrikeThrough = m_FTB.SelectionStrikeThrough ? false : true;
						break;
					case s_ClearFormatting:
						m_FTB.SelectionBold = false;
						m_FTB.SelectionItalic = false;
						m_FTB.SelectionUnderline = false;
						m_FTB.SelectionStrikeThrough = false;
						break;
				}
			}
		}

		/// <summary>
		/// Runs inside a named transaction so the insert can be undone. The lambda's CommandResult
		/// reports whether the insert succeeded.
		/// </summary>
		void OnContextMenuInsertFieldInfo(object sender, EventArgs args)
		{
            var message = new MultiLanguageString(s_UndoUnitNameInsertFieldInfo, this.GetType());
            SnapInContext.ExecuteInTransaction(message, 
                () =>
                {
                    var actItem = sender as DefaultActionItem;
                    if (actItem != null)
                    {
                        string fieldInfo = actItem.CommandID.ToString();
                        // Enum.Parse throws if the item's CommandID is not a DomainType name.
                        var type = (DomainType) Enum.Parse(typeof (DomainType), fieldInfo);
                        IFieldInfo fi = FieldInfoFactory.CreateFieldInfo(type, WorkingContext);

                        // CreateNewId receives the property names of the adapter's property
                        // container, or null when there is no adapter or container.
                        var ipc = Adapter != null ? (IPropertyContainer) ((IServiceProvider) Adapter).GetService((typeof (IPropertyContainer))) : null;
                        IList<string> props = ipc != null ? ipc.Properties : null;


                        fi.Id = FormattedTextHelper.CreateNewId(props);

                        if (Adapter != null)
                        {
                            var textRef = ((IServiceProvider) Adapter).GetService(typeof (IHmiTextReferenceAdapter)) as
                                IHmiTextReferenceAdapter;
                            if (textRef != null && !textRef.IsHmiText)
                            {
                                // ProjectData is read before CreateHmiText so the current content
                                // can be written into the newly created text.
                                string oldProjetData = m_FTB.ProjectData;
                                textRef.CreateHmiText();
                                // set old text and font to new HMI text if HMI text object not existed before
                                // to avoid double handling of CreateNewId(and NEW Remove... UNDO)
                                ((IPropertyAdapter)textRef).SetValueWithoutCommand(oldProjetData);
                            }
                        }

                        // If the control refuses the serialized field info, nothing is saved and
                        // the result is NOk.
                        if (m_FTB.InsertFieldInfo(fi.Serialize()))
                        {
                            // Saves the new ProjectData before the field info's type editor is
                            // opened.
                            ValidateSaveValue(m_FTB.ProjectData);

                            //try to open editor with value fieldInfo.Id.ToString()
                            m_FTB.OpenFieldInfoTypeEditor(fi.Id.ToString());
                            return new CommandResult(CommandReturnCodes.Ok);
                        }
                    }
                    return new CommandResult(CommandReturnCodes.NOk);
                });
		    // Refreshed after the transaction, whether or not the insert succeeded.
		    ShowInfoTip();
		}

		void OnContextMenuDelete(object sender, EventArgs args)
		{
			m_FTB.Delete();
		}

		/// <summary>
		/// After the control removes a field info, the remaining ProjectData is saved inside an
		/// undoable transaction.
		/// </summary>
		void OnFieldInfoDeleted(object sender, FieldInfoEventArgs eventArgs)
		{
            var message = new MultiLanguageString(s_UndoUnitNameDeleteFieldInfo, this.GetType());
		    SnapInContext.ExecuteInTransaction(message,
		                                       () => ValidateSaveValue(m_FTB.ProjectData)
		                                                 ? new CommandResult(CommandReturnCodes.Ok)
		                                                 : new CommandResult(CommandReturnCodes.NOk));
		}

		void OnContextMenuSelectAll(object sender, EventArgs args)
		{
			m_FTB.SelectAll();
		}
		#endregion

		#region Help Methods

		/// <summary>
		/// Initializes internal structure
		/// </summary>
		private void Initialize()
		{
			// Subscribes control events and creates the info tip up front, so ShowInfoTip only
			// depends on the constraints' ShowInfoTip flag.
			m_FTB.ContextMenuItemsEdit += OnContextMenuItemsEdit;

			m_FTB.LostFocus += new EventHandler(m_FTB_LostFocus);
			m_FTB.GotFocus += new EventHandler(m_FTB_GotFocus);
            m_FTB.KeyPress += new KeyPressEventHandler(OnKeyPress);
			m_FTB.TextChanged += new EventHandler(OnTextChanged);

			m_InfoTip = new InfoTip(m_FTB);
			m_OldText = string.Empty;
            m_FTB.FieldInfoDeleteEvent += OnFieldInfoDeleted;
		}

		/// <summary>
		/// Menu order is clipboard items, Delete, Select All, the field infos if any, Clear
		/// Formatting and the enabled font styles, and Capital Letters when the category allows it.
		/// Separators sit between the groups.
		/// </summary>
		private void InitContextMenu(IBar contextMenu)
		{
			if (contextMenu == null || ResourceManager == null)
			{
				return;
			}

			contextMenu.Clear();

			/* clipboard options */
			IActionItem actItem;
			// The item's text and icon come from the "Cut" resources, but CommandID is replaced
			// afterwards so the command processor receives "Common.Cut".
			actItem = AddMenuItemToContextMenu(contextMenu, s_Cut, s_Cut, OnContextMenuCutCopyPaste, false);
			actItem.UpdateItemState += OnContextMenuUpdateItemState;
		    actItem.CommandID = "Common.Cut";
			actItem = AddMenuItemToContextMenu(contextMenu, s_Copy, s_Copy, OnContextMenuCutCopyPaste, false);
			actItem.UpdateItemState += OnContextMenuUpdateItemState;
            actItem.CommandID = "Common.Copy";
			actItem = AddMenuItemToContextMenu(contextMenu, s_Paste, s_Paste, OnContextMenuCutCopyPaste, false);
			actItem.UpdateItemState += OnContextMenuUpdateItemState;
            actItem.CommandID = "Common.Paste";

			//first separator
			contextMenu.Add(contextMenu.BarItemBuilder.CreateSeparator());


			/* option delete */
			AddMenuItemToContextMenu(contextMenu, s_Delete, s_Delete, OnContextMenuDelete, false);

			//second separator
			contextMenu.Add(contextMenu.BarItemBuilder.CreateSeparator());

			/*option selecta all*/
			AddMenuItemToContextMenu(contextMenu, s_SelectAll, s_SelectAll, OnContextMenuSelectAll, false);

			//third separator
			if (TextCategoryFieldInfos.Count > 0)
			{
				// This separator and the field-info items appear only when the text category lists
				// at least one field info; empty names are skipped.
				contextMenu.Add(contextMenu.BarItemBuilder.CreateSeparator());

				foreach (string fieldInfo in TextCategoryFieldInfos)
				{
					if (!string.IsNullOrEmpty(fieldInfo))
					{
						IActionItem item = AddMenuItemToContextMenu(contextMenu, fieldInfo, fieldInfo,
							OnContextMenuInsertFieldInfo, false);
						item.Enabled = true;
					}
				} //foreach
			}
			//fourth separator
			contextMenu.Add(contextMenu.BarItemBuilder.CreateSeparator());

			/* formatting options */
			//clear formatting
			AddMenuItemToContextMenu(contextMenu, s_ClearFormatting, s_ClearFormatting, OnContextMenuFormatting,
				false);

			//add font style options
			foreach (string s in EnabledFormatStyles)
			{
				if (!string.IsNullOrEmpty(s))
				{
					// A style without a "Menu_" resource string gets no menu item, because
					// AddMenuItemToContextMenu would otherwise fall back to the raw style name.
					string test = ResourceManager.GetString(s_MenuCommandPrefix + s);
					if (!string.IsNullOrEmpty(test))
					{
						bool isChecked = false;
						switch (s)
						{
							case s_Bold:
								isChecked = m_FTB.SelectionBold;
								break;
							case s_Italic:
								isChecked = m_FTB.SelectionItalic;
								break;
							case s_Underline:
								isChecked = m_FTB.SelectionUnderline;
								break;
							case s_Flashing:
								isChecked = m_FTB.SelectionStrikeThrough;
								break;
						}

						// The checked state mirrors the current selection, for example Bold is
						// checked when the selection is bold. Styles outside the four known names
						// stay unchecked.
						AddMenuItemToContextMenu(contextMenu, s, s, OnContextMenuFormatting, isChecked);
					}
				}
			}

			//check for capital letters
			if (IsCapitalLetters)
			{
				contextMenu.Add(contextMenu.BarItemBuilder.CreateSeparator());
				AddMenuItemToContextMenu(contextMenu, s_CapitalLetters, s_CapitalLetters,
					OnContextMenuChangeToCapitalLetters, false);
			}
		}

		/// <summary>
		/// For resource id "Bold", the text comes from "Menu_Bold", falling back to "Bold", and the
		/// icon from "Menu_Icon_Bold" when that resource holds an Icon. The created item is
		/// returned so callers can attach more handlers.
		/// </summary>
		private IActionItem AddMenuItemToContextMenu(IBar contextMenu,
			string menuItemTextResourceId,
			object commandId,
			CommandEventHandler eventHandlerMethod,
			bool isChecked)
		{
			string menuItemText = ResourceManager.GetString(s_MenuCommandPrefix + menuItemTextResourceId);
			if (string.IsNullOrEmpty(menuItemText))
			{
				menuItemText = menuItemTextResourceId;
			}


			IActionItem item = new FormattedTextBoxContextMenuItem(menuItemText);
			var icon = ResourceManager.GetObject(s_MenuCommandPrefix + s_MenuCommandIconPrefix + menuItemTextResourceId) as Icon;
			if (icon != null)
			{
				item.SmallImage = icon.ToBitmap();
			}
			item.Enabled = true;
			item.Checked = isChecked;
			item.CommandID = commandId;
			item.MultiLanguageAccessibleName = new MultiLanguageString(menuItemTextResourceId);
			item.Click += eventHandlerMethod;

			IBarItem barItem = contextMenu.BarItemBuilder.CreateLabel(item);

			contextMenu.Add(barItem);

			return item;
		}
		#endregion

		#region Helper Functions

		/// <summary>
		/// Shows the current length against the category maximum, for example "12/40", when the
		/// constraints ask for an info tip. Length is measured by the constraints' CalculateLength
		/// on the plain text with field infos.
		/// </summary>
		private void ShowInfoTip()
		{
			if (m_InfoTip != null)
			{
				if (m_InputConstraints != null && m_InputConstraints.ShowInfoTip)
				{
					int actChars = UiInputConstraints.CalculateLength(PlainTextwithFI);
					m_InfoTip.Display(actChars + "/" + TextCategoryInfo.MaxLength);
				}
			}

		}

		/// <summary>
		/// Hides the tip if one was ever created.
		/// </summary>
		private void HideRolloutTip(bool bHideNow)
		{
			if (m_RolloutTip != null)
			{
					m_RolloutTip.Hide();
			}
		}

		/// <summary>
		/// Marks the control when the text exceeds the maximum length.
		/// </summary>
		/// <returns>true if the maximum length is exceeded</returns>

		private bool ProcessRestrictions()
		{
			// A MaxLength of zero or less means no limit. For example, with MaxLength 10 and a
			// computed length of 12, the control turns the error colour and the method returns
			// true.
			bool ret = false;

			//check for Max Length
			if (m_InputConstraints != null)
			{
				int maxLength = m_InputConstraints.MaxLength;
				if (maxLength > 0)
				{
					
					if (UiInputConstraints.CalculateLength(PlainTextwithFI) > maxLength)
					{
                        ret = true;
                        Control.BackColor = Colors.RolloutErrorInput;
                    }
				}
			}
			return ret;
		}

		/// <summary>
		/// Gets plain text string with field infos. (no other info like font styles normal, html etc.)
		/// </summary>
		/// <value>The plain text.</value>
		private string PlainTextwithFI
		{
			get
			{
				// Builds a new generator and parser on every access and renders ProjectData as
				// plain text with field infos.
				var p = new PlainTextGeneratorForScreenEditor();
				var b = new FormattedTextParser(WorkingContext);
				b.Parse(m_FTB.ProjectData, p);
				return p.PlainText;
			}
		}
		#endregion

		#region public members

		public UiInputConstraints UiInputConstraints
		{
			get
			{
				return m_InputConstraints;
			}
			// Each assignment first resets ImeMode to NoControl. Non-null constraints then apply
			// WordWrap to multiline boxes only, may disable the IME, and create an info tip if
			// none exists.
			set
			{
				m_InputConstraints = value;
				Control.ImeMode = ImeMode.NoControl;

				if (m_InputConstraints != null)
				{
					if (m_FTB.Multiline)
					{
						m_FTB.WordWrap = m_InputConstraints.WordWrap;
					}
					if (m_InputConstraints.ImeModeDisabled)
					{
						m_FTB.ImeMode = ImeMode.Disable;
					}

					if (m_InputConstraints.ShowInfoTip)
					{
						if (m_InfoTip == null)
						{
							m_InfoTip = new InfoTip(m_FTB);
						}
					}
				}
			}
		}

		public UiInputConstraints GetUserInputConstraints()
		{
			// Returns null when the owner exposes no IPropertyValid or has no constraints for the
			// property; otherwise it wraps the owner's constraints for this property.
			UiInputConstraints enumValidateInfos = null;

			// Reads Adapter.PropertyOwner and PropertyName, so an adapter must be set before this
			// is called.
			var propValidCtrl = HmiObjectHelper.IPropertyValidFromObject(Adapter.PropertyOwner);

			if (propValidCtrl != null)
			{
				IUserInputConstraints enumValidateInfos2 =
					propValidCtrl.GetUserInputConstraints(Adapter.PropertyName);
				if (enumValidateInfos2 != null)
				{
					if (enumValidateInfos == null)
					{
						enumValidateInfos = new UiInputConstraints(enumValidateInfos2);
					}
					else
					{
						enumValidateInfos.AddConstraint(enumValidateInfos2);
					}
				}
				ProcessRestrictions();
			}
			return enumValidateInfos;
		}


		/// <summary>
		/// Does nothing unless the control has focus and the text is non-empty. The info tip is
		/// hidden so the two tips are never shown together.
		/// </summary>
		public void ShowRolloutTip(string textToShow, ErrorState errorState)
		{
			if (m_FTB.Focused)
			{
				if (!string.IsNullOrEmpty(textToShow))
				{
					if (m_RolloutTipCounter == UInt16.MaxValue)
					{
						m_RolloutTipCounter = 0;
					}
					else
					{
						m_RolloutTipCounter++;
					}

					if (m_RolloutTip == null)
					{
						m_RolloutTip = new RolloutTip();
					}

                    if (m_InfoTip != null)
                    {
                        m_InfoTip.Hide();
                    }

					// Only command-specific errors also change the back colour.
					if (errorState == ErrorState.CommandSpecific)
					{
                        Control.BackColor = Colors.RolloutErrorInput;
					}
					m_RolloutTip.Show(m_FTB, textToShow, errorState);
				}
			}

		}

		protected internal bool CheckCharAgainstInputConstraints(char charCode, out MultiLanguageString message)
		{
			message = null;
            // Tells the constraint whether the caret is at position 0, so rules for the first
            // character can apply.
            if (m_InputConstraints != null && !m_InputConstraints.IsCharValid(charCode, (m_FTB.SelectionStart == 0), ref message))
            {
                return false;
            }


			return true;
		}

		protected bool CheckStringAgainstInputConstraints(string textBefore, string textAfter, out MultiLanguageString message)
        {
            message = null;
            // With no constraints loaded, every string passes and the message stays null.
            if (m_InputConstraints != null && !m_InputConstraints.IsStringValid(textBefore, textAfter, ref message))
			{
				return false;
			}

			return true;
		}

		#endregion

        /// <summary>
        /// Theme white, read once when the type is initialised and used to restore the back colour
        /// when text becomes valid again.
        /// </summary>
        private static Color PropertyValidBackColor = ThemeManager.Instance.GetTheme().Color.White;

	}
}
