/*
 * Stores Message objects in insertion order through CollectionBase. Add returns the zero-based
 * slot, and an index outside the stored range makes the indexer throw.
 */
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class MessageCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Message Message)
        {
            return this.List.Add(Message);
        }
        public Message this[int index]
        {
            get { return (Message)this.List[index]; }
            set { this.List[index] = value; }
        }
    }
}
