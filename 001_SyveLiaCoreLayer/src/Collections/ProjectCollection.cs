/*
 * Stores Project objects in insertion order through CollectionBase. Add returns the zero-based
 * slot, and the indexer casts each stored item back to Project.
 */
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class ProjectCollection : System.Collections.CollectionBase
    {
        public int Add(SyveLia.Core.Layer.Objects.Project Project)
        {
            return this.List.Add(Project);
        }
        public Project this[int index]
        {
            get { return (Project)this.List[index]; }
            set { this.List[index] = value; }
        }        
    }
}
