/*
 * An enum of five button values: none, accept, update, remove and clear.
 */
using System;
using System.Windows.Forms;

namespace WinHeist.CustomEventArgs
{
    public enum ButtonWho
    {
        none, accept, update, remove, clear
    }
}
