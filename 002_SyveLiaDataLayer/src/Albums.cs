/*
 * Wraps the album stored procedures. Each method makes one SqlHelper call using
 * ConnectionString.SyveLiaCom, then either copies result rows into Album objects or returns a
 * number. Read methods turn the first table of the returned DataSet into an AlbumCollection or a
 * single Album. Any exception, including one bad value in one row, makes a read return null. Write
 * methods return what the database reports, or -1 when the call throws. No method needs another to
 * run first, because each assigns the shared field it returns before returning it.
 */
using System;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using System.Data.SqlClient;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Data.Layer
{
    /// <summary>
    /// Like Categories, results live in instance fields, and a query with no rows returns null.
    /// </summary>
    public class Albums: IDisposable
    {
        /// <summary>
        /// Holds the first table of the latest read. Each read call replaces it, and nothing clears
        /// it afterwards.
        /// </summary>
        DataTable dt;
        AlbumCollection albumCollection;
        /// <summary>
        /// Reused as the row being built in the read loops. Each iteration assigns a new Album, so
        /// items already added to the collection are not overwritten.
        /// </summary>
        Album album;
        /// <summary>
        /// Return value of the latest write call. It is set in both the try path and the catch
        /// path.
        /// </summary>
        int result;

        /// <summary>
        /// Reads WebGetAlbums and fills Status as well; zero rows or any failure returns null.
        /// </summary>
        public AlbumCollection GetAlbums(){
            {
                try
                {
                    // Tables[0] expects at least one result set. If the procedure returns none,
                    // the indexer throws and the catch returns null.
                    dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                                  CommandType.StoredProcedure,
                                                  "WebGetAlbums").Tables[0];

                    // Reset before the row check, so a collection left over from an earlier call
                    // is never returned here.
                    albumCollection = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        albumCollection = new AlbumCollection();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            album = new Album();
                            // Each value goes through ToString before conversion. A DBNull ID
                            // therefore becomes an empty string, Convert.ToInt32 throws
                            // FormatException, and the whole call returns null instead of skipping
                            // that row.
                            album.AlbumID = Convert.ToInt32(dt.Rows[i]["AlbumID"].ToString());
                            // DBNull text columns become empty strings through ToString, so only
                            // the numeric columns can make a row fail.
                            album.AlbumName = dt.Rows[i]["AlbumName"].ToString();
                            album.Description = dt.Rows[i]["Description"].ToString();
                            album.Picture = dt.Rows[i]["Picture"].ToString();
                            // Status must fit in a byte. A stored 300, for example, makes
                            // Convert.ToByte throw OverflowException, and the method returns null.
                            album.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());

                            albumCollection.Add(album);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, from the connection to a conversion, discards the partly built
                    // collection.
                    albumCollection = null;
                }

                return albumCollection;
            }
        }

        /// <summary>
        /// Same row mapping as GetAlbums, including Status, but it reads the AdminGetAlbums
        /// procedure. An empty result or any exception returns null.
        /// </summary>
        public AlbumCollection AdminGetAlbums()
        {
            {
                try
                {
                    dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                                  CommandType.StoredProcedure,
                                                  "AdminGetAlbums").Tables[0];

                    albumCollection = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        albumCollection = new AlbumCollection();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            album = new Album();
                            album.AlbumID = Convert.ToInt32(dt.Rows[i]["AlbumID"].ToString()); 
                            album.AlbumName = dt.Rows[i]["AlbumName"].ToString();
                            album.Description = dt.Rows[i]["Description"].ToString();
                            album.Picture = dt.Rows[i]["Picture"].ToString();
                            album.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());

                            albumCollection.Add(album);
                        }
                    }
                }
                catch (Exception ex)
                {
                    albumCollection = null;
                }

                return albumCollection;
            }
        }

        /// <summary>
        /// Only the first matching row is read and Status is not filled; a missing album returns
        /// null.
        /// </summary>
        public Album AdminGetAlbumDetails(int AlbumID)
        {
            try
            {
                // The ID is sent as a typed parameter, not as text inside the command.
                SqlParameter[] parameters = {
                                                new SqlParameter("@AlbumID", AlbumID)
                                            };

                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                              CommandType.StoredProcedure,
                                              "AdminGetAlbumDetails",
                                              parameters).Tables[0];

                album = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    album = new Album();
                    album.AlbumID = Convert.ToInt32(dt.Rows[0]["AlbumID"].ToString());
                    album.AlbumName = dt.Rows[0]["AlbumName"].ToString();
                    album.Description = dt.Rows[0]["Description"].ToString();
                    album.Picture = dt.Rows[0]["Picture"].ToString();
                }
            }
            catch (Exception ex)
            {
                album = null;
            }

            return album;
        }

        /// <summary>
        /// The album parameter hides the album field, so this method reads only the caller's object
        /// and leaves the field as the last read left it.
        /// </summary>
        public int AdminInsertAlbum(Album album)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@AlbumName", album.AlbumName),
                                                new SqlParameter("@Description", album.Description),
                                                new SqlParameter("@Picture", album.Picture)
                                            };
                // The scalar is prefixed with "0" before parsing, so a null or DBNull result
                // becomes "0" and yields 0, and a scalar of 42 becomes "042" and yields 42. A
                // negative scalar such as -5 becomes "0-5", which Convert.ToInt32 rejects, so the
                // catch returns -1.
                result = Convert.ToInt32("0" + SqlHelper.ExecuteScalar(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminInsertAlbum",
                                                   parameters));
            }
            catch (Exception ex)
            {
                // -1 is the failure value for every write method in this class.
                result = -1;
            }

            return result;
        }

        public int AdminUpdateAlbum(Album album)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@AlbumID", album.AlbumID),
                                                new SqlParameter("@AlbumName", album.AlbumName),
                                                new SqlParameter("@Description", album.Description),
                                                new SqlParameter("@Picture", album.Picture)
                                            };

                // Unlike the insert, this returns the count from ExecuteNonQuery rather than a
                // scalar.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminUpdateAlbum",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }
            return result;
        }

        public int AdminUpdateAlbumStatus(int albumID, byte status)
        {
            try
            {
                // Status is sent as a byte, matching the byte the list methods read back.
                SqlParameter[] parameters = {
                                                new SqlParameter("@AlbumID", albumID),
                                                new SqlParameter("@Status", status)
                                            };
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminUpdateAlbumStatus",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }
            return result;
        }

        public int AdminDeleteAlbum(int albumID)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@AlbumID", albumID)
                                            };

                // The result is the ExecuteNonQuery count, or -1 from the catch when the call
                // throws.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminDeleteAlbum",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }
        #region IDisposable Members

        /// <summary>
        /// There is nothing to release: the class keeps no connection between calls, only plain
        /// fields.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
