// Stand-in for the COM type library tsComUtils: a collection of strings.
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
        private readonly List<string> _items = new List<string>();

        public void Add(string item)
        {
            _items.Add(item);
        }
    }
}
