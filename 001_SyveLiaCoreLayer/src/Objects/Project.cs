/*
 * Plain data holder for a project record. Every field passes through its get/set property
 * unchecked, and the site and admin project lists in the tests fill and read it.
 */
namespace SyveLia.Core.Layer.Objects
{
    public class Project
    {
        #region Properties
        int projectID;
        string projectName;
        string description;
        string picture;
        string link;
        /// <summary>
        /// The tests expect Status to be 1 after an insert. Setting it to 0 removes the project
        /// from GetProjects, while the admin calls still return it.
        /// </summary>
        byte status;

        public int ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Picture
        {
            get { return picture; }
            set { picture = value; }
        }

        public string Link
        {
            get { return link; }
            set { link = value; }
        }

        public byte Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
    }
}
