/*
 * Holds Blog objects in insertion order via CollectionBase. Add returns the new item's zero-based
 * index, and the indexer casts stored items back to Blog.
 */
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class BlogCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Blog Blog)
        {
            return this.List.Add(Blog);
        }
        public Blog this[int index]
        {
            get { return (Blog)this.List[index]; }
            set { this.List[index] = value; }
        }
    }
}
