/*
 * Reads and writes category rows through SqlHelper stored-procedure calls, using the connection
 * string from ConnectionString.SyveLiaCom. WebGetContentCategories lists the children of one
 * parent with only ID and name. The admin reads add ParentCategoryID and Description, and the full
 * admin list also adds Status. Inserts and updates send ParentCategoryID, so the parent link is
 * set whenever a category is written, while Status changes only through its own call. Failures
 * never leave a method: reads return null and writes return -1.
 */
using System;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;

namespace SyveLia.Data.Layer
{
    /// <summary>
    /// Each call keeps its table, result and built objects in instance fields, so one instance
    /// should serve one caller at a time.
    /// </summary>
    public class Categories : IDisposable
    {
        /// <summary>
        /// Per-instance scratch state. Every method assigns the field it returns before returning,
        /// so no value carries over from one call to the next.
        /// </summary>
        DataTable dt;
        CategoryCollection categoryCollection;
        Category category;
        int result;


        /// <summary>
        /// Returns the child categories of ParentCategoryID with only CategoryID and CategoryName
        /// filled, or null if there are none or the query fails.
        /// </summary>
        public CategoryCollection WebGetContentCategories(int ParentCategoryID)
        {
            try
            {
                // Passed as a typed parameter; the procedure decides which parent value, if any,
                // stands for the top level.
                SqlParameter[] parameters = {
                                                new SqlParameter("@ParentCategoryID", ParentCategoryID)
                                            };

                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                              CommandType.StoredProcedure,
                                              "WebGetContentCategories",
                                              parameters).Tables[0];

                // With zero rows the field stays null, so this call returns null.
                categoryCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    categoryCollection = new CategoryCollection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        category = new Category();
                        // A DBNull CategoryID turns into an empty string, Convert.ToInt32 throws,
                        // and the catch replaces the whole list with null.
                        category.CategoryID = Convert.ToInt32(dt.Rows[i]["CategoryID"].ToString());
                        category.CategoryName = dt.Rows[i]["CategoryName"].ToString();

                        categoryCollection.Add(category);
                    }
                }
            }
            catch (Exception ex)
            {
                categoryCollection = null;
            }

            return categoryCollection;
        }

        /// <summary>
        /// Full admin list with every column, including Status. An empty table or any failure
        /// returns null.
        /// </summary>
        public CategoryCollection AdminGetCategories()
        {
            try
            {
                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                              CommandType.StoredProcedure,
                                              "AdminGetCategories").Tables[0];

                categoryCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    categoryCollection = new CategoryCollection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        category = new Category();
                        category.CategoryID = Convert.ToInt32(dt.Rows[i]["CategoryID"].ToString());
                        // ParentCategoryID must be a non-null integer in every row. A row with
                        // NULL here would make this line throw, and the whole list would come back
                        // null.
                        category.ParentCategoryID = Convert.ToInt32(dt.Rows[i]["ParentCategoryID"].ToString());
                        category.CategoryName = dt.Rows[i]["CategoryName"].ToString();
                        category.Description = dt.Rows[i]["Description"].ToString();
                        // Convert.ToByte accepts only 0 to 255; a larger Status throws
                        // OverflowException, and the call returns null.
                        category.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());
                        
                        categoryCollection.Add(category);
                    }
                }
            }
            catch (Exception ex)
            {
                categoryCollection = null;
            }

            return categoryCollection;
        }

        /// <summary>
        /// Reads one category for editing. Status is not copied, so the returned object keeps
        /// whatever Status the Category constructor leaves.
        /// </summary>
        public Category AdminGetCategoryDetails(int CategoryID)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@CategoryID", CategoryID)
                                            };

                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                              CommandType.StoredProcedure,
                                              "AdminGetCategoryDetails",
                                              parameters).Tables[0];

                // If no row matches, null is returned.
                category = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    category = new Category();
                    // Only row 0 is read; any further rows from the procedure are ignored.
                    category.CategoryID = Convert.ToInt32(dt.Rows[0]["CategoryID"].ToString());
                    category.ParentCategoryID = Convert.ToInt32(dt.Rows[0]["ParentCategoryID"].ToString());
                    category.CategoryName = dt.Rows[0]["CategoryName"].ToString();
                    category.Description = dt.Rows[0]["Description"].ToString();
                }
            }
            catch (Exception ex)
            {
                category = null;
            }

            return category;
        }

        /// <summary>
        /// The category parameter hides the category field, so only the caller's object is read.
        /// CategoryID and Status are not sent, and the result is the ExecuteNonQuery count, or -1
        /// if the call throws.
        /// </summary>
        public int AdminInsertCategory(Category category)
        {
            try
            {
                // Parameters are matched by name for a stored procedure, so their order here need
                // not follow the procedure's declaration.
                SqlParameter[] parameters = {
                                                new SqlParameter("@CategoryName", category.CategoryName),
                                                new SqlParameter("@ParentCategoryID", category.ParentCategoryID),
                                                new SqlParameter("@Description", category.Description)

                                            };

                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminInsertCategory",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// CategoryID selects the row. Name, parent and description are always sent together, so
        /// any field left unset on the object is sent as it is.
        /// </summary>
        public int AdminUpdateCategory(Category category)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@CategoryID", category.CategoryID),
                                                new SqlParameter("@CategoryName", category.CategoryName),
                                                new SqlParameter("@ParentCategoryID", category.ParentCategoryID),
                                                new SqlParameter("@Description", category.Description)
                                            };

                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminUpdateCategory",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// The only method here that changes Status; the byte is sent unchanged.
        /// </summary>
        public int AdminUpdateCategoryStatus(int categoryID, byte status)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@CategoryID", categoryID),
                                                new SqlParameter("@Status", status)
                                            };
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminUpdateCategoryStatus",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }
            return result;
        }

        public int AdminDeleteCategory(int categoryID)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@CategoryID", categoryID)
                                            };

                // Returns the count ExecuteNonQuery reports. What happens to child categories is
                // left to the AdminDeleteCategory procedure.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminDeleteCategory",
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
            // Only suppresses finalization; the class holds nothing else to release.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
