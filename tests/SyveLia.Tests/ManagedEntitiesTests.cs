/*
 * Tests the smaller admin-managed data classes: books, projects, sources, tags and messages. Each
 * goes through insert, list, details, update, status change and delete. Inserts are only checked
 * to return 1, so each test finds its new row again by the name from TestData.Unique. The project
 * and source tests end by hiding or deleting every row in their table to check the empty case. Any
 * other projects, sources or messages in the same database are affected too.
 */
using System;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;
using SyveLia.Data.Layer;
using Xunit;

namespace SyveLia.Tests
{
    public class BooksTests
    {
        [Fact]
        public void AdminBooks_ListDetailsUpdateStatusDelete()
        {
            string name = TestData.Unique("book");
            // Status is not given here, yet the list is expected to show 1.
            Assert.Equal(1, new Books().AdminInsertBook(new Book { BookName = name, Author = "author", Description = "about", Picture = "b.jpg" }));
            Book listed = TestData.Find<Book>(new Books().AdminGetBooks(), b => b.BookName == name);
            Assert.Equal(new object[] { "author", "about", "b.jpg", (byte)1 }, new object[] { listed.Author, listed.Description, listed.Picture, listed.Status });
            Books books = new Books();
            // BookID is taken from the admin list because the insert result is not used as an ID.
            Assert.Equal(name, books.AdminGetBookDetails(listed.BookID).BookName);

            Assert.Equal(1, new Books().AdminUpdateBook(new Book { BookID = listed.BookID, BookName = name + "-changed", Author = "other", Description = "changed", Picture = "c.jpg" }));
            Book details = new Books().AdminGetBookDetails(listed.BookID);
            Assert.Equal(new object[] { name + "-changed", "other", "changed", "c.jpg" }, new object[] { details.BookName, details.Author, details.Description, details.Picture });

            Assert.Equal(1, new Books().AdminUpdateBookStatus(listed.BookID, 0));
            // After its status is set to 0, the book still appears in the admin list.
            Assert.Equal(0, TestData.Find<Book>(new Books().AdminGetBooks(), b => b.BookID == listed.BookID).Status);

            Assert.Equal(1, new Books().AdminDeleteBook(listed.BookID));
            Assert.Null(TestData.Find<Book>(new Books().AdminGetBooks(), b => b.BookID == listed.BookID));
            // Through the earlier Books instance, details of the deleted book are also expected to
            // be null.
            Assert.Null(books.AdminGetBookDetails(listed.BookID));
        }
    }

    public class ProjectsTests
    {
        [Fact]
        public void SiteShowsShownProjects_AdminManagesThem()
        {
            string name = TestData.Unique("project");
            Assert.Equal(1, new Projects().AdminInsertProject(new Project { ProjectName = name, Description = "about", Picture = "p.jpg", Link = "http://p" }));
            // The second project leaves description and picture unset, so they are null in the
            // insert.
            Assert.Equal(1, new Projects().AdminInsertProject(new Project { ProjectName = name + "-hidden", Link = "http://h" }));
            Projects projects = new Projects();
            ProjectCollection list = projects.AdminGetProjects();
            int id = TestData.Find<Project>(list, p => p.ProjectName == name).ProjectID;
            int hiddenID = TestData.Find<Project>(list, p => p.ProjectName == name + "-hidden").ProjectID;
            Assert.Equal(1, new Projects().AdminUpdateProjectStatus(hiddenID, 0));

            // StartsWith covers both names; the ID assertion below checks that the hidden project
            // is not the one found.
            Project shown = TestData.Find<Project>(new Projects().GetProjects(), p => p.ProjectName.StartsWith(name));
            Assert.Equal(new object[] { id, "about", "p.jpg", "http://p" }, new object[] { shown.ProjectID, shown.Description, shown.Picture, shown.Link });
            Assert.Equal(0, new Projects().AdminGetProjectDetails(hiddenID).Status);

            Assert.Equal(1, new Projects().AdminUpdateProject(new Project { ProjectID = id, ProjectName = name + "-changed", Description = "changed", Picture = "c.jpg", Link = "http://c" }));
            Project details = projects.AdminGetProjectDetails(id);
            // Status is still 1 after AdminUpdateProject, so the update is expected to leave
            // status alone.
            Assert.Equal(new object[] { name + "-changed", "changed", "c.jpg", "http://c", (byte)1 },
                         new object[] { details.ProjectName, details.Description, details.Picture, details.Link, details.Status });

            Assert.Equal(1, new Projects().AdminDeleteProject(id));
            Assert.Null(TestData.Find<Project>(new Projects().AdminGetProjects(), p => p.ProjectID == id));
            Assert.Null(projects.AdminGetProjectDetails(id));

            // Hides every project in the table, not only this test's, so GetProjects must then
            // give null.
            foreach (Project project in projects.AdminGetProjects())
                Assert.Equal(1, projects.AdminUpdateProjectStatus(project.ProjectID, 0));
            Assert.Null(projects.GetProjects());
        }
    }

    public class SourcesTests
    {
        [Fact]
        public void SiteShowsShownSources_AdminManagesThem()
        {
            string name = TestData.Unique("source");
            Assert.Equal(1, new Sources().AdminInsertSource(new Source { SourceName = name, Link = "http://s" }));
            Assert.Equal(1, new Sources().AdminInsertSource(new Source { SourceName = name + "-hidden", Link = "http://h" }));
            Sources sources = new Sources();
            SourceCollection list = sources.AdminGetSources();
            Source listed = TestData.Find<Source>(list, s => s.SourceName == name);
            int hiddenID = TestData.Find<Source>(list, s => s.SourceName == name + "-hidden").SourceID;
            Assert.Equal(1, new Sources().AdminUpdateSourceStatus(hiddenID, 0));

            Source shown = TestData.Find<Source>(sources.WebGetSources(), s => s.SourceName.StartsWith(name));
            Assert.Equal(new object[] { listed.SourceID, "http://s" }, new object[] { shown.SourceID, shown.Link });
            // The hidden source stays in the admin list with status 0.
            Assert.Equal(0, TestData.Find<Source>(new Sources().AdminGetSources(), s => s.SourceID == hiddenID).Status);

            Assert.Equal(1, new Sources().AdminUpdateSource(new Source { SourceID = listed.SourceID, SourceName = name + "-changed", Link = "http://c" }));
            Source details = sources.AdminGetSourceDetails(listed.SourceID);
            Assert.Equal(new object[] { name + "-changed", "http://c" }, new object[] { details.SourceName, details.Link });

            Assert.Equal(1, new Sources().AdminDeleteSource(listed.SourceID));
            Assert.Null(TestData.Find<Source>(new Sources().AdminGetSources(), s => s.SourceID == listed.SourceID));
            Assert.Null(sources.AdminGetSourceDetails(listed.SourceID));

            // Hides and then deletes every source in the table, so WebGetSources and then
            // AdminGetSources must give null.
            foreach (Source source in sources.AdminGetSources())
                Assert.Equal(1, sources.AdminUpdateSourceStatus(source.SourceID, 0));
            Assert.Null(sources.WebGetSources());
            foreach (Source source in sources.AdminGetSources())
                Assert.Equal(1, sources.AdminDeleteSource(source.SourceID));
            Assert.Null(sources.AdminGetSources());
        }
    }

    public class TagsTests
    {
        [Fact]
        public void AdminTags_ListDetailsUpdateStatusDelete()
        {
            string name = TestData.Unique("tag");
            Assert.Equal(1, new Tags().AdminInsertTag(new Tag { TagName = name }));
            int id = TestData.Find<Tag>(new Tags().AdminGetTags(), t => t.TagName == name).TagID;
            Tags tags = new Tags();
            Assert.Equal(name, tags.AdminGetTagDetails(id).TagName);

            Assert.Equal(1, new Tags().AdminUpdateTag(new Tag { TagID = id, TagName = name + "-changed" }));
            Assert.Equal(name + "-changed", new Tags().AdminGetTagDetails(id).TagName);
            // Only the return value of 1 is checked; the tag's status is not read back.
            Assert.Equal(1, new Tags().AdminUpdateTagStatus(id, 0));

            Assert.Equal(1, new Tags().AdminDeleteTag(id));
            Assert.Null(TestData.Find<Tag>(new Tags().AdminGetTags(), t => t.TagID == id));
            // A status update on a deleted tag is expected to affect no rows and return 0.
            Assert.Equal(0, new Tags().AdminUpdateTagStatus(id, 1));
            Assert.Null(tags.AdminGetTagDetails(id));
        }
    }

    public class MessagesTests
    {
        [Fact]
        public void AdminMessages_ListWithDateDetailsUpdateStatusDelete()
        {
            string name = TestData.Unique("sender");
            Assert.Equal(1, new Messages().AdminInsertMessage(new Message(name, "s@example.com", "subject", "hello", "127.0.0.1", DateTime.Now)));
            Message listed = TestData.Find<Message>(new Messages().AdminGetMessages(), m => m.NameSurname == name);
            Assert.Equal(new object[] { "s@example.com", "hello", "127.0.0.1" }, new object[] { listed.Email, listed.Messages, listed.UserIP });
            // The stored InsertionDate must be within five minutes of now, and the details call
            // must return exactly the same value.
            Assert.True(Math.Abs((DateTime.Now - listed.InsertionDate).TotalMinutes) < 5);
            Assert.Equal(listed.InsertionDate, new Messages().AdminGetMessageDetails(listed.MessageID).InsertionDate);

            // This constructor takes the ID first. Name, email, message and IP are all read back
            // below.
            Assert.Equal(1, new Messages().AdminUpdateMessage(new Message(listed.MessageID, name + "-changed", "c@example.com", "subject", "changed", "::1", DateTime.Now)));
            Messages messages = new Messages();
            Message details = messages.AdminGetMessageDetails(listed.MessageID);
            Assert.Equal(new object[] { name + "-changed", "c@example.com", "changed", "::1" }, new object[] { details.NameSurname, details.Email, details.Messages, details.UserIP });
            Assert.Equal(1, new Messages().AdminUpdateMessageStatus(listed.MessageID, 0));

            // Deletes every message in the table, not only this test's, so the admin list must
            // then be null.
            foreach (Message message in messages.AdminGetMessages())
                Assert.Equal(1, messages.AdminDeleteMessage(message.MessageID));
            Assert.Null(messages.AdminGetMessages());
            Assert.Null(messages.AdminGetMessageDetails(listed.MessageID));
        }
    }
}
