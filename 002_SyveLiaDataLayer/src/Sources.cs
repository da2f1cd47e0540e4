/*
 * Reads source rows from stored procedures into Source objects and sends Source fields to the
 * insert, update, status and delete procedures on the ConnectionString.SyveLiaCom connection.
 * There are two list reads: a web list that fills only id, name and link, and an admin list that
 * also fills Status. Every method catches all exceptions. Reads then return null and writes return
 * -1. Each call overwrites the shared instance fields, so calls can come in any order. Dispose
 * frees nothing and only suppresses finalization.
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
    public class Sources : System.IDisposable
    {
        #region Data Members
        /// <summary>
        /// Scratch fields reused by every method; each call assigns them before use, and they hold
        /// the last call's table, source and result afterwards.
        /// </summary>
        DataTable dt;
        SourceCollection sourceCollection;
        Source source;
        int result;
        #endregion

        #region Methods
        /// <summary>
        /// Builds one Source per row of the first table with id, name and link only, leaving Status
        /// at its default; it returns null when there are no rows or on any error.
        /// </summary>
        public SourceCollection WebGetSources ()
        {
            try
            {
                this.dt = SqlHelper.ExecuteDataset (ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "WebGetSources").Tables[0];
                // Reset first, so an empty result yields null rather than the collection from an
                // earlier call.
                this.sourceCollection = null;
                if (this.dt != null && this.dt.Rows.Count > 0)
                {
                    this.sourceCollection = new SourceCollection ();

                    for (int counter = 0; counter < this.dt.Rows.Count; ++counter)
                    {
                        this.source = new Source ();
						// The column is named "SourceID" here but "SourceId" in the admin reads;
						// DataTable column lookup falls back to a case-insensitive match, so both
						// find the same column when only one of them exists.
						source.SourceID = System.Convert.ToInt32 (dt.Rows[counter]["SourceID"].ToString ());
						source.SourceName = dt.Rows[counter]["SourceName"].ToString ();
						source.Link = dt.Rows[counter]["Link"].ToString ();
                        sourceCollection.Add (this.source);
                    }
                }
            }
            catch (System.Exception) { this.sourceCollection = null; }
            return this.sourceCollection;
        }

        /// <summary>
        /// Same row mapping as the web list but also reads Status, so each row needs a Status value
        /// from 0 to 255.
        /// </summary>
        public SourceCollection AdminGetSources ()
        {
            try
            {
                this.dt = SqlHelper.ExecuteDataset (ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetSources").Tables[0];
                this.sourceCollection = null;
                if (this.dt != null && this.dt.Rows.Count > 0)
                {
                    this.sourceCollection = new SourceCollection ();

                    for (int counter = 0; counter < this.dt.Rows.Count; ++counter)
                    {
                        this.source = new Source ();
						// A DBNull becomes "" through ToString, so Convert.ToInt32 throws
						// FormatException; the catch then returns null for the whole list instead
						// of skipping the row.
						source.SourceID = System.Convert.ToInt32 (dt.Rows[counter]["SourceId"].ToString ());
						source.SourceName = dt.Rows[counter]["SourceName"].ToString ();
						source.Link = dt.Rows[counter]["Link"].ToString ();
						// A Status of 256 or more makes Convert.ToByte throw OverflowException,
						// which likewise turns the whole result into null.
						source.Status = System.Convert.ToByte (dt.Rows[counter]["Status"].ToString ());
                        sourceCollection.Add (this.source);
                    }
                }
            }
            catch (System.Exception) { this.sourceCollection = null; }
            return this.sourceCollection;
        }

        public Source AdminGetSourceDetails (int SourceID)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@SourceID", SourceID)
                };

                this.dt = SqlHelper.ExecuteDataset (ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetSourceDetails", sqlParams).Tables[0];
                // Cleared so that an empty result returns null rather than a previously loaded
                // source.
                this.source = null;
                if (this.dt != null && this.dt.Rows.Count > 0)
                {
                    this.source = new Source ();
					source.SourceID = System.Convert.ToInt32 (dt.Rows[0]["SourceId"].ToString ());
					source.SourceName = dt.Rows[0]["SourceName"].ToString ();
					source.Link = dt.Rows[0]["Link"].ToString ();
                }
            }
            catch (System.Exception) { this.source = null; }
            return this.source;
        }

        /// <summary>
        /// SourceID is not sent, so any id for the new row comes from the procedure. A null
        /// argument throws inside the try and comes back as -1.
        /// </summary>
        public int AdminInsertSource (Source source)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@SourceName", source.SourceName),
                    new SqlParameter ("@Link", source.Link)
                };

                this.result = SqlHelper.ExecuteNonQuery (ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminInsertSource", sqlParams);
            }
            catch (System.Exception) { this.result = -1; }
            return this.result;
                }
        
        /// <summary>
        /// Sends the id with name and link; Status is changed only through AdminUpdateSourceStatus.
        /// </summary>
        public int AdminUpdateSource (Source source)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@SourceID", source.SourceID),
                    new SqlParameter ("@SourceName", source.SourceName),
                    new SqlParameter ("@Link", source.Link)
                };

                this.result = SqlHelper.ExecuteNonQuery (ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateSource", sqlParams);
            }
            catch (System.Exception) { this.result = -1; }
            return this.result;
        }

        /// <summary>
        /// Sends only the id and the status byte.
        /// </summary>
        public int AdminUpdateSourceStatus (int sourceID, byte status)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@SourceID", sourceID),
                    new SqlParameter ("@Status", status)
                };

                this.result = SqlHelper.ExecuteNonQuery (ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateSourceStatus", sqlParams);
            }
            catch (System.Exception) { this.result = -1; }
            return this.result;
        }

        /// <summary>
        /// Returns -1 on any exception; otherwise the value ExecuteNonQuery reports for the delete
        /// procedure.
        /// </summary>
        public int AdminDeleteSource (int sourceID)
        {
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    new SqlParameter ("@SourceID", sourceID)
                };

                this.result = SqlHelper.ExecuteNonQuery (ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminDeleteSource", sqlParams);
            }
            catch (System.Exception) { this.result = -1; }
            return this.result;
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// The class holds only managed fields and opens no connection of its own, so disposing
        /// does nothing but suppress finalization; calling it is optional and the instance still
        /// works afterwards.
        /// </summary>
        public void Dispose ()
        {
            System.GC.SuppressFinalize (this);
        }
        #endregion
    }
}
