/*
 * Maps comment rows between SQL Server stored procedures and Comment objects, using SqlHelper on
 * the SyveLiaCom connection string. The public methods count, add and list comments for one
 * content item. The admin methods list, fetch, add, edit, change the status of and delete
 * comments. Each method builds named SqlParameters, runs one procedure and converts the outcome:
 * reads copy DataTable columns into new Comment objects, and writes return ExecuteNonQuery's
 * count. Every exception inside a method is caught and turned into 0, -1 or null, so callers must
 * treat those values as the failure signal.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SyveLia.Core.Layer.Objects;
using SyveLia.Core.Layer.Collections;

namespace SyveLia.Data.Layer
{
    public class Comments
    {

        #region Tanimlamalar

        /// <summary>
        /// These fields hold only the latest call's working values. Each read resets the field it
        /// returns before filling it, so a failed call never hands back an object left by an
        /// earlier call.
        /// </summary>
        private CommentCollection commentCollection = null;
        private Comment comment = null;
        private DataTable dt = null;
        /// <summary>
        /// Starts at -1, the same value the write methods assign when they catch an exception.
        /// </summary>
        private int result = -1;

        #endregion

        #region Web Methods

        /// <summary>
        /// A caught exception returns 0, so a failure looks the same to the caller as a content
        /// item with no comments.
        /// </summary>
        public int GetCommentCount(int ContentID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@ContentID",ContentID)
                                        };

                // Prefixing "0" turns a null scalar into "0" and so 0, while 12 becomes "012" and
                // parses to 12. A negative value gives text like "0-5", which fails to parse and
                // falls into the catch.
                return Convert.ToInt32("0" + SqlHelper.ExecuteScalar(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetCommentCount", sqlparam));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// The parameter hides the comment field of the same name, so the field is untouched here.
        /// Status is not sent. A null comment or a null Content ends in the catch and returns -1.
        /// </summary>
        public int InsertComment(Comment comment)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@ContentID",comment.Content.ContentID),
                                            new SqlParameter("@NameSurname",comment.NameSurname),
                                            new SqlParameter("@Messages",comment.Messages),
                                            new SqlParameter("@Email",comment.Email),
                                            new SqlParameter("@UserIP",comment.UserIP)
                                        };

                // ExecuteNonQuery returns the rows affected as SQL Server reports them. A
                // procedure that suppresses counts also yields -1, so -1 alone does not prove an
                // exception occurred.
                return SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebInsertComment", sqlparam);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Subject is read only here, while ContentID, Title and Status are left unset. Returns
        /// null rather than an empty collection when no row comes back.
        /// </summary>
        public CommentCollection GetComments(int ContentID)
        {
            try
            {
                SqlParameter[] sqlparam ={ 
                                           new SqlParameter("@ContentID",ContentID)
                                        };

                // Tables[0] throws if the procedure returns no result set, and the catch then
                // gives null.
                dt = SqlHelper.ExecuteDataset(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetComments", sqlparam).Tables[0];
                commentCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    commentCollection = new CommentCollection();
                    // Rows keep the procedure's order. One unparsable value, such as an empty
                    // CommentID, throws and discards the whole list rather than just that row.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        comment = new Comment();
                        comment.CommentID = Convert.ToInt32(dt.Rows[i]["CommentID"].ToString());
                        comment.Email = dt.Rows[i]["Email"].ToString();
                        // Convert.ToDateTime parses this text with the current thread's culture.
                        comment.InsertionDate = Convert.ToDateTime(dt.Rows[i]["InsertionDate"].ToString());
                        comment.Messages = dt.Rows[i]["Messages"].ToString();
                        comment.NameSurname = dt.Rows[i]["NameSurname"].ToString();
                        comment.Subject = dt.Rows[i]["Subject"].ToString();
                        comment.UserIP = dt.Rows[i]["UserIP"].ToString();
                        commentCollection.Add(comment);
                    }
                }
            }
            catch (Exception)
            {
                commentCollection = null;
            }
            return commentCollection;
        }

        #endregion

        #region Admin Methods

        /// <summary>
        /// Unlike GetComments, this fills ContentID, Title and Status and skips Subject. It writes
        /// through comment.Content, so a new Comment must already hold a Content object, or the
        /// exception is caught and null is returned.
        /// </summary>
        public CommentCollection AdminGetComments(int ContentID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@ContentID",ContentID)
                                        };

                dt = SqlHelper.ExecuteDataset(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetComments", sqlparam).Tables[0];
                commentCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    commentCollection = new CommentCollection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        comment = new Comment();
                        comment.CommentID = Convert.ToInt32(dt.Rows[i]["CommentID"].ToString());
                        comment.Content.ContentID = Convert.ToInt32(dt.Rows[i]["ContentID"].ToString());
                        comment.Email = dt.Rows[i]["Email"].ToString();
                        comment.UserIP = dt.Rows[i]["UserIP"].ToString();
                        comment.Messages = dt.Rows[i]["Messages"].ToString();
                        comment.NameSurname = dt.Rows[i]["NameSurname"].ToString();
                        comment.Content.Title = dt.Rows[i]["Title"].ToString();
                        // Convert.ToByte accepts only 0 to 255; other Status text throws and the
                        // whole list becomes null.
                        comment.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());
                        comment.InsertionDate = Convert.ToDateTime(dt.Rows[i]["InsertionDate"].ToString());
                        commentCollection.Add(comment);
                    }
                }
            }
            catch (Exception)
            {
                commentCollection = null;
            }
            return commentCollection;
        }

        /// <summary>
        /// Returns only identity and author fields: Status, InsertionDate and Title are not read.
        /// With no matching row, null is returned.
        /// </summary>
        public Comment AdminGetCommentDetails(int CommentID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@CommentID",CommentID)
                                        };

                // Only row 0 is mapped; any further rows are ignored.
                dt = SqlHelper.ExecuteDataset(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetCommentDetails", sqlparam).Tables[0];
                comment = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    comment = new Comment();
                    comment.CommentID = Convert.ToInt32(dt.Rows[0]["CommentID"].ToString());
                    comment.Content.ContentID = Convert.ToInt32(dt.Rows[0]["ContentID"].ToString());
                    comment.Email = dt.Rows[0]["Email"].ToString();
                    comment.UserIP = dt.Rows[0]["UserIP"].ToString();
                    comment.Messages = dt.Rows[0]["Messages"].ToString();
                    comment.NameSurname = dt.Rows[0]["NameSurname"].ToString();
                }
            }
            catch (Exception)
            {
                comment = null;
            }
            return comment;
        }

        /// <summary>
        /// Sends the same five fields as InsertComment in another order. Stored procedure
        /// parameters bind by name, so the order has no effect.
        /// </summary>
        public int AdminInsertComment(Comment comment)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@ContentID",comment.Content.ContentID),
                                            new SqlParameter("@Email",comment.Email),
                                            new SqlParameter("@Messages",comment.Messages),
                                            new SqlParameter("@NameSurname",comment.NameSurname),
                                            new SqlParameter("@UserIP",comment.UserIP)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminInsertComment", sqlparam);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// CommentID is sent along with the editable fields. Status is not among them and changes
        /// only through AdminUpdateCommentStatus.
        /// </summary>
        public int AdminUpdateComment(Comment comment)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@CommentID",comment.CommentID),
                                            new SqlParameter("@ContentID",comment.Content.ContentID),
                                            new SqlParameter("@Email",comment.Email),
                                            new SqlParameter("@Messages",comment.Messages),
                                            new SqlParameter("@NameSurname",comment.NameSurname),
                                            new SqlParameter("@UserIP",comment.UserIP)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateComment", sqlparam);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        public int AdminUpdateCommentStatus(int commentID, byte status)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@CommentID",commentID),
                                            new SqlParameter("@Status",status)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateCommentStatus", sqlparam);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// When the procedure reports counts, a return of 0 means no row was affected; -1 follows a
        /// caught exception.
        /// </summary>
        public int AdminDeleteComment(int commentID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@CommentID",commentID)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminDeleteComment", sqlparam);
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
