/*
 * Holds one blog link record as plain get/set properties with no validation. The two filled
 * constructors differ only in whether BlogID is given, and it stays 0 when it is not.
 */
using System;

namespace SyveLia.Core.Layer.Objects
{
    /// <summary>
    /// 1.Modül: Blog
    /// Amaç: Sitede gösterilecek Blog'ların ID, Blog adı ve linki kullanılarak
    /// tutulması amaçlanmıştır.
    /// </summary>
    public class Blog:IDisposable
    {
        #region Properties
        int blogID;
        string blogName;
        string link;
        /// <summary>
        /// Stored as given. Nothing in this class changes it apart from the constructors and the
        /// setter.
        /// </summary>
        int hit;
        byte status;

        /// <summary>
        /// Leaves BlogName and Link null and the numeric fields 0.
        /// </summary>
        public Blog() { }

        public Blog(string blogName, string link, int hit, byte status)
        {
            this.BlogName = blogName;
            this.Link = link;
            this.Hit = hit;
            this.Status = status;
        }

        public Blog(int blogID, string blogName, string link, int hit, byte status)
        {
            this.BlogID = blogID;
            this.BlogName = blogName;
            this.Link = link;
            this.Hit = hit;
            this.Status = status;
        }

        public int BlogID
        {
            get { return blogID; }
            set { blogID = value; }
        }

        public string BlogName
        {
            get { return blogName; }
            set { blogName = value; }
        }

        public string Link
        {
            get { return link; }
            set { link = value; }
        }

        public int Hit
        {
            get { return hit; }
            set { hit = value; }
        }

        public byte Status
        {
            get { return status; }
            set { status = value; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only suppresses finalization. The object holds nothing to release and stays usable
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
