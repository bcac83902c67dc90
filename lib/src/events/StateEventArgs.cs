/*
 * Event data carrying one arbitrary state object, which stays null when the parameterless
 * constructor is used.
 */
using System;

namespace lib.events
{
    public class StateEventArgs : EventArgs
    {
        public object state;

        public StateEventArgs()
        {
        }

        public StateEventArgs(object a_state)
        {
            this.state = a_state;
        }
    }
}
