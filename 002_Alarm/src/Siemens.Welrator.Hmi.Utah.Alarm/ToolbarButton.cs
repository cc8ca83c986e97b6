using System;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>A button of a view's toolbar: its id and whether it is shown.</summary>
    public class ToolbarButton<T> where T : struct
    {
        /// <summary>Creates a visible button of the id.</summary>
        public ToolbarButton(T buttonId)
            : this(buttonId, null)
        {
        }

        /// <summary>Creates a visible button of the id for the device.</summary>
        public ToolbarButton(T buttonId, IHmiObject device)
        {
            // Device stays null when the one-argument constructor is used.
            ButtonId = buttonId;
            Device = device;
            // Every button starts out shown; a toolbar hides one by clearing Visible afterwards.
            Visible = true;
        }

        /// <summary>The id of the button.</summary>
        public T ButtonId { get; private set; }

        /// <summary>The device the view is on.</summary>
        public IHmiObject Device { get; private set; }

        /// <summary>Whether the button is shown.</summary>
        public bool Visible { get; set; }

        /// <summary>The key that triggers the button at runtime.</summary>
        public System.Windows.Forms.Keys Hotkey { get; set; }

        /// <summary>The authorization (user right) the button needs; null when it needs none.</summary>
        public HmiObjectHandle Authorization { get; set; }

        public override string ToString()
        {
            // Gives the id's own text, e.g. the member name when T is an enum.
            return ButtonId.ToString();
        }
    }
}
