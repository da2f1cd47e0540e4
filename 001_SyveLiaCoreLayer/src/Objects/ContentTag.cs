/*
 * Links one Content to one Tag as a pair with its own ContentTagID, using plain get/set
 * properties. Unlike Comment and Photo, its fields have no initializers, so the parameterless
 * constructor leaves both Content and Tag null.
 */
using System;

namespace SyveLia.Core.Layer.Objects
{
    /// <summary>
    /// Yazılara ilişkin etiketlerin tutulması işlemini gerçekleştirecek tablodur.
    /// </summary>
    public class ContentTag : IDisposable
    {
        #region Properties
        int contentTagID;
		Content content;
		Tag tag;

        public ContentTag() { }

        /// <summary>
        /// Sets both references as given and leaves ContentTagID at 0.
        /// </summary>
        public ContentTag(Content content, Tag tag)
        {
            this.Content = content;
            this.Tag = tag;
        }

        public ContentTag(int contentTagID, Content content, Tag tag)
        {
            this.ContentTagID = contentTagID;
            this.Content = content;
            this.Tag = tag;
        }

        public int ContentTagID
        {
            get { return contentTagID; }
            set { contentTagID = value; }
        }

        public Content Content
        {
            get { return content; }
            set { content = value; }
        }

        public Tag Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only suppresses finalization. Neither linked object is touched.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
