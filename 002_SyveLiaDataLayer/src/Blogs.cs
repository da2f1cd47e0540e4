/*
 * Maps the blog stored procedures to BlogCollection and Blog objects and back. Reads take the
 * first table of a SqlHelper DataSet and copy its rows; WebGetBlogs leaves Status unset, while
 * AdminGetBlogs fills it. Writes send Blog fields as named parameters and return the
 * ExecuteNonQuery count, or -1 on any exception. Every method swallows its exception, so callers
 * learn of a failure only through null or -1.
 */
using System;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using System.Data.SqlClient;

namespace SyveLia.Data.Layer
{
    /// <summary>
    /// Results are kept in instance fields, and an empty result returns null.
    /// </summary>
    public class Blogs: IDisposable
    {
        /// <summary>
        /// Scratch table shared by all reads and overwritten by each one, so two threads on one
        /// instance would race on it.
        /// </summary>
        DataTable dt;
        BlogCollection blogCollection;
        /// <summary>
        /// Per-row object. A new Blog is created on each iteration, which keeps earlier entries in
        /// the list intact.
        /// </summary>
        Blog blog;
        int result;

        public BlogCollection WebGetBlogs()
        {
            {
                try
                {
                    // If the procedure returns no result set, Tables[0] throws and the catch
                    // returns null.
                    dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                                  CommandType.StoredProcedure,
                                                  "WebGetBlogs").Tables[0];

                    // Cleared before the row check, so an empty result returns null rather than
                    // the previous call's list.
                    blogCollection = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        blogCollection = new BlogCollection();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            blog = new Blog();
                            // A DBNull or non-numeric BlogId throws here, and the catch turns the
                            // whole list into null.
                            blog.BlogID = Convert.ToInt32(dt.Rows[i]["BlogId"].ToString());
                            blog.BlogName = dt.Rows[i]["BlogName"].ToString();
                            // Link is copied as text without any check; a DBNull value becomes an
                            // empty string.
                            blog.Link = dt.Rows[i]["Link"].ToString();

                            blogCollection.Add(blog);
                        }
                    }
                }
                catch (Exception ex)
                {
                    blogCollection = null;
                }

                return blogCollection;
            }
        }
        /// <summary>
        /// Admin variant of WebGetBlogs that also reads Status. A Status outside 0 to 255 throws
        /// OverflowException, and the call returns null.
        /// </summary>
        public BlogCollection AdminGetBlogs()
        {
            {
                try
                {
                    dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                                  CommandType.StoredProcedure,
                                                  "AdminGetBlogs").Tables[0];

                    blogCollection = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        blogCollection = new BlogCollection();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            blog = new Blog();
                            blog.BlogID = Convert.ToInt32(dt.Rows[i]["BlogId"].ToString());
                            blog.BlogName = dt.Rows[i]["BlogName"].ToString();
                            blog.Link = dt.Rows[i]["Link"].ToString();
                            blog.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());

                            blogCollection.Add(blog);
                        }
                    }
                }
                catch (Exception ex)
                {
                    blogCollection = null;
                }

                return blogCollection;
            }
        }

        /// <summary>
        /// Only the first row is read and Status is left unset; a missing blog returns null.
        /// </summary>
        public Blog AdminGetBlogDetails(int BlogID)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@BlogID", BlogID)
                                            };

                // A DataSet with no tables makes Tables[0] throw, which also ends in null.
                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                              CommandType.StoredProcedure,
                                              "AdminGetBlogDetails",
                                              parameters).Tables[0];

                blog = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    blog = new Blog();
                    blog.BlogID = Convert.ToInt32(dt.Rows[0]["BlogId"].ToString());
                    blog.BlogName = dt.Rows[0]["BlogName"].ToString();
                    blog.Link = dt.Rows[0]["Link"].ToString();
                }
            }
            catch (Exception ex)
            {
                blog = null;
            }

            return blog;
        }

        /// <summary>
        /// Unlike Albums.AdminInsertAlbum, this uses ExecuteNonQuery, so the result is the reported
        /// row count rather than a scalar the procedure selects.
        /// </summary>
        public int AdminInsertBlog(Blog blog)
        {
            try
            {
                // BlogID and Status are not sent on insert. The blog parameter hides the blog
                // field, so only the caller's object is read.
                SqlParameter[] parameters = {
                                                new SqlParameter("@BlogName", blog.BlogName),
                                                new SqlParameter("@Link", blog.Link)
                                            };

                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminInsertBlog",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Sends the name and link for the row with BlogID. Status is not among the parameters; it
        /// changes only through AdminUpdateBlogStatus.
        /// </summary>
        public int AdminUpdateBlog(Blog blog)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@BlogID", blog.BlogID),
                                                new SqlParameter("@BlogName", blog.BlogName),
                                                new SqlParameter("@Link", blog.Link)
                                            };

                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminUpdateBlog",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }

        public int AdminUpdateBlogStatus(int blogID, byte status)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@BlogID", blogID),
                                                new SqlParameter("@Status", status)
                                            };
                // Status is sent unchanged as a byte, the same type AdminGetBlogs converts it back
                // to.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminUpdateBlogStatus",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }

        public int AdminDeleteBlog(int blogID)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@BlogID", blogID)
                                            };

                // The result is the ExecuteNonQuery count, or -1 from the catch when the delete
                // throws.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminDeleteBlog",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Tells the runtime not to run a finalizer for this object. The class declares none
            // and holds no unmanaged resources, so Dispose has nothing else to do.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
