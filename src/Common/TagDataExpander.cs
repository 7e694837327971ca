/*
 * Wraps a growable list of arbitrary objects that are added in order through the constructors or
 * Add and read back by position.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class TagDataExpander
    {
        private List<object> list = new List<object>();

        public int Count { get { return list.Count; } }

        public TagDataExpander()
        {
        }

        public TagDataExpander(object tag_1)
        {
            Add(tag_1);
        }

        public TagDataExpander(object tag_1, object tag_2)
        {
            Add(tag_1);
            Add(tag_2);
        }

        public void Add(Object tag)
        {
            list.Add(tag);
        }

        /// <summary>
        /// An index at or past Count gives null, which looks the same as a stored null, and a
        /// negative index throws from the list indexer.
        /// </summary>
        public object Get(int index)
        {
            if (index < list.Count)
                return list[index];
            else
                return null;
        }

        /// <summary>
        /// Returns true only when that slot holds a string equal in value to parTxt, and other
        /// slots or an index past Count give false.
        /// </summary>
        public bool Check(int parIndex, string parTxt)
        {
            if (parIndex < list.Count)
            {
                Object obj = list[parIndex];
                if (obj is string)
                {
                    string str = (string)obj;
                    if (parTxt == str)
                        return true;
                }
            }
            return false;
        }
    }
}
