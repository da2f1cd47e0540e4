/*
 * Reads and changes tag rows for the admin area through SQL Server stored procedures called with
 * SqlHelper and ConnectionString.SyveLiaCom. Reads copy TagId and TagName from table 0 into Tag
 * objects, and return null when there are no rows or any exception. Writes return the count
 * ExecuteNonQuery reports, or -1 when the call throws.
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
    /// The fields are overwritten by each call, so an instance should serve one call at a time.
    /// </summary>
    public class Tags
    {
        DataTable dt;
        TagCollection tagCollection;
        Tag tag;
        int result;

        /// <summary>
        /// Admins the get tags.
        /// </summary>
        /// <returns></returns>
        public TagCollection AdminGetTags()
        {
            // Returns null on any failure, and with no rows.
            try
            {
                // Tables[0] is taken directly, so a missing table throws into the catch before the
                // null check is reached.
                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetTags").Tables[0];
                tagCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    tagCollection = new TagCollection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        tag = new Tag();
                        // TagId goes through ToString, so a NULL id becomes an empty string.
                        // Convert.ToInt32 then throws, and the whole list is dropped.
                        tag.TagID = Convert.ToInt32(dt.Rows[i]["TagId"].ToString());
                        tag.TagName = dt.Rows[i]["TagName"].ToString();
                        tagCollection.Add(tag);
                    }
                }
            }
            catch (Exception)
            {
                tagCollection = null;
            }
            return tagCollection;
        }

        /// <summary>
        /// Admins the get tag details.
        /// </summary>
        /// <param name="TagID">The tag ID.</param>
        /// <returns></returns>
        public Tag AdminGetTagDetails(int TagID)
        {
            try
            {
                SqlParameter[] parameterArray =
                new SqlParameter[] 
                {
                    new SqlParameter("@TagID",TagID)
                };
                // Only row 0 is mapped; extra rows with the same TagID are ignored.
                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetTagDetails", parameterArray).Tables[0];
                // With no rows, the tag field stays null.
                tag = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    tag = new Tag();
                    tag.TagID = Convert.ToInt32(dt.Rows[0]["TagId"].ToString());
                    tag.TagName = dt.Rows[0]["TagName"].ToString();
                }
            }
            catch (Exception)
            {
                tag = null;
            }
            return tag;
        }

        /// <summary>
        /// Admins the insert tag.
        /// </summary>
        /// <param name="tag">The tag.</param>
        public int AdminInsertTag(Tag tag)
        {
            try
            {
                // Only TagName is sent, with no ID. A null tag throws inside the try and gives -1.
                SqlParameter[] parameterArray =
                   new SqlParameter[] 
                {
                    new SqlParameter("@TagName",tag.TagName)
                };
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminInsertTag", parameterArray);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Admins the update tag.
        /// </summary>
        /// <param name="tag">The tag.</param>
        public int AdminUpdateTag(Tag tag)
        {
            try
            {
                SqlParameter[] parameterArray =
                   new SqlParameter[] 
                {
                    new SqlParameter("@TagID",tag.TagID),
                    new SqlParameter("@TagName",tag.TagName)
                };
                // TagID identifies the row and TagName is the new value. The result is the
                // ExecuteNonQuery count, or -1 after an exception.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateTag", parameterArray);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Admins the update tag status.
        /// </summary>
        /// <param name="tagID">The tag ID.</param>
        /// <param name="status">The status.</param>
        public int AdminUpdateTagStatus(int tagID, byte status)
        {
            try
            {
                // status is a byte, so SqlParameter infers a TinyInt parameter from it.
                SqlParameter[] parameterArray =
                   new SqlParameter[] 
                {
                    new SqlParameter("@TagID",tagID),
                    new SqlParameter("@Status",status)
                };
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateTagStatus", parameterArray);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Admins the delete tag.
        /// </summary>
        /// <param name="tagID">The tag ID.</param>
        public int AdminDeleteTag(int tagID)
        {
            try
            {
                SqlParameter[] parameterArray =
                   new SqlParameter[] 
                {
                    new SqlParameter("@TagID",tagID)
                };
                // -1 means the call threw; any other value is what ExecuteNonQuery reported for
                // the delete.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminDeleteTag", parameterArray);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }
    }
}
