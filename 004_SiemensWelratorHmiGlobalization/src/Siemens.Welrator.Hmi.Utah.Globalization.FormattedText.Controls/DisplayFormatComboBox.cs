namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.Controls
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.UI.Theme;
    using Siemens.Automation.UI.Controls;

    /// <summary>
    /// This class implements a ComboBox that can be used to edit a display format.
    ///  The display format can either be selected from the available items or it can be entered manually
    /// </summary>
    public class DisplayFormatComboBox : ComboBox
    {
        private DisplayFormatData m_DisplayFormatData;
        private bool m_IsIntTag;
        private bool m_IsUIntTag;
        private bool m_IsValid;

        /// <summary>
        /// Gets or sets the display type.
        /// </summary>
        /// <value>The type of the display.</value>
        public DisplayType DisplayType
        {
            // Falls back to NUMBER when no format data is held, so callers always get a defined
            // type.
            get
            {
                if(m_DisplayFormatData == null)
                {
                    return DisplayType.NUMBER;
                }
                return m_DisplayFormatData.DisplayType;
            }

            set
            {
                // Assigning the current type does nothing and raises no DisplayFormatValueChanged
                // event.
                if(value == DisplayType)
                {
                    return;
                }

                // A null pattern makes SetValue select the first format offered for the new type.
                SetValue(value, null);

                FireDisplayFormatValueChangedEvent();
            }
        }

        /// <summary>
        ///   Gets or sets the number of characters that can be entered.
        /// </summary>
        public int Length
        {
            get
            {
                if(m_DisplayFormatData == null)
                {
                    return 1;
                }
                return m_DisplayFormatData.Length;
            }

            set
            {
                // Negative values and the current length are ignored. Only a STRING_DYNAMIC format
                // accepts a new length.
                if((value == Length) || (value < 0))
                {
                    return;
                }

                if(m_DisplayFormatData.DisplayType != DisplayType.STRING_DYNAMIC)
                {
                    return;
                }

                // The pattern is one '?' per character. For example, a length of 5 gives "?????".
                // It then becomes the only item in the list.
                m_DisplayFormatData = new DisplayFormatData(new string('?', value), m_DisplayFormatData.DisplayType);

                Items.Clear();
                Items.Add(m_DisplayFormatData);
                SelectedItem = m_DisplayFormatData;
            }
        }

        /// <summary>
        /// Gets the format pattern.
        /// </summary>
        /// <value>The format pattern.</value>
        public string FormatPattern
        {
            get
            {
                return m_DisplayFormatData.Pattern;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="DisplayFormatComboBox"/> is valid.
        /// </summary>
        /// <value><c>true</c> if valid; otherwise, <c>false</c>.</value>
        public bool IsValid
        {
            get { return m_IsValid; }
        }

        public event EventHandler DisplayFormatValueChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayFormatComboBox"/> class.
        /// </summary>
        public DisplayFormatComboBox()
        {
            // Starts with a NUMBER format "9", so the getters have data before SetValue is first
            // called.
            m_DisplayFormatData = new DisplayFormatData("9", DisplayType.NUMBER);
            TextChanged += OnTextChanged;
            LostFocus += OnLostFocus;
            m_IsValid = true;
        }

        
        /// <summary>
        /// Set the display type and format pattern for the frst time.
        /// </summary>
        /// <param name="displayType">Type of display.</param>
        /// <param name="pattern">The pattern.</param>
        public void SetValue(DisplayType displayType, string pattern)
        {
            // Avoid problem with invariant format pattern
            pattern = DisplayFormatData.GetLanguageDependentPattern(pattern);
            Items.Clear();

            DisplayFormatData[] formatDataArray =
                DisplayFormat.GetItemsForUI(
                    DisplayFormat.ConvertDisplayFormatToUIDisplayFormat(displayType), m_IsIntTag, m_IsUIntTag);

            // The list is already cleared at this point. Returning here leaves it empty and keeps
            // the previous format data and text.
            if((formatDataArray == null) || (formatDataArray.Length < 1))
            {
                // if there are no display formats, it makes no sense to set it
                return;
            }

            Items.AddRange(formatDataArray);

            // the following statement is essential: the selected index must be set
            // to 0 so that the user can select the display formats the combo box supplies
            SelectedIndex = 0;

            // An empty pattern means the first offered format is used.
            if(string.IsNullOrEmpty(pattern))
            {
                m_DisplayFormatData = formatDataArray [0];
            }
            else
            {
                m_DisplayFormatData = new DisplayFormatData(pattern, displayType);
            }

            switch(displayType)
            {
                case DisplayType.STRING:
                case DisplayType.NUMBER:
                case DisplayType.DATETIME:
                case DisplayType.BINARY:
                case DisplayType.BIT_MULTIPLEX:
                case DisplayType.ON_OFF:
                    Enabled = true;

                    if (string.IsNullOrEmpty(pattern) == false)
                    {
                        // A custom pattern that is not among the offered items is appended, so it
                        // can still be selected.
                        if (Items.Contains(m_DisplayFormatData) == false)
                        {
                            Items.Add(m_DisplayFormatData);
                        }
                    }
                    else
                    {
                        m_DisplayFormatData = formatDataArray [0];
                    }
                    break;

                case DisplayType.STRING_DYNAMIC:
                    // Dynamic strings are not edited here. Their length comes through the Length
                    // property.
                    Enabled = false;

                    if(m_DisplayFormatData.Length > -1)
                    {
                        Length = m_DisplayFormatData.Length;
                        if(string.IsNullOrEmpty(pattern) == false)
                        {
                            if(Items.Contains(m_DisplayFormatData) == false)
                            {
                                Items.Add(m_DisplayFormatData);
                            }
                        }
                    }
                    break;

                case DisplayType.SEVEN_SEGMENT:
                case DisplayType.ANALOG:
                default:
                    Enabled = false;
                    break;
            }
            // Setting Text raises OnTextChanged, which rebuilds the format data from the text and
            // validates it again.
            SelectedItem = m_DisplayFormatData;
            Text = m_DisplayFormatData.Pattern;
        }

        /// <summary>
        /// Sets the DisplayFormat related to the data type of the referenced tag.
        /// </summary>
        /// <param name="isIntTag">True, if the tag is an integer or unsigned integer tag.</param>
        /// <param name="isUIntTag">True if the tag is an unsigned integer tag.</param>
        public void SetTagDataType(bool isIntTag, bool isUIntTag)
        {
            m_IsIntTag = isIntTag;
            m_IsUIntTag = isUIntTag;

            // This validates the current data against the new tag flags. SetValue then reloads the
            // item list for those flags.
            Validate();
            SetValue(m_DisplayFormatData.DisplayType, m_DisplayFormatData.Pattern);
        }

        public sealed override int SelectedIndex
        {
            get
            {
                return base.SelectedIndex;
            }

            set
            {
                base.SelectedIndex = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                TextChanged -= OnTextChanged;
                LostFocus -= OnLostFocus;
            }
            base.Dispose(disposing);
        }

        private void FireDisplayFormatValueChangedEvent()
        {
            // The handler is copied to a local so that an unsubscribe between the check and the
            // call cannot leave a null.
            EventHandler theHandler = DisplayFormatValueChanged;
            if(theHandler != null)
            {
                theHandler(this, new EventArgs());
            }
        }

        void OnTextChanged(object sender, EventArgs e)
        {
            // Empty text is ignored, so the last non-empty pattern stays as the held format.
            if(string.IsNullOrEmpty(Text))
            {
                return;
            }
            // Every edit replaces the format data. The display type is kept and only the pattern
            // changes.
            m_DisplayFormatData = new DisplayFormatData(Text, m_DisplayFormatData.DisplayType);
            Validate();
        }

        void OnLostFocus(object sender, EventArgs e)
        {
            // Restores the held pattern. For example, a box cleared by the user shows the last
            // non-empty pattern again.
            Text = m_DisplayFormatData.Pattern;
        }

        public void Validate()
        {
            m_IsValid = m_DisplayFormatData.IsValid(m_IsIntTag, m_IsUIntTag, true);

            // The background colour shows the result of the check.
            if(m_IsValid)
            {
                BackColor = Colors.White;
            }
            else
            {
                BackColor = Colors.RolloutErrorInput;
            }
        }
    }
}
