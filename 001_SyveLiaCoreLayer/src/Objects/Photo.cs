/*
 * Holds one photo record linked to its Album, with plain get/set properties and no validation.
 * Because of the field initializer, a new Photo starts with a non-null Album of ID 0, and both
 * filled constructors replace it with the album passed in. The two filled constructors differ only
 * in whether PhotoID is supplied.
 */
using System;

namespace SyveLia.Core.Layer.Objects
{
    /// <summary>
    /// 7.Modül: Fotoğraflar
    /// Amaç: Toplu olarak paylaşılacak fotoğraflarin diğer gerekli bilgilerinin paylaşılması
    /// için kullanılacak sayfa.
    /// </summary>
    public class Photo : IDisposable
    {
        #region Properties
        int photoID; 
	    /// <summary>
	    /// Runs before every constructor body. Passing null to a constructor overwrites this
	    /// default with null.
	    /// </summary>
	    Album album = new Album(); 
	    string photoName; 
	    string description; 
	    /// <summary>
	    /// Stored as given. No path or file check is made here.
	    /// </summary>
	    string picture; 
	    DateTime insertionDate; 
	    byte status; 

        /// <summary>
        /// Keeps the default Album, leaves the strings null, and leaves PhotoID and status at 0.
        /// </summary>
        public Photo() { }

        public Photo(Album album, string photoName, string description, string picture, DateTime insertionDate, byte status)
        {
            this.Album = album;
            this.PhotoName = photoName;
            this.Description = description;
            this.Picture = picture;
            this.InsertionDate = insertionDate;
            this.Status = status;
        }

        public Photo(int photoID, Album album, string photoName, string description, string picture, DateTime insertionDate, byte status)
        {
            this.PhotoID = photoID;
            this.Album = album;
            this.PhotoName = photoName;
            this.Description = description;
            this.Picture = picture;
            this.InsertionDate = insertionDate;
            this.Status = status;
        }

        public int PhotoID
        {
            get { return photoID; }
            set { photoID = value; }
        }

        public Album Album
        {
            get { return album; }
            set { album = value; }
        }

        public string PhotoName
        {
            get { return photoName; }
            set { photoName = value; }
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

        public DateTime InsertionDate
        {
            get { return insertionDate; }
            set { insertionDate = value; }
        }

        public byte Status
        {
            get { return status; }
            set { status = value; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only suppresses finalization. The linked Album is left untouched, and its own Dispose is
        /// not called.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
