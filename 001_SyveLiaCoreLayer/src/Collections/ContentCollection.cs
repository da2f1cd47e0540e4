/*
 * Stores Content objects in insertion order through CollectionBase. Add returns the zero-based
 * slot, and an index outside the stored range makes the indexer throw.
 */
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class ContentCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Content Content)
        {
            return this.List.Add(Content);
        }
        public Content this[int index]
        {
            get { return (Content)this.List[index]; }
            set { this.List[index] = value; }
        }
    }
}
