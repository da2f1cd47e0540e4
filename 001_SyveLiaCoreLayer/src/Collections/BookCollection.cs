/*
 * Holds Book objects in insertion order via CollectionBase. Add returns the new item's zero-based
 * index, and the indexer casts stored items back to Book.
 */
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class BookCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Book Book)
        {
            return this.List.Add(Book);
        }
        public Book this[int index]
        {
            get { return (Book)this.List[index]; }
            set { this.List[index] = value; }
        }
    }
}
