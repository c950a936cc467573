// Stand-in for ILRuntime (not the real library): the list type the interpreter keeps its managed stack in.
using System.Collections.Generic;

namespace ILRuntime.Other
{
    public class UncheckedList<T> : List<T>
    {
        public UncheckedList() { }
        public UncheckedList(int capacity) : base(capacity) { }
    }
}
