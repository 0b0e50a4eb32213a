// Stand-in for the outside library Usuals, which cannot be had here: only what the adapter calls.
using System;

namespace Usuals.EventTools
{
    /// <summary>
    /// Event data that carries the object that was added.
    /// </summary>
    public class AddedEventArgs<T> : EventArgs
    {
        public AddedEventArgs(T _object_added)
        {
            ObjectAdded = _object_added;
        }

        public T ObjectAdded { get; private set; }
    }
}
