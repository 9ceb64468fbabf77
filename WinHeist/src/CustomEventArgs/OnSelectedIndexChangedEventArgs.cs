/*
 * Carries the index and object of a selection change as event data, both set once by the
 * constructor.
 */
namespace WinHeist.CustomEventArgs
{
    using System;

    public class OnSelectedIndexChangedEventArgs : EventArgs
    {
        public int Index;
        public object Item;
        public OnSelectedIndexChangedEventArgs(int idx, object itm)
        {
            Index = idx;
            Item = itm;
        }
    }

}
