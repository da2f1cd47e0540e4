/*
 * Keeps Album objects in insertion order on top of CollectionBase, with a typed Add and indexer.
 * Dispose only suppresses finalization and releases nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    public class AlbumCollection : System.Collections.CollectionBase, IDisposable
    {
        public int Add(SyveLia.Core.Layer.Objects.Album Album)
        {
            // Returns the zero-based position of the new item, so the first Album added gets 0.
            return this.List.Add(Album);
        }
        public Album this[int index]
        {
            get { return (Album)this.List[index]; }
            set { this.List[index] = value; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
