/*
 * Keeps an ordered list of controls and sets each added or inserted control's Parent to the
 * component given at construction. If the public constructor was used, no Parent is set. Objects
 * whose exact type is McField are kept in key order: Add compares the key from Common.BuildKey
 * against each entry in turn and inserts before the first entry whose key is greater or equal. All
 * other controls are appended, and Insert places a control at the given index without any key
 * comparison.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SelvaRa.Scanner.Tools;



namespace SelvaRa.Scanner.Define.Objects
{
    [Serializable]
    public class McControlCollection : CollectionBase
    {
        /// <summary>
        /// Null when the parameterless constructor was used; Add and Insert then leave each
        /// control's Parent untouched.
        /// </summary>
        private McComponent parent;

        public McControlCollection()
        { }

        internal McControlCollection(McComponent parent)
        {
            this.parent = parent;
        }

        public McControl this[int index]
        {
            get { return List[index] as McControl; }

        }

        public McControl Add(McControl value)
        {
            if (parent != null)
            {
                value.Parent = parent;
            }

            // This is an exact type test, so subclasses of McField are appended without sorting.
            if (value.GetType() != typeof(McField))
            {
                List.Add(value);
                return value;
            }

            string mykey = Common.BuildKey(value);
            string keyinlist;

            int i = 0;

            //so sánh Key của trường muốn add với key của các trường khác theo thứ tự gia tăng

            for (; i < List.Count; i++)
            {
                keyinlist = Common.BuildKey(List[i] as McControl);
                // The comparison is string.CompareTo, which is culture-sensitive. Example: with
                // existing keys "A" and "C", adding "B" stops at i = 1 and is inserted between
                // them, and adding a second "A" stops at i = 0, ahead of the existing one.
                if (mykey.CompareTo(keyinlist) <= 0) //key trường cần add <= key trường so sánh
                    break;
            }
            if (i < List.Count)
            {
                List.Insert(i, value);
            }
            else
                List.Add(value);

            return value;
        }

        public void AddRange(McControl[] values)
        {
            foreach (McControl c in values) { McControl field = Add(c); }
        }

        public bool Contains(McControl value)
        {
            return List.Contains(value);
        }

        public int IndexOf(McControl value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, McControl value)
        {
            if (parent != null)
            {
                value.Parent = parent;
            }
            List.Insert(index, value);

        }

        public void Remove(McControl value)
        {
            // Parent is cleared only when it points at this collection's owner, so a control
            // reparented elsewhere keeps its new Parent.
            if (parent == value.Parent)
            {
                value.Parent = null;
            }
            List.Remove(value);
        }
    }
}
