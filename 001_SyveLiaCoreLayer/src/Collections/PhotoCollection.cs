/*
 * Stores Photo objects in insertion order through CollectionBase. Add returns the zero-based slot,
 * and the indexer casts each stored item back to Photo.
 */
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class PhotoCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Photo Photo)
        {
            return this.List.Add(Photo);
        }
        public Photo this[int index]
        {
            get { return (Photo)this.List[index]; }
            set { this.List[index] = value; }
        }
    }
}
