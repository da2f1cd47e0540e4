/*
 * Maps photo rows between SQL Server stored procedures and Photo objects, using SqlHelper on the
 * SyveLiaCom connection string. There is one public read; the rest are admin reads and writes.
 * Reads copy DataTable columns into new Photo objects, writing album fields through photo.Album,
 * and return null when nothing comes back or any exception occurs. Insert returns the scalar the
 * procedure yields, while update, status and delete return the row count; each of them returns -1
 * after a caught exception. The reads map different column sets, so which Photo fields stay empty
 * depends on the method that built the object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SyveLia.Core.Layer.Objects;
using SyveLia.Core.Layer.Collections;

namespace SyveLia.Data.Layer
{
    public class Photos
    {

        #region Tanimlamalar

        /// <summary>
        /// These fields are the latest call's working values. Each read resets the field it
        /// returns, and each write assigns result in both the try and the catch.
        /// </summary>
        private DataTable dt = null;
        private PhotoCollection photoCollection = null;
        private Photo photo = null;
        private int result = -1;

        #endregion

        #region Web Methods

        /// <summary>
        /// Maps exactly the same columns as AdminGetPhotos(albumID) but calls a different
        /// procedure, so the two procedures decide which rows each list contains.
        /// </summary>
        public PhotoCollection WebGetPhotos(int albumID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@AlbumID",albumID)
                                        };

                dt = SqlHelper.ExecuteDataset(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetPhotosOfAlbum", sqlparam).Tables[0];
                // When no rows come back, the collection is not built here and the method
                // returns null.
                photoCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    photoCollection = new PhotoCollection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Setting photo.Album.AlbumID requires a new Photo to already hold an
                        // Album object. Otherwise the exception is caught and the method returns
                        // null.
                        photo = new Photo();
                        photo.PhotoID = Convert.ToInt32(dt.Rows[i]["PhotoID"].ToString());
                        photo.Album.AlbumID = Convert.ToInt32(dt.Rows[i]["AlbumID"].ToString());
                        photo.Album.AlbumName = dt.Rows[i]["AlbumName"].ToString();
                        photo.PhotoName = dt.Rows[i]["PhotoName"].ToString();
                        photo.Description = dt.Rows[i]["Description"].ToString();
                        // Convert.ToByte rejects values outside 0 to 255, and an empty Status
                        // fails to parse. Either case discards the whole collection, not just the
                        // row.
                        photo.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());
                        photoCollection.Add(photo);
                    }
                }
            }
            catch (Exception)
            {
                photoCollection = null;
            }
            return photoCollection;
        }

        #endregion

        #region Admin Methods

        /// <summary>
        /// The per-album admin list, mapped column for column like WebGetPhotos, including
        /// Description and Status.
        /// </summary>
        public PhotoCollection AdminGetPhotos(int albumID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@AlbumID",albumID)
                                        };

                dt = SqlHelper.ExecuteDataset(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetPhotosOfAlbum", sqlparam).Tables[0];
                photoCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    photoCollection = new PhotoCollection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        photo = new Photo();
                        photo.PhotoID = Convert.ToInt32(dt.Rows[i]["PhotoID"].ToString());
                        photo.Album.AlbumID = Convert.ToInt32(dt.Rows[i]["AlbumID"].ToString());
                        photo.Album.AlbumName = dt.Rows[i]["AlbumName"].ToString();
                        photo.PhotoName = dt.Rows[i]["PhotoName"].ToString();
                        photo.Description = dt.Rows[i]["Description"].ToString();
                        photo.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());
                        photoCollection.Add(photo);
                    }
                }
            }
            catch (Exception)
            {
                photoCollection = null;
            }
            return photoCollection;
        }
        /// <summary>
        /// Lists photos from every album the procedure returns, with no parameters. Description and
        /// Picture are not read, so callers that need them must use AdminGetPhotoDetails.
        /// </summary>
        public PhotoCollection AdminGetPhotos()
        {
            try
            {
                dt = SqlHelper.ExecuteDataset(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetPhotos").Tables[0];
                photoCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    photoCollection = new PhotoCollection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        photo = new Photo();
                        photo.PhotoID = Convert.ToInt32(dt.Rows[i]["PhotoID"].ToString());
                        photo.Album.AlbumID = Convert.ToInt32(dt.Rows[i]["AlbumID"].ToString());
                        photo.Album.AlbumName = dt.Rows[i]["AlbumName"].ToString();
                        photo.PhotoName = dt.Rows[i]["PhotoName"].ToString();
                        photo.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());
                        photoCollection.Add(photo);
                    }
                }
            }
            catch (Exception)
            {
                photoCollection = null;
            }
            return photoCollection;
        }

        /// <summary>
        /// This is the only read that fills Picture. It skips AlbumName, so Album carries just its
        /// ID, and only row 0 is mapped.
        /// </summary>
        public Photo AdminGetPhotoDetails(int PhotoID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@PhotoID",PhotoID)
                                        };

                dt = SqlHelper.ExecuteDataset(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetPhotoDetails", sqlparam).Tables[0];
                // When no row matches, the result is null.
                photo = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    photo = new Photo();
                    photo.PhotoID = Convert.ToInt32(dt.Rows[0]["PhotoID"].ToString());
                    photo.Album.AlbumID = Convert.ToInt32(dt.Rows[0]["AlbumID"].ToString());
                    photo.Description = dt.Rows[0]["Description"].ToString();
                    photo.PhotoName = dt.Rows[0]["PhotoName"].ToString();
                    photo.Picture = dt.Rows[0]["Picture"].ToString();
                    photo.Status = Convert.ToByte(dt.Rows[0]["Status"].ToString());
                }
            }
            catch (Exception)
            {
                photo = null;
            }
            return photo;
        }

        /// <summary>
        /// Uses ExecuteScalar rather than ExecuteNonQuery, so the result is the first column of the
        /// first row the procedure returns, not a row count. PhotoID and Status are not sent.
        /// </summary>
        public int AdminInsertPhoto(Photo photo)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@PhotoName",photo.PhotoName),
                                            new SqlParameter("@Picture",photo.Picture),
                                            new SqlParameter("@Description",photo.Description),
                                            new SqlParameter("@AlbumID",photo.Album.AlbumID)
                                        };

                // "0" plus null gives "0", so a call that returns no row yields 0, while 37
                // becomes "037" and parses to 37. A non-numeric or negative scalar fails to parse
                // and becomes -1 through the catch.
                result = Convert.ToInt32("0" + SqlHelper.ExecuteScalar(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminInsertPhoto", sqlparam));
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// PhotoID is sent with the editable fields, including Picture. Status is left out and is
        /// set through AdminUpdatePhotoStatus. A null photo or null Album ends in the catch and
        /// returns -1.
        /// </summary>
        public int AdminUpdatePhoto(Photo photo)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@PhotoID",photo.PhotoID),
                                            new SqlParameter("@PhotoName",photo.PhotoName),
                                            new SqlParameter("@Picture",photo.Picture),
                                            new SqlParameter("@Description",photo.Description),
                                            new SqlParameter("@AlbumID",photo.Album.AlbumID)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdatePhoto", sqlparam);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Returns the rows affected, so 0 means no row changed when the procedure reports counts.
        /// </summary>
        public int AdminUpdatePhotoStatus(int photoID, byte status)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@PhotoID",photoID),
                                            new SqlParameter("@Status",status)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdatePhotoStatus", sqlparam);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Returns the rows affected, or -1 after a caught exception. A procedure that suppresses
        /// counts also yields -1, so that value alone does not prove a failure.
        /// </summary>
        public int AdminDeletePhoto(int photoID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@PhotoID",photoID)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminDeletePhoto", sqlparam);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        #endregion

    }
}
