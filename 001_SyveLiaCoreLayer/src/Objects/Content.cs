/*
 * Holds one content item record with plain get/set properties, grouped under a Category. Because
 * of the field initializer, a new Content starts with a non-null Category of ID 0, and the filled
 * constructors replace it with their argument. Comment embeds a Content in the same way, and
 * ContentTag pairs a Content with a Tag.
 */
using System;

namespace SyveLia.Core.Layer.Objects
{
    public class Content : IDisposable
    {
        #region Properties
        int contentID;
        /// <summary>
        /// Runs before each constructor body. If a constructor is passed null, the property becomes
        /// null and this default is lost.
        /// </summary>
        Category category=new Category();
        string title;
        string summary;
        string contents;
        /// <summary>
        /// Set only by the constructors or the setter. Nothing here increments it.
        /// </summary>
        int hit;
        byte status;
        DateTime insertionDate;

        public Content() { }

        /// <summary>
        /// Leaves ContentID at 0 and takes every other field from the arguments.
        /// </summary>
        public Content(Category category, string title, string summary, string contents, int hit, byte status, DateTime insertionDate)
        {
            this.Category = category;
            this.Title = title;
            this.Summary = summary;
            this.Contents = contents;
            this.Hit = hit;
            this.Status = status;
            this.InsertionDate = insertionDate;
        }

        public Content(int contentID, Category category, string title, string summary, string contents, int hit, byte status, DateTime insertionDate)
        {
            this.ContentID = contentID;
            this.Category = category;
            this.Title = title;
            this.Summary = summary;
            this.Contents = contents;
            this.Hit = hit;
            this.Status = status;
            this.InsertionDate = insertionDate;
        }

        public int ContentID
        {
            get { return contentID; }
            set { contentID = value; }
        }

        public Category Category
        {
            get { return category; }
            set { category = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Summary
        {
            get { return summary; }
            set { summary = value; }
        }

        public string Contents
        {
            get { return contents; }
            set { contents = value; }
        }

        public int Hit
        {
            get { return hit; }
            set { hit = value; }
        }

        public byte Status
        {
            get { return status; }
            set { status = value; }
        }

        public DateTime InsertionDate
        {
            get { return insertionDate; }
            set { insertionDate = value; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only suppresses finalization. The Category is not disposed.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
