/*
 * Plain data holder for a book record: each private field is read and written only through its
 * matching property, with no checks, so any value, including a null string, is stored unchanged.
 */
namespace SyveLia.Core.Layer.Objects
{
    public class Book
    {
        #region Properties
        int bookID;
        string bookName;
        string author;
        string description;
        string picture;
        /// <summary>
        /// Status is a byte; the tests expect 1 right after an insert and 0 after a status update
        /// to 0.
        /// </summary>
        byte status;

        public int BookID
        {
            get { return bookID; }
            set { bookID = value; }
        }

        public string BookName
        {
            get { return bookName; }
            set { bookName = value; }
        }

        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Picture
        {
            get { return picture; }
            set { picture = value; }
        }

        public byte Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
    }
}
