/*
 * Maps message rows between SQL Server stored procedures and Message objects for admin use, using
 * SqlHelper on the SyveLiaCom connection string. The list and detail reads copy the same six
 * columns into new Message objects. They return null when nothing comes back or any exception
 * occurs. The insert, update, status and delete methods return ExecuteNonQuery's count, or -1
 * after a caught exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SyveLia.Core.Layer.Objects;
using SyveLia.Core.Layer.Collections;

namespace SyveLia.Data.Layer
{
    public class Messages
    {

        #region Tanimlamalar

        /// <summary>
        /// These fields hold only the latest call's values. Each read resets its result field
        /// before filling it, so a failed call never returns an earlier call's object.
        /// </summary>
        private MessageCollection messageCollection = null;
        private Message message = null;
        private DataTable dt = null;
        private int result = -1;

        #endregion

        #region Admin Methods

        /// <summary>
        /// Runs the procedure with no parameters and lists every row it returns. Status is not read
        /// here or in AdminGetMessageDetails; in this class it is only written, through
        /// AdminUpdateMessageStatus.
        /// </summary>
        public MessageCollection AdminGetMessages()
        {
            try
            {
                dt = SqlHelper.ExecuteDataset(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetMessages").Tables[0];
                messageCollection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    messageCollection = new MessageCollection();
                    // An unparsable MessageID, or an InsertionDate the current thread's culture
                    // cannot read, throws in any row, and the catch replaces the whole list with
                    // null.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        message = new Message();
                        message.MessageID = Convert.ToInt32(dt.Rows[i]["MessageID"].ToString());
                        message.InsertionDate = Convert.ToDateTime(dt.Rows[i]["InsertionDate"].ToString());
                        message.Messages = dt.Rows[i]["Messages"].ToString();
                        message.NameSurname = dt.Rows[i]["NameSurname"].ToString();
                        message.UserIP = dt.Rows[i]["UserIP"].ToString();
                        message.Email = dt.Rows[i]["Email"].ToString();
                        messageCollection.Add(message);
                    }
                }
            }
            catch (Exception)
            {
                messageCollection = null;
            }
            return messageCollection;
        }

        /// <summary>
        /// Uses only the first returned row. With no match, this returns null.
        /// </summary>
        public Message AdminGetMessageDetails(int MessageID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@MessageID",MessageID)
                                        };

                // Tables[0] throws when no result set comes back, and the catch turns that into
                // null.
                dt = SqlHelper.ExecuteDataset(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminGetMessageDetails", sqlparam).Tables[0];
                message = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    message = new Message();
                    message.MessageID = Convert.ToInt32(dt.Rows[0]["MessageID"].ToString());
                    message.InsertionDate = Convert.ToDateTime(dt.Rows[0]["InsertionDate"].ToString());
                    message.Messages = dt.Rows[0]["Messages"].ToString();
                    message.NameSurname = dt.Rows[0]["NameSurname"].ToString();
                    message.UserIP = dt.Rows[0]["UserIP"].ToString();
                    message.Email = dt.Rows[0]["Email"].ToString();
                }
            }
            catch (Exception)
            {
                message = null;
            }
            return message;
        }

        /// <summary>
        /// Neither MessageID nor Status is sent. The return value is the row count from
        /// ExecuteNonQuery, not an identifier. A null message ends in the catch and returns -1.
        /// </summary>
        public int AdminInsertMessage(Message message)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@Email",message.Email),
                                            new SqlParameter("@Messages",message.Messages),
                                            new SqlParameter("@NameSurname",message.NameSurname),
                                            new SqlParameter("@UserIP",message.UserIP)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminInsertMessage", sqlparam);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// MessageID is sent with the editable fields. Status is not, and is set only through
        /// AdminUpdateMessageStatus.
        /// </summary>
        public int AdminUpdateMessage(Message message)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@MessageID",message.MessageID),
                                            new SqlParameter("@Email",message.Email),
                                            new SqlParameter("@Messages",message.Messages),
                                            new SqlParameter("@NameSurname",message.NameSurname),
                                            new SqlParameter("@UserIP",message.UserIP)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateMessage", sqlparam);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// When the procedure reports counts, 0 means no row was affected. A procedure that
        /// suppresses counts also yields -1, which then cannot be told apart from a caught
        /// exception.
        /// </summary>
        public int AdminUpdateMessageStatus(int messageID, byte status)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@MessageID",messageID),
                                            new SqlParameter("@Status",status)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminUpdateMessageStatus", sqlparam);
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Same return convention as the other writes: the row count, or -1 after a caught
        /// exception.
        /// </summary>
        public int AdminDeleteMessage(int messageID)
        {
            try
            {
                SqlParameter[] sqlparam ={
                                            new SqlParameter("@MessageID",messageID)
                                        };

                result = SqlHelper.ExecuteNonQuery(SyveLia.Data.Layer.ConnectionString.SyveLiaCom, CommandType.StoredProcedure, "AdminDeleteMessage", sqlparam);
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
