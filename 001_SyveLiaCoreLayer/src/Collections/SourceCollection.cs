/*
 * Stores Source objects in insertion order through CollectionBase. Add returns the zero-based
 * slot, and the indexer casts each stored item back to Source.
 */
using System.Collections.Generic;
using SyveLia.Core.Layer.Objects;
using System.Collections;

namespace SyveLia.Core.Layer.Collections
{
    public class SourceCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Source Source)
        {
            return this.List.Add(Source);
        }
        public Source this[int index]
        {
            get { return (Source)this.List[index]; }
            set { this.List[index] = value; }
        }
    }
}
