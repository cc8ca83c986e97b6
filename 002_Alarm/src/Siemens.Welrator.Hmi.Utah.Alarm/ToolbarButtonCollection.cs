using System.Collections.Generic;
using System.Text;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The buttons of a view's toolbar in their order.</summary>
    public class ToolbarButtonCollection<T> : List<ToolbarButton<T>> where T : struct
    {
        /// <summary>Creates an empty collection.</summary>
        public ToolbarButtonCollection()
        {
        }

        /// <summary>Creates the collection of the given buttons.</summary>
        public ToolbarButtonCollection(IEnumerable<ToolbarButton<T>> buttons)
            : base(buttons)
        {
        }

        /// <summary>The documentation of the toolbar: the visible buttons in their order, each with its hot key when it has one.</summary>
        public string GetDocumentation()
        {
            // Hidden buttons are skipped entirely, so an empty or all-hidden collection gives an
            // empty string.
            StringBuilder text = new StringBuilder();
            foreach (ToolbarButton<T> button in this)
            {
                if (button.Visible)
                {
                    // The separator goes before every shown button but the first, so the text
                    // never ends in a comma.
                    if (text.Length > 0)
                    {
                        text.Append(", ");
                    }
                    text.Append(button.ButtonId);
                    // Keys.None means no hot key. For example, an id Ack with hot key F2 reads
                    // "Ack (F2)", and without a key just "Ack".
                    if (button.Hotkey != System.Windows.Forms.Keys.None)
                    {
                        text.Append(" (").Append(button.Hotkey).Append(')');
                    }
                }
            }
            return text.ToString();
        }
    }
}
