// Stand-in for the tsComUtils type library's string collection (a native COM server that cannot be had here).
using System.Collections.Generic;

namespace Interop.tsComUtils
{
    public interface IStringCollection
    {
        void Add(string item);
    }

    public interface StringCollection : IStringCollection
    {
    }

    public class StringCollectionClass : StringCollection
    {
        internal readonly List<string> Items = new List<string>();

        public void Add(string item)
        {
            Items.Add(item);
        }
    }
}
