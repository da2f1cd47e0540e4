/*
 * Reads content rows from SQL Server stored procedures into Content objects for the public pages
 * and the admin area, and runs the procedures that add, edit, hide or delete them. Each method
 * builds its SqlParameter array and calls SqlHelper with ConnectionString.SyveLiaCom. Read methods
 * then copy named columns into new Content objects. Write methods return the count that
 * ExecuteNonQuery reports. Paged reads expect a second result table whose first cell is the total
 * row count, passed back through the ref TotalCount argument. Every method catches all exceptions
 * and reports failure as null or -1, so callers must check the return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SyveLia.Core.Layer.Objects;
using SyveLia.Core.Layer.Collections;

namespace SyveLia.Data.Layer
{
    /// <summary>
    /// The fields are shared scratch slots, and every call overwrites the ones it uses. What they
    /// hold after a call therefore belongs to that call only, so one instance should serve one call
    /// at a time.
    /// </summary>
    public class Contents : IDisposable
    {
        /// <summary>
        /// Holds the whole result of the latest Web-region read. GetContentArchive and the Admin
        /// reads keep only table 0, in dt.
        /// </summary>
        DataSet ds;
        DataTable dt;
        ContentCollection contentCollection;
        Content content;
        /// <summary>
        /// Holds the affected-row count from the latest ExecuteNonQuery, or -1 after a caught
        /// exception.
        /// </summary>
        int result;

        #region "  Web  "
        /// <summary>
        /// Gets all contents.
        /// </summary>       
        /// <param name="ActivePage"></param>
        /// <returns></returns>
        public ContentCollection GetContents(int ActivePage, ref int TotalCount)
        {
            // A failed call, a missing column or a failed conversion all land in the catch below.
            // One bad row therefore turns the whole page into null, not a shorter list.
            try
            {
                SqlParameter[] parameterArray =
                new SqlParameter[]
                {
                    new SqlParameter("@ActivePage",ActivePage)
                };
                // The procedure is expected to return the page rows in table 0 and the total in
                // table 1. Only ActivePage is sent, so the number of rows per page is not set
                // here.
                ds = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetContents", parameterArray);
                // With no rows the collection stays null and TotalCount keeps the value the
                // caller passed in.
                contentCollection = null;
                // The checks run left to right, so a null DataSet or one with no tables is never
                // indexed. An empty table 0 skips both the rows and the count.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    contentCollection = new ContentCollection();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        content = new Content();
                        // Each value goes through ToString before conversion. A database NULL
                        // therefore becomes an empty string, Convert.ToInt32 throws
                        // FormatException, and the catch turns the result into null.
                        content.ContentID = Convert.ToInt32(ds.Tables[0].Rows[i]["ContentId"].ToString());
                        content.Contents = ds.Tables[0].Rows[i]["Contents"].ToString();
                        content.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                        // The date is turned into text and parsed back with Convert.ToDateTime,
                        // which uses the current culture's date format.
                        content.InsertionDate = Convert.ToDateTime(ds.Tables[0].Rows[i]["InsertionDate"].ToString());
                        content.Category.CategoryName = ds.Tables[0].Rows[i]["CategoryName"].ToString();
                        content.Category.CategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["CategoryID"].ToString());
                        content.Category.ParentCategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["ParentCategoryID"].ToString());
                        contentCollection.Add(content);
                    }
                    // The "0" prefix makes a NULL count, whose text is empty, parse as 0. A count
                    // of 57 becomes "057" and parses as 57. If table 1 is missing, the indexer
                    // throws, the catch discards the rows already read, and TotalCount stays as
                    // passed in.
                    TotalCount = Convert.ToInt32("0" + ds.Tables[1].Rows[0][0]);
                }
            }
            catch (Exception)
            {
                // Callers must treat null as a failure, or as no rows.
                contentCollection = null;
            }
            return contentCollection;
        }

        /// <summary>
        /// Gets the contents of category.
        /// </summary>
        /// <param name="ActivePage">The active page.</param>
        /// <param name="CategoryID">The category ID.</param>
        /// <returns></returns>
        public ContentCollection GetContentsOfCategory(int ActivePage, int CategoryID, ref int TotalCount)
        {
            try
            {
                SqlParameter[] parameterArray =
                new SqlParameter[]
                {
                    new SqlParameter("@ActivePage",ActivePage),
                    new SqlParameter("@CategoryID",CategoryID)
                };
                // Same flow as GetContents, with CategoryID as a second parameter. Table 0 must
                // carry the same seven columns and table 1 the total.
                ds = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetContentsOfCategory", parameterArray);
                contentCollection = null;
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    contentCollection = new ContentCollection();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        content = new Content();
                        content.ContentID = Convert.ToInt32(ds.Tables[0].Rows[i]["ContentId"].ToString());
                        content.Contents = ds.Tables[0].Rows[i]["Contents"].ToString();
                        content.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                        content.InsertionDate = Convert.ToDateTime(ds.Tables[0].Rows[i]["InsertionDate"].ToString());
                        content.Category.CategoryName = ds.Tables[0].Rows[i]["CategoryName"].ToString();
                        content.Category.CategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["CategoryID"].ToString());
                        content.Category.ParentCategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["ParentCategoryID"].ToString());
                        contentCollection.Add(content);
                    }
                    // TotalCount is written only after every row converted; a failure earlier in
                    // the loop leaves it unchanged.
                    TotalCount = Convert.ToInt32("0" + ds.Tables[1].Rows[0][0]);
                }
            }
            catch (Exception)
            {
                contentCollection = null;
            }
            return contentCollection;
        }

        /// <summary>
        /// Gets the contents of archive.
        /// </summary>
        /// <param name="ActivePage">The active page.</param>
        /// <param name="Month">The month.</param>
        /// <param name="Year">The year.</param>
        /// <returns></returns>
        public ContentCollection GetContentsOfArchive(int ActivePage, int Month, int Year, ref int TotalCount)
        {
            try
            {
                SqlParameter[] parameterArray =
                new SqlParameter[]
                {
                    new SqlParameter("@ActivePage",ActivePage),
                    new SqlParameter("@Month",Month),
                    new SqlParameter("@Year",Year)
                };
                // Month and Year go to the procedure as plain integers with no range check here,
                // so values such as 13 or 0 are the procedure's concern.
                ds = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetContentsOfArchive", parameterArray);
                contentCollection = null;
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    contentCollection = new ContentCollection();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        content = new Content();
                        content.ContentID = Convert.ToInt32(ds.Tables[0].Rows[i]["ContentId"].ToString());
                        content.Contents = ds.Tables[0].Rows[i]["Contents"].ToString();
                        content.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                        content.InsertionDate = Convert.ToDateTime(ds.Tables[0].Rows[i]["InsertionDate"].ToString());
                        content.Category.CategoryName = ds.Tables[0].Rows[i]["CategoryName"].ToString();
                        content.Category.CategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["CategoryID"].ToString());
                        content.Category.ParentCategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["ParentCategoryID"].ToString());
                        contentCollection.Add(content);
                    }
                    // Same "0"-prefix parse: a NULL total gives 0, not an exception.
                    TotalCount = Convert.ToInt32("0" + ds.Tables[1].Rows[0][0]);
                }
            }
            catch (Exception)
            {
                contentCollection = null;
            }
            return contentCollection;
        }

        /// <summary>
        /// Gets the articles.
        /// </summary>
        /// <param name="ActivePage">The active page.</param>
        /// <returns></returns>
        public ContentCollection GetArticles(int ActivePage, int CategoryID, ref int TotalCount)
        {
            try
            {
                SqlParameter[] parameterArray =
                new SqlParameter[]
                {
                    new SqlParameter("@ActivePage",ActivePage),
                    new SqlParameter("@CategoryID",CategoryID)
                };
                // Unlike the other paged reads, rows here must carry a Summary column.
                // ParentCategoryID is not read, so it keeps whatever value a new Content gives it.
                ds = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetArticles", parameterArray);
                contentCollection = null;
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    contentCollection = new ContentCollection();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        content = new Content();
                        content.ContentID = Convert.ToInt32(ds.Tables[0].Rows[i]["ContentId"].ToString());
                        // A missing Summary column throws and the whole page comes back null.
                        content.Summary = ds.Tables[0].Rows[i]["Summary"].ToString();
                        content.Contents = ds.Tables[0].Rows[i]["Contents"].ToString();
                        content.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                        content.InsertionDate = Convert.ToDateTime(ds.Tables[0].Rows[i]["InsertionDate"].ToString());
                        content.Category.CategoryName = ds.Tables[0].Rows[i]["CategoryName"].ToString();
                        content.Category.CategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["CategoryID"].ToString());
                        contentCollection.Add(content);
                    }
                    TotalCount = Convert.ToInt32("0" + ds.Tables[1].Rows[0][0]);
                }
            }
            catch (Exception)
            {
                contentCollection = null;
            }
            return contentCollection;
        }

        /// <summary>
        /// Searches the content.
        /// </summary>
        /// <param name="ActivePage">The active page.</param>
        /// <param name="Keyword">The keyword.</param>
        /// <returns></returns>
        public ContentCollection SearchContent(int ActivePage, string Keyword, ref int TotalCount)
        {
            try
            {
                // Keyword travels as a parameter value and is not spliced into SQL text, so any
                // matching rule lives in the procedure.
                SqlParameter[] parameterArray =
                new SqlParameter[]
                {
                    new SqlParameter("@ActivePage",ActivePage),
                    new SqlParameter("@Keyword",Keyword)
                };
                // Expects the same two result tables as GetContents: rows first, then the total.
                ds = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebSearchContent", parameterArray);
                contentCollection = null;
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    contentCollection = new ContentCollection();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        content = new Content();
                        content.ContentID = Convert.ToInt32(ds.Tables[0].Rows[i]["ContentId"].ToString());
                        content.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                        content.Contents = ds.Tables[0].Rows[i]["Contents"].ToString();
                        content.InsertionDate = Convert.ToDateTime(ds.Tables[0].Rows[i]["InsertionDate"].ToString());
                        content.Category.CategoryName = ds.Tables[0].Rows[i]["CategoryName"].ToString();
                        content.Category.CategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["CategoryID"].ToString());
                        content.Category.ParentCategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["ParentCategoryID"].ToString());
                        contentCollection.Add(content);
                    }
                    TotalCount = Convert.ToInt32("0" + ds.Tables[1].Rows[0][0]);
                }
            }
            catch (Exception)
            {
                contentCollection = null;
            }
            return contentCollection;
        }

        /// <summary>
        /// Webs the get rss contents.
        /// </summary>
        /// <returns></returns>
        public ContentCollection WebGetRssContents()
        {
            try
            {
                // This overload sends no parameters and reads no count table. Every row of table 0
                // becomes a Content, with no paging.
                ds = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetRssContents");
                contentCollection = null;
                // Table 0 is the only table touched, so a second table would be ignored.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    contentCollection = new ContentCollection();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        content = new Content();
                        content.ContentID = Convert.ToInt32(ds.Tables[0].Rows[i]["ContentId"].ToString());
                        content.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                        content.Contents = ds.Tables[0].Rows[i]["Contents"].ToString();
                        content.InsertionDate = Convert.ToDateTime(ds.Tables[0].Rows[i]["InsertionDate"].ToString());
                        content.Category.CategoryName = ds.Tables[0].Rows[i]["CategoryName"].ToString();
                        content.Category.CategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["CategoryID"].ToString());
                        content.Category.ParentCategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["ParentCategoryID"].ToString());
                        contentCollection.Add(content);
                    }
                }
            }
            catch (Exception)
            {
                contentCollection = null;
            }
            return contentCollection;
        }

        /// <summary>
        /// Gets all contents.
        /// </summary>
        /// <returns></returns>
        public ContentCollection GetAllContents(int ParentCategoryID)
        {
            try
            {
                SqlParameter[] parameterArray =
                new SqlParameter[]
                {
                    new SqlParameter("@ParentCategoryID",ParentCategoryID)
                };
                // Only ContentId, ParentCategoryID and Title are read, so the other Content
                // properties keep their defaults. There is no TotalCount and no paging.
                ds = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetAllContents", parameterArray);
                contentCollection = null;
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    contentCollection = new ContentCollection();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        content = new Content();
                        content.ContentID = Convert.ToInt32(ds.Tables[0].Rows[i]["ContentId"].ToString());
                        content.Category.ParentCategoryID = Convert.ToInt32(ds.Tables[0].Rows[i]["ParentCategoryID"].ToString());
                        content.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                        contentCollection.Add(content);
                    }
                }
            }
            catch (Exception)
            {
                contentCollection = null;
            }
            return contentCollection;
        }

        /// <summary>
        /// Gets the content detail.
        /// </summary>
        /// <param name="ContentID">The content ID.</param>
        /// <returns></returns>
        public Content GetContentDetail(int ContentID)
        {
            try
            {
                SqlParameter[] parameterArray =
                new SqlParameter[]
                {
                    new SqlParameter("@ContentID",ContentID)   
                };

                // Shares the ds and content fields with the list methods, so a later call on this
                // instance replaces them.
                ds = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetContentDetail", parameterArray);
                // When no row comes back, the method returns null.
                content = null;
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    content = new Content();
                    // Only row 0 is mapped; any further rows in table 0 are ignored.
                    content.ContentID = Convert.ToInt32(ds.Tables[0].Rows[0]["ContentId"].ToString());
                    content.Category.ParentCategoryID = Convert.ToInt32(ds.Tables[0].Rows[0]["ParentCategoryID"].ToString());
                    content.Contents = ds.Tables[0].Rows[0]["Contents"].ToString();
                    content.Title = ds.Tables[0].Rows[0]["Title"].ToString();
                    content.InsertionDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["InsertionDate"].ToString());
                    content.Category.CategoryID = Convert.ToInt32(ds.Tables[0].Rows[0]["CategoryID"].ToString());
                    content.Category.CategoryName = ds.Tables[0].Rows[0]["CategoryName"].ToString();
                }
            }
            catch (Exception)
            {
                // Null means no row, or the read or a conversion failed.
                content = null;
            }
            return content;
        }

        /// <summary>
        /// Gets the content archive.
        /// </summary>
        /// <returns></returns>
        public DataTable GetContentArchive()
        {
            try
            {
                // Returns table 0 as it comes, with no mapping. If the call returns null or no
                // tables, the indexer throws and the catch yields null.
                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetContentArchive").Tables[0];
            }
            catch (Exception)
            {
                dt = null;
            }
            return dt;
        }

        /// <summary>
        /// Inserts the content hit.
        /// </summary>
        /// <param name="contentID">The content ID.</param>
        public int InsertContentHit(int contentID)
        {
            try
            {
                SqlParameter[] parameterArray =
                 new SqlParameter[]
                {
                    new SqlParameter("@ContentID",contentID)                    
                };
                // ExecuteNonQuery returns the affected-row count from the procedure. -1 here marks
                // a caught exception.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebInsertContentHit", parameterArray);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        #endregion

        #region " Admin "

        /// <summary>
        /// Gets all contents.
        /// </summary>       
        /// <param name="Keyword">The keyword.</param>
        /// <returns></returns>
        public ContentCollection AdminGetContents(string Keyword)
        {
            try
            {
                SqlParameter[] parameterArray =
                new SqlParameter[]
                {
                    new SqlParameter("@Keyword",Keyword)
                };
                // Tables[0] is taken straight off the call, so a null DataSet or one with no
                // tables throws into the catch. The dt null check below guards only the table
                // itself.
                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetContents", parameterArray).Tables[0];
                contentCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    contentCollection = new ContentCollection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        content = new Content();
                        content.ContentID = Convert.ToInt32(dt.Rows[i]["ContentID"].ToString());
                        content.InsertionDate = Convert.ToDateTime(dt.Rows[i]["InsertionDate"].ToString());
                        content.Category.CategoryID = Convert.ToInt32(dt.Rows[i]["CategoryID"].ToString());
                        content.Category.CategoryName = dt.Rows[i]["CategoryName"].ToString();
                        content.Title = dt.Rows[i]["Title"].ToString();
                        // Convert.ToByte accepts 0 to 255. Any other Status value throws
                        // OverflowException, and the whole list becomes null.
                        content.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());

                        contentCollection.Add(content);
                    }
                }
            }
            catch (Exception)
            {
                contentCollection = null;
            }
            return contentCollection;
        }

        /// <summary>
        /// Admins the get content details.
        /// </summary>
        /// <param name="ContentID">The content ID.</param>
        /// <returns></returns>
        public Content AdminGetContentDetails(int ContentID)
        {
            try
            {
                SqlParameter[] parameterArray =
                new SqlParameter[]
                {
                    new SqlParameter("@ContentID",ContentID)   
                };
                // Same direct Tables[0] access as AdminGetContents: a missing table ends in the
                // catch and returns null.
                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetContentDetails", parameterArray).Tables[0];
                content = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    content = new Content();

                    // Reads only the five fields that AdminUpdateContent later sends back.
                    // InsertionDate, Status and CategoryName are left at their defaults.
                    content.ContentID = Convert.ToInt32(dt.Rows[0]["ContentID"].ToString());
                    content.Category.CategoryID = Convert.ToInt32(dt.Rows[0]["CategoryID"].ToString());
                    content.Title = dt.Rows[0]["Title"].ToString();
                    content.Summary = dt.Rows[0]["Summary"].ToString();
                    content.Contents = dt.Rows[0]["Contents"].ToString();
                }
            }
            catch (Exception)
            {
                content = null;
            }
            return content;
        }

        /// <summary>
        /// Inserts the content.
        /// </summary>
        /// <param name="content">The content.</param>
        public int AdminInsertContent(Content content)
        {
            try
            {
                // A null content, or a null Category, throws inside the try, and the method
                // returns -1. No ContentID is sent.
                SqlParameter[] parameterArray =
                  new SqlParameter[]
                {
                    new SqlParameter("@CategoryID",content.Category.CategoryID),
                    new SqlParameter("@Contents",content.Contents),
                    new SqlParameter("@Title",content.Title),
                    new SqlParameter("@Summary",content.Summary)                   
                };
                // The return is the affected-row count from ExecuteNonQuery, not the ID of the new
                // row.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminInsertContent", parameterArray);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Updates the content.
        /// </summary>
        /// <param name="content">The content.</param>
        public int AdminUpdateContent(Content content)
        {
            try
            {
                // Sends the same five fields that AdminGetContentDetails reads, with ContentID
                // identifying the row.
                SqlParameter[] parameterArray =
                  new SqlParameter[]
                {
                    new SqlParameter("@ContentID",content.ContentID),
                    new SqlParameter("@CategoryID",content.Category.CategoryID),
                    new SqlParameter("@Contents",content.Contents),
                    new SqlParameter("@Title",content.Title),
                    new SqlParameter("@Summary",content.Summary)                   
                };
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateContent", parameterArray);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Admins the update content status.
        /// </summary>
        /// <param name="contentID">The content ID.</param>
        /// <param name="status">The status.</param>
        public int AdminUpdateContentStatus(int contentID, byte status)
        {
            try
            {
                // status is a byte, so SqlParameter infers a TinyInt parameter from it.
                SqlParameter[] parameterArray =
                  new SqlParameter[]
                {
                    new SqlParameter("@ContentID",contentID),
                    new SqlParameter("@Status",status)
                };
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateContentStatus", parameterArray);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Admins the delete content.
        /// </summary>
        /// <param name="contentID">The content ID.</param>
        public int AdminDeleteContent(int contentID)
        {
            try
            {
                SqlParameter[] parameterArray =
                  new SqlParameter[]
                {
                    new SqlParameter("@ContentID",contentID)   
                };
                // -1 means the call threw; any other value is what ExecuteNonQuery reported.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminDeleteContent", parameterArray);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Only tells the garbage collector to skip finalization; no field is cleared or disposed.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
