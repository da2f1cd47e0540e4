/*
 * Holds one album record as plain get/set properties over private fields, with no validation or
 * derived values. The two filled constructors differ only in whether AlbumID is supplied, and the
 * shorter one leaves AlbumID at its default of 0. Photo instances point to an Album through their
 * Album property.
 */
using System;

namespace SyveLia.Core.Layer.Objects
{
    /// <summary>
    /// 6.Modül: Albümler
    /// Amaç: Fotoğraflarin toplu bir şekilde gönderilmesi için kullanılacak albüm sayfası.
    /// </summary>
    public class Album:IDisposable
    {
        #region Properties
        /// <summary>
        /// Stays 0 unless it is set by the six-argument constructor or by the AlbumID setter.
        /// </summary>
        int albumID;
        string albumName;
        string description;
        string picture;
        DateTime insertionDate;
        /// <summary>
        /// A byte, so any stored status lies in 0 to 255. No value is interpreted inside this
        /// class.
        /// </summary>
        byte status;

        /// <summary>
        /// Leaves the strings null, the ID and status 0, and InsertionDate at DateTime.MinValue.
        /// </summary>
        public Album() { }

        public Album(string albumName, string description, string picture, DateTime insertionDate, byte status)
        {
            this.AlbumName = albumName;
            this.Description = description;
            this.Picture = picture;
            this.InsertionDate = insertionDate;
            this.Status = status;
        }

        public Album(int albumID, string albumName, string description, string picture, DateTime insertionDate, byte status)
        {
            this.AlbumID = albumID;
            this.AlbumName = albumName;
            this.Description = description;
            this.Picture = picture;
            this.InsertionDate = insertionDate;
            this.Status = status;
        }

        public int AlbumID
        {
            get { return albumID; }
            set { albumID = value; }
        }

        public string AlbumName
        {
            get { return albumName; }
            set { albumName = value; }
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
        /// Only suppresses finalization. No fields are released, so the object stays fully usable
        /// after the call.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
