/*
 * Stores Comment objects in insertion order through CollectionBase. The getter's cast throws
 * InvalidCastException if another type was added through the base IList interface.
 */
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class CommentCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Comment Comment)
        {
            return this.List.Add(Comment);
        }
        public Comment this[int index]
        {
            get { return (Comment)this.List[index]; }
            set { this.List[index] = value; }
        }
    }
}
