/*
 * Two event argument classes: one carries a numeric component id, the other records which button
 * was clicked, and only the second derives from EventArgs.
 */
using System;

namespace WinHeist.CustomEventArgs
{
    public class UpdateParentEventArgs
    {
        public long ComponentID { get; set; }

        /// <summary>
        /// The parameterless constructor leaves ComponentID at zero until the property is set.
        /// </summary>
        public UpdateParentEventArgs()
        {
        }

        public UpdateParentEventArgs(long id)
        {
            ComponentID = id;
        }
    }

    public class OnClickEventArgs : EventArgs
    {
        public ButtonWho WhichButton;

        public OnClickEventArgs(ButtonWho who)
        {
            WhichButton = who;
        }
    }
}
