/*
 * Moves project rows between the project stored procedures and Project objects through SqlHelper.
 * GetProjects builds the public list without Status. AdminGetProjects and AdminGetProjectDetails
 * include Status, so this details call, unlike those in the other classes here, returns a filled
 * Status. Writes send the editable fields as named parameters and return the ExecuteNonQuery
 * count, or -1 when anything throws. Reads return null both when there are no rows and when the
 * call fails, so callers cannot tell those two cases apart.
 */
using System;
using SyveLia.Core.Layer.Objects;
using SyveLia.Core.Layer.Collections;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;

namespace SyveLia.Data.Layer
{
    /// <summary>
    /// Unlike the sibling data classes, this one does not implement IDisposable, so it cannot be
    /// placed in a using statement.
    /// </summary>
    public class Projects
    {
        /// <summary>
        /// Scratch fields shared by all methods. Each call assigns what it returns before
        /// returning, so results never carry over between calls.
        /// </summary>
        DataTable dt;
        Project project;
        ProjectCollection projectCollection;
        int result;

        /// <summary>
        /// Reads WebGetProjects without Status; zero rows or any failure returns null.
        /// </summary>
        public ProjectCollection GetProjects()
        {
            {
                try
                {
                    // If the procedure returns no result set, Tables[0] throws and the method
                    // returns null.
                    dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                                  CommandType.StoredProcedure,
                                                  "WebGetProjects").Tables[0];

                    // Reset first, so zero rows give null rather than an old list.
                    projectCollection = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        projectCollection = new ProjectCollection();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            project = new Project();
                            // An empty or non-numeric ProjectID throws FormatException, which
                            // turns the whole list into null rather than dropping one row.
                            project.ProjectID = Convert.ToInt32(dt.Rows[i]["ProjectID"].ToString());
                            project.Description = dt.Rows[i]["Description"].ToString();
                            project.Link = dt.Rows[i]["Link"].ToString();
                            project.Picture = dt.Rows[i]["Picture"].ToString();
                            // Text columns go through ToString, so a DBNull value becomes an empty
                            // string instead of failing.
                            project.ProjectName = dt.Rows[i]["ProjectName"].ToString();

                            projectCollection.Add(project);
                        }
                    }
                }
                catch (Exception ex)
                {
                    projectCollection = null;
                }

                return projectCollection;
            }
        }

        /// <summary>
        /// Admin list: the same columns as GetProjects plus Status, read from AdminGetProjects.
        /// </summary>
        public ProjectCollection AdminGetProjects()
        {
            {
                try
                {
                    dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                                  CommandType.StoredProcedure,
                                                  "AdminGetProjects").Tables[0];

                    projectCollection = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        projectCollection = new ProjectCollection();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            project = new Project();
                            project.ProjectID = Convert.ToInt32(dt.Rows[i]["ProjectId"].ToString());
                            project.ProjectName = dt.Rows[i]["ProjectName"].ToString();
                            project.Description = dt.Rows[i]["Description"].ToString();
                            project.Picture = dt.Rows[i]["Picture"].ToString();
                            project.Link = dt.Rows[i]["Link"].ToString();
                            // A Status above 255 throws OverflowException, and the whole call
                            // returns null.
                            project.Status = Convert.ToByte(dt.Rows[i]["Status"].ToString());

                            projectCollection.Add(project);
                        }
                    }
                }
                catch (Exception ex)
                {
                    projectCollection = null;
                }

                return projectCollection;
            }
        }

        /// <summary>
        /// Returns the first matching row with Status filled, or null when no row matches or the
        /// call throws.
        /// </summary>
        public Project AdminGetProjectDetails(int ProjectID)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@ProjectID", ProjectID)
                                            };

                dt = SqlHelper.ExecuteDataset(ConnectionString.SyveLiaCom,
                                              CommandType.StoredProcedure,
                                              "AdminGetProjectDetails",
                                              parameters).Tables[0];

                project = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    project = new Project();
                    project.ProjectID = Convert.ToInt32(dt.Rows[0]["ProjectId"].ToString());
                    project.ProjectName = dt.Rows[0]["ProjectName"].ToString();
                    project.Description = dt.Rows[0]["Description"].ToString();
                    project.Picture = dt.Rows[0]["Picture"].ToString();
                    project.Link = dt.Rows[0]["Link"].ToString();
                    project.Status = Convert.ToByte(dt.Rows[0]["Status"].ToString());
                }
            }
            catch (Exception ex)
            {
                project = null;
            }

            return project;
        }

        /// <summary>
        /// The project parameter hides the project field, so only the caller's object is read.
        /// ProjectID and Status are not sent.
        /// </summary>
        public int AdminInsertProject(Project project)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@ProjectName", project.ProjectName),
                                                new SqlParameter("@Description", project.Description),
                                                new SqlParameter("@Picture", project.Picture),
                                                new SqlParameter("@Link", project.Link)
                                            };

                // The result is the ExecuteNonQuery count, not a new ID.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminInsertProject",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// ProjectID picks the row. All four text fields are sent together, while Status is left to
        /// AdminUpdateProjectStatus.
        /// </summary>
        public int AdminUpdateProject(Project project)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@ProjectID", project.ProjectID),
                                                new SqlParameter("@ProjectName", project.ProjectName),
                                                new SqlParameter("@Description", project.Description),
                                                new SqlParameter("@Picture", project.Picture),
                                                new SqlParameter("@Link", project.Link)
                                            };

                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminUpdateProject",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }

        public int AdminUpdateProjectStatus(int projectID, byte status)
        {
            try
            {
                // Status is sent as a byte, matching what the read methods produce with
                // Convert.ToByte.
                SqlParameter[] parameters = {
                                                new SqlParameter("@ProjectID", projectID),
                                                new SqlParameter("@Status", status)
                                            };
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminUpdateProjectStatus",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }

        public int AdminDeleteProject(int projectID)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@ProjectID", projectID)
                                            };

                // The result is the ExecuteNonQuery count, or -1 from the catch when the delete
                // throws.
                result = SqlHelper.ExecuteNonQuery(ConnectionString.SyveLiaCom,
                                                   CommandType.StoredProcedure,
                                                   "AdminDeleteProject",
                                                   parameters);
            }
            catch (Exception ex)
            {
                result = -1;
            }

            return result;
        }
    }
}
