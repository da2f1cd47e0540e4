/*
 * Plain data holder for a tag: an integer ID and a name, both passed unchecked through their
 * properties.
 */
namespace SyveLia.Core.Layer.Objects
{
    public class Tag
    {
        #region Properties
        int tagID;
        string tagName;

        public int TagID
        {
            get { return tagID; }
            set { tagID = value; }
        }

        public string TagName
        {
            get { return tagName; }
            set { tagName = value; }
        }
        #endregion
    }
}
