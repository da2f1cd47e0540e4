/*
 * Holds one source link record as plain get/set properties, with the same shape as Blog: name,
 * link, hit count and a byte status. The two filled constructors differ only in whether SourceID
 * is supplied, and it stays 0 when it is not.
 */
using System;

namespace SyveLia.Core.Layer.Objects
{
    /// <summary>
    /// 2.Modül: Kaynaklar
    /// Amaç: Sitede gösterilecek Kaynakların ID, Kaynak adı, linki ve kaynak görüntülenme sayısı kullanılarak
    /// tutulması amaçlanmıştır.
    /// </summary>
    public class Source:IDisposable
    {
        #region Properties
        int sourceID;
		string sourceName;
        string link;
        /// <summary>
        /// Set only by the constructors or the setter. Nothing here increments it.
        /// </summary>
        int hit;
        /// <summary>
        /// Any byte value from 0 to 255 is accepted without a check.
        /// </summary>
        byte status;

        /// <summary>
        /// Leaves SourceName and Link null and the numeric fields 0.
        /// </summary>
        public Source() { }

        public Source(string sourceName, string link, int hit, byte status)
        {
            this.SourceName = sourceName;
            this.Link = link;
            this.Hit = hit;
            this.Status = status;
        }

        public Source(int sourceID, string sourceName, string link, int hit, byte status)
        {
            this.SourceID = sourceID;
            this.SourceName = sourceName;
            this.Link = link;
            this.Hit = hit;
            this.Status = status;
        }

        public int SourceID
        {
            get { return sourceID; }
            set { sourceID = value; }
        }

        public string SourceName
        {
            get { return sourceName; }
            set { sourceName = value; }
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
        /// Only suppresses finalization. Nothing is released.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
