/*
 * Holds one contact message record as plain get/set properties: sender name, email, subject, body,
 * sender IP and insertion time. It has no status field and no linked objects, unlike Comment,
 * which shares most of these fields. The two filled constructors differ only in whether MessageID
 * is supplied.
 */
using System;

namespace SyveLia.Core.Layer.Objects
{
    /// <summary>
    /// 11.Modül: Mesajlar
    /// Amaç: Sitede gösterilecek Mesajlarin ID, Mesaj başlığı ve Mesaj içeriği kullanılarak
    /// tutulması amaçlanmıştır.
    /// </summary>
    public class Message:IDisposable
    {
        #region Properties

        /// <summary>
        /// Stays 0 unless it is passed to the seven-argument constructor or set later.
        /// </summary>
        int messageID;
        string nameSurname;
        string email;
        string subject;
        string messages;
        /// <summary>
        /// A plain string. No address format is checked.
        /// </summary>
        string userIP;
        /// <summary>
        /// Stays DateTime.MinValue unless a constructor or the setter supplies a value.
        /// </summary>
        DateTime insertionDate;

        /// <summary>
        /// Leaves the strings null, MessageID 0, and InsertionDate at DateTime.MinValue.
        /// </summary>
        public Message() { }

        public Message(string nameSurname, string email, string subject, string messages, string userIP, DateTime insertionDate)
        {
            this.NameSurname = nameSurname;
            this.Email = email;
            this.Subject = subject;
            this.Messages = messages;
            this.UserIP = userIP;
            this.InsertionDate = insertionDate;
        }

        public Message(int messageID, string nameSurname, string email, string subject, string messages, string userIP, DateTime insertionDate)
        {
            this.MessageID = messageID;
            this.NameSurname = nameSurname;
            this.Email = email;
            this.Subject = subject;
            this.Messages = messages;
            this.UserIP = userIP;
            this.InsertionDate = insertionDate;
        }

        public int MessageID
        {
            get { return messageID; }
            set { messageID = value; }
        }

        public string NameSurname
        {
            get { return nameSurname; }
            set { nameSurname = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string Subject	
        {
            get { return subject; }
            set { subject = value; }
        }

        public string Messages
        {
            get { return messages; }
            set { messages = value; }
        }

        public string UserIP
        {
            get { return userIP; }
            set { userIP = value; }
        }

        public DateTime InsertionDate
        {
            get { return insertionDate; }
            set { insertionDate = value; }
        }
        #endregion


        /// <summary>
        /// Has an empty body. It neither releases anything nor suppresses finalization, so callers
        /// can keep using the object after calling it.
        /// </summary>
        public void Dispose(){}
    }
}
