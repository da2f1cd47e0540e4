/*
 * Holds one category record whose ParentCategoryID links it to another category's ID, using plain
 * get/set properties with no checks. Content objects hold a Category through their Category
 * property.
 */
using System;

namespace SyveLia.Core.Layer.Objects
{
    public class Category : IDisposable
    {
        #region Properties
        int categoryID;
        /// <summary>
        /// Keeps only the parent's ID value, not a reference to the parent Category object. It is 0
        /// when it is not set.
        /// </summary>
        int parentCategoryID;
        string categoryName;
        string description;
        byte status;

        public Category() { }

        /// <summary>
        /// Neither filled constructor takes a status, so Status stays 0 until its setter is called.
        /// This constructor also leaves CategoryID at 0.
        /// </summary>
        public Category(int parentCategoryID,string categoryName,string description)
        {
            this.ParentCategoryID = parentCategoryID;
            this.CategoryName = categoryName;
            this.Description = description;
        }

        public Category(int categoryID, int parentCategoryID, string categoryName, string description)
        {
            this.CategoryID = categoryID;
            this.ParentCategoryID = parentCategoryID;
            this.CategoryName = categoryName;
            this.Description = description;
        }

        public int CategoryID
        {
            get { return categoryID; }
            set { categoryID = value; }
        }

        public int ParentCategoryID
        {
            get { return parentCategoryID; }
            set { parentCategoryID = value; }
        }

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public byte Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only suppresses finalization. Nothing is released.
        /// </summary>
        public void Dispose()
        { GC.SuppressFinalize(this); }

        #endregion
    }
}
