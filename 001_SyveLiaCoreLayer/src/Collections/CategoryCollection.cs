/*
 * Stores Category objects in insertion order through CollectionBase. The getter's cast throws
 * InvalidCastException if another type was added through the base IList interface.
 */
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class CategoryCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Category Category)
        {
            return this.List.Add(Category);
        }
        public Category this[int index]
        {
            get { return (Category)this.List[index]; }
            set { this.List[index] = value; }
        }
    }
}
