/*
 * Holds one visitor comment record as plain get/set properties, attached to a Content through the
 * Content property. A newly built Comment carries a non-null Content because of the field
 * initializer, and that Content in turn builds its own Category. The filled constructors never
 * take a Content, so callers assign Content afterwards to link the comment to a stored item.
 */
using System;

namespace SyveLia.Core.Layer.Objects
{
    /// <summary>
    /// 6.Modül: Yorumlar
    /// Amaç: Sitede gösterilecek Yorumlar içeriğinde yapıcağı yoruma ilişkin alanların
    /// doldurularak gönderilmesi kullanılmıştır.
    /// </summary>
    public class Comment: IDisposable
    {
        #region Properties
        int commentID;
		string nameSurname;
		string email;
		string subject;
		string messages;
        /// <summary>
        /// Kept as a plain string. No format check is done here.
        /// </summary>
        string userIP;
		/// <summary>
		/// Runs before every constructor body, so even the parameterless constructor yields a
		/// Content with ID 0 whose Category is also non-null.
		/// </summary>
		Content content=new Content();
		byte status;
        /// <summary>
        /// Stays DateTime.MinValue unless a constructor or the setter supplies a value.
        /// </summary>
        DateTime insertionDate;

        public Comment() { }

        /// <summary>
        /// Same as the next constructor without CommentID, which then stays 0.
        /// </summary>
        public Comment(string nameSurname, string email, string subject, string messages, string userIP, byte status, DateTime insertionDate)
        {
            this.NameSurname = nameSurname;
            this.Email = email;
            this.Subject = subject;
            this.Messages = messages;
            this.UserIP = userIP;
            this.Status = status;
            this.InsertionDate = insertionDate;
        }

        public Comment(int commentID, string nameSurname, string email, string subject, string messages, string userIP, byte status, DateTime insertionDate)
        {
            this.CommentID = commentID;
            this.NameSurname = nameSurname;
            this.Email = email;
            this.Subject = subject;
            this.Messages = messages;
            this.UserIP = userIP;
            this.Status = status;
            this.InsertionDate = insertionDate;
        }

        public int CommentID
        {
            get { return commentID; }
            set { commentID = value; }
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

        public byte Status
        {
            get { return status; }
            set { status = value; }
        }

        public DateTime InsertionDate
        {
            get { return insertionDate; }
            set { insertionDate = value; }
        }

        public Content Content
        {
            get { return content; }
            set { content = value; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only suppresses finalization. The referenced Content is left untouched.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
