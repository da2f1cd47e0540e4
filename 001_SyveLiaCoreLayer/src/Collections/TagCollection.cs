/*
 * Holds Tag objects in insertion order via CollectionBase. Add returns the new item's zero-based
 * index, and the indexer casts stored items back to Tag.
 */
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class TagCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Tag Tag)
        {
            return this.List.Add(Tag);
        }
        public Tag this[int index]
        {
            get { return (Tag)this.List[index]; }
            set { this.List[index] = value; }
        }
    }
}
