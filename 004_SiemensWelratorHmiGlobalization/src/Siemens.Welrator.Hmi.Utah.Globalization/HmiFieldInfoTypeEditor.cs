namespace Siemens.Welrator.Hmi.Utah.Globalization {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.CommonServices.FormattedText;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Form = System.Windows.Forms.Form;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Framework;
    using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText;

    /// <summary>
    /// Drop-down editor for an HMI field info property: it shows the dialog for the domain type of
    /// the field info and writes the serialized result to the placeholder adapter when the dialog
    /// closes.
    /// </summary>
    public class HmiFieldInfoTypeEditor : UITypeEditorBase {
        private IContext m_Context;
        private object m_PropertyOwner;
        private HMIFieldInfoDialog m_EditorControl;
        private readonly ICoreObject m_CoreTextObject;
        private readonly IPropertyAdapter m_PlaceHolderAdapter;
        private IPEWindowsFormsEditorService m_EditorService;

        /// <summary>
        /// The editor has an acknowledge area.
        /// </summary>
        protected override bool HasAcknowledgeArea {
            get {
                return true;
            }
        }

        /// <summary>
        /// The editor provides no value of its own.
        /// </summary>
        protected override object Value {
            get {
                return null;
            }
        }

        /// <summary>
        /// The editor is never enabled; setting has no effect.
        /// </summary>
        public override bool Enabled {
            get {
                return false;
            }
            set {
            }
        }

        /// <summary>
        /// The drop down is not resizable.
        /// </summary>
        public override bool IsDropDownResizable {
            get {
                return false;
            }
        }

        /// <summary>
        /// Constructor of <see cref="HmiFieldInfoTypeEditor"/>.
        /// </summary>
        /// <param name="propertyOwner">The property owner who hold this editor (The hmi field info).</param>
        /// <param name="placeHolderAdapter">The Property Adapter that receives the edited field info.</param>
        /// <param name="coreTextObject">TextObject of field.</param>
        public HmiFieldInfoTypeEditor(object propertyOwner, IPropertyAdapter placeHolderAdapter, ICoreObject coreTextObject) {
            if (propertyOwner == null) {
                throw new ArgumentNullException("propertyOwner", "Input parameter is null");
            }
            if (placeHolderAdapter == null) {
                throw new ArgumentNullException("placeHolderAdapter", "Input parameter is null");
            }
            if (coreTextObject == null) {
                throw new ArgumentNullException("coreTextObject", "Input parameter is null");
            }

            this.m_PropertyOwner = propertyOwner;
            this.m_PlaceHolderAdapter = placeHolderAdapter;
            this.m_CoreTextObject = coreTextObject;

            // This editor must stay visible on validation
            this.CloseOnLostFocus = false;
        }

        /// <summary>
        /// Returns the <see cref="Control"/> to be shown in property browser.
        /// </summary>
        /// <param name="value">Property value.</param>
        /// <returns>Editor in a <see cref="Control"/></returns>
        protected override Control HostedControl(object value) {
            return GetEditorControl(value);
        }

        /// <summary>
        /// Free resources.
        /// </summary>
        protected override void PerformCleanUp() {
            //unsubscribe events
            if (this.m_EditorControl != null) {
                // Handlers are removed in the same pairing used in GetEditorControl, so each
                // subscription is undone.
                this.m_EditorControl.ControlClosed -= this.OnControlClosed;

                //unsubscribe obejctPicker events
                this.m_EditorControl.ObjectPickerClosed -= this.OnObjectPickerOpening;
                this.m_EditorControl.ObjectPickerOpening -= this.OnObjectPickerClosed;

                // Context and owner are cleared only when an editor control was created.
                this.m_EditorControl = null;
                this.m_Context = null;
                this.m_PropertyOwner = null;
            }
        }

        /// <summary>
        /// Returns the <see cref="Control"/> to be shown in property browser.
        /// </summary>
        /// <param name="context">Destinated Context of the type descriptor.</param>
        /// <param name="provider">Service provider.</param>
        /// <param name="value">Property value.</param>
        /// <returns>Editor in a <see cref="Control"/></returns>
        protected override Control HostedControl(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            //Get the EditorService
            this.m_EditorService = provider.GetService(typeof(IPEWindowsFormsEditorService)) as IPEWindowsFormsEditorService;
            // The service must be a DropDownDialogForm; any other type makes the cast throw.
            if (this.m_EditorService != null) {
                ((DropDownDialogForm)this.m_EditorService).CloseOnLosesFocus = true;
            }

            //Try to get extension workingContext from service provider of PropertyEditor.
            IWorkingContext extensionWorkingContext = provider.GetService(typeof(IWorkingContext)) as IWorkingContext;

            // The working context is needed to load the snap-in that supplies m_Context.
            if (extensionWorkingContext == null) {
                throw new ArgumentException("The PE provider wasn't able to provide the WorkingContext.", "provider");
            }

            //Get snapin context self.
            IHmiSnapIn snapinService = extensionWorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Utah.Common.UI.HmiSnapIn.HmiSnapIn") as IHmiSnapIn;
            // m_Context is replaced only when the snap-in loads; GetEditorControl reads
            // m_Context.PeWorkingContext.
            if (snapinService != null) {
                m_Context = snapinService.SnapinContext;
            }

            return base.HostedControl(context, provider, value);
        }

        /// <summary>
        /// Return the dialog that edits the field info.
        /// </summary>
        /// <param name="value">Property value.</param>
        /// <returns>The dialog in a <see cref="Control"/></returns>
        protected Control GetEditorControl(object value) {
            // value must be an XmlString holding the serialized field info, or the cast throws.
            string hmiFieldInfoValue = ((XmlString)value).Value;
            IFieldInfo fieldInfo = FieldInfoFactory.GenerateFieldInfo(hmiFieldInfoValue, m_Context.PeWorkingContext);

            // The domain type must be one of those listed in CreateFieldInfoDialog, which returns
            // null for all others.
            m_EditorControl = CreateFieldInfoDialog(fieldInfo.FieldInfoDomainType, m_Context, fieldInfo, m_PropertyOwner, m_CoreTextObject);
            m_EditorControl.ControlClosed += this.OnControlClosed;

            //add event to ObjectPicker
            m_EditorControl.ObjectPickerClosed += this.OnObjectPickerOpening;
            m_EditorControl.ObjectPickerOpening += this.OnObjectPickerClosed;

            return m_EditorControl;
        }

        /// <summary>
        /// Window of DropDownDialogForm should not close when it loses focus.
        /// </summary>
        /// <param name="sender">Sender of the message.</param>
        /// <param name="e">Parameter of the message.</param>
        private void OnObjectPickerClosed(object sender, EventArgs e) {
            ((DropDownDialogForm)m_EditorService).CloseOnLosesFocus = false;
        }

        /// <summary>
        /// Window of DropDownDialogForm should close when it loses focus.
        /// </summary>
        /// <param name="sender">Sender of the message.</param>
        /// <param name="e">Parameter of the message.</param>
        private void OnObjectPickerOpening(object sender, EventArgs e) {
            ((DropDownDialogForm)m_EditorService).CloseOnLosesFocus = true;
        }

        /// <summary>
        /// Event will be raised when dialog has finished and wants to close.
        /// </summary>
        /// <param name="sender">Sender of the message.</param>
        /// <param name="e">Parameter of the message.</param>
        private void OnControlClosed(object sender, EventArgs e) {
            var dialog = sender as HMIFieldInfoDialog;
            if (dialog != null) {
                //receive result of dialog
                IFieldInfo result = dialog.Result;
                // A null result writes nothing, but the dialog still closes.
                if (result != null) {
                    result.Serialize();
                    XmlString xmlFieldInfo = new XmlString(result.Serialize());
                    m_PlaceHolderAdapter.PropertyValue = xmlFieldInfo;
                }
                // The parent form is read before Dispose, which detaches the dialog from its
                // parent.
                Form form = dialog.Parent as Form;
                dialog.Dispose();

                //close dialog
                if (form != null) {
                    // Closing the hosting form ends the drop-down.
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Create depending on domainType the right type.
        /// </summary>
        /// <param name="domainType">FieldInfoDomainType of FieldInfo.</param>
        /// <param name="context">Context of FieldInfo.</param>
        /// <param name="fieldInfo">FieldInfo object.</param>
        /// <param name="propertyOwner">Owner of property.</param>
        /// <param name="coreTextObject">TextObject of field.</param>
        /// <returns>Corresponding HMIFieldInfo Dialog.</returns>
        public static HMIFieldInfoDialog CreateFieldInfoDialog(DomainType domainType, IContext context, IFieldInfo fieldInfo, object propertyOwner, ICoreObject coreTextObject) {
            // Each domain type maps to its own dialog class; any value not listed returns null.
            HMIFieldInfoDialog hmiFieldInfoDialog = null;
            switch (domainType) {
                case DomainType.ControlTag:
                    hmiFieldInfoDialog = new ControlTagDialog(context, fieldInfo, propertyOwner, coreTextObject);
                    break;
                case DomainType.SystemParameter:
                    hmiFieldInfoDialog = new SystemParameterDialog(context, fieldInfo, propertyOwner, coreTextObject);
                    break;
                case DomainType.TagDisplayFormat:
                    hmiFieldInfoDialog = new TagDisplayFormatDialog(context, fieldInfo, propertyOwner, coreTextObject);
                    break;
                case DomainType.HMIField:
                    hmiFieldInfoDialog = new HMIFieldInfoDialog(context, fieldInfo, propertyOwner, coreTextObject);
                    break;
                case DomainType.AnalogAlarmParameter:
                    hmiFieldInfoDialog = new AnalogAlarmParameterAddedValueDialog(context, fieldInfo, propertyOwner, coreTextObject);
                    break;
                case DomainType.DiscreteAlarmParameter:
                    hmiFieldInfoDialog = new DiscreteAlarmParameterAddedValueDialog(context, fieldInfo, propertyOwner, coreTextObject);
                    break;
                case DomainType.TagValue:
                    hmiFieldInfoDialog = new TagAddedValueDialog(context, fieldInfo, propertyOwner, coreTextObject);
                    break;
                case DomainType.TextListValue:
                    hmiFieldInfoDialog = new TextListAddedValueDialog(context, fieldInfo, propertyOwner, coreTextObject);
                    break;
            }
            return hmiFieldInfoDialog;
        }
    }
}
