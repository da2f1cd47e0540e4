/*
 * Reads book rows from stored procedures into Book objects and sends Book fields as parameters to
 * the insert, update, status and delete procedures, all on the ConnectionString.SyveLiaCom
 * connection. Each method does one database round trip inside a try block that swallows every
 * exception. On failure the read methods return null and the write methods return -1. The instance
 * fields act as scratch space that each call overwrites, so no call order is required.
 */
#region Using Directives
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

using SyveLia.Core.Layer;
using SyveLia.Core.Layer.Objects;
using SyveLia.Core.Layer.Collections;
#endregion

namespace SyveLia.Data.Layer
{
    public class Books
    {
        #region Data Members
        /// <summary>
        /// Shared scratch fields: every method assigns them before reading them, so results never
        /// leak between calls, but the instance keeps the last table, book and result until the
        /// next call.
        /// </summary>
        DataTable dt;
        BookCollection bookCollection;
        Book book;
        int result;
        #endregion

        #region Methods
        /// <summary>
        /// Runs the procedure with no parameters, takes only the first result table and builds one
        /// Book per row in row order; it returns null, not an empty collection, when there are no
        /// rows or anything fails.
        /// </summary>
        public BookCollection AdminGetBooks()
        {
            try
            {
                this.dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetBooks").Tables[0];
                // Reset first, so an empty result gives null rather than the collection built by
                // an earlier call.
                this.bookCollection = null;
                if (this.dt != null && this.dt.Rows.Count > 0)
                {
                    this.bookCollection = new BookCollection();

                    for (int counter = 0; counter < this.dt.Rows.Count; ++counter)
                    {
                        this.book = new Book();
                        // Each value goes through ToString before Convert, so a DBNull becomes ""
                        // and Convert throws FormatException; likewise a Status of 300 makes
                        // Convert.ToByte throw OverflowException, and either way the catch
                        // discards the whole collection, not just that row.
                        this.book.BookID = System.Convert.ToInt32(dt.Rows[counter]["BookId"].ToString());
                        this.book.BookName = dt.Rows[counter]["BookName"].ToString();
                        this.book.Author = dt.Rows[counter]["Author"].ToString();
                        this.book.Description = dt.Rows[counter]["Description"].ToString();
                        this.book.Picture = dt.Rows[counter]["Picture"].ToString();
                        this.book.Status = System.Convert.ToByte(dt.Rows[counter]["Status"].ToString());
                        bookCollection.Add(this.book);
                    }
                }
            }
            catch (System.Exception) { this.bookCollection = null; }
            return this.bookCollection;
        }

        public Book AdminGetBookDetails(int BookID)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@BookID", BookID)
                };

                this.dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetBookDetails", sqlParams).Tables[0];
                // Cleared so that an empty result returns null instead of the book from a previous
                // call.
                this.book = null;
                if (this.dt != null && this.dt.Rows.Count > 0)
                {
                    this.book = new Book();
                    this.book.BookID = System.Convert.ToInt32(dt.Rows[0]["BookId"].ToString());
                    this.book.BookName = dt.Rows[0]["BookName"].ToString();
                    this.book.Author = dt.Rows[0]["Author"].ToString();
                    this.book.Description = dt.Rows[0]["Description"].ToString();
                    this.book.Picture = dt.Rows[0]["Picture"].ToString();
                }
            }
            catch (System.Exception) { this.book = null; }
            return this.book;
        }

        /// <summary>
        /// BookID is not sent, so any id for the new row comes from the procedure. A null book
        /// throws inside the try and is reported as -1 like any database error.
        /// </summary>
        public int AdminInsertBook(Book book)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@BookName", book.BookName),
                    new SqlParameter ("@Author", book.Author),
                    new SqlParameter ("@Description", book.Description),
                    new SqlParameter ("@Picture", book.Picture)
                };

                // Keeps the value ExecuteNonQuery reports for the procedure, which callers must
                // tell apart from the -1 set on failure.
                this.result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminInsertBook", sqlParams);
            }
            catch (System.Exception) { this.result = -1; }
            return this.result;
        }

        public int AdminUpdateBook(Book book)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@BookID", book.BookID),
                    new SqlParameter ("@BookName", book.BookName),
                    new SqlParameter ("@Author", book.Author),
                    new SqlParameter ("@Description", book.Description),
                    new SqlParameter ("@Picture", book.Picture)
                };

                this.result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateBook", sqlParams);
            }
            catch (System.Exception) { this.result = -1; }
            return this.result;
        }

        /// <summary>
        /// Changes only the status byte of the given book, separate from the full update above.
        /// </summary>
        public int AdminUpdateBookStatus(int bookID, byte status)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@BookID", bookID),
                    new SqlParameter ("@Status", status)
                };

                this.result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateBookStatus", sqlParams);
            }
            catch (System.Exception) { this.result = -1; }
            return this.result;
        }

        /// <summary>
        /// Returns -1 on any exception; otherwise whatever ExecuteNonQuery reports for the delete
        /// procedure.
        /// </summary>
        public int AdminDeleteBook(int bookID)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@BookID", bookID)
                };

                this.result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminDeleteBook", sqlParams);
            }
            catch (System.Exception) { this.result = -1; }
            return this.result;
        }
        #endregion
    }
}
