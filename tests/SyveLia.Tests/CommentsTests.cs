/*
 * Tests the comment data class for visitors and moderators. On the visitor side, three comments
 * are posted and one is hidden, and the site list and count must skip it. On the moderator side,
 * admin calls read, move, hide and delete one comment. Each test builds its own category and
 * content, so every comment list starts empty.
 */
using System.Linq;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;
using SyveLia.Data.Layer;
using Xunit;

namespace SyveLia.Tests
{
    public class CommentsTests
    {
        static Comment NewComment(int contentID, string name)
        {
            Comment comment = new Comment { NameSurname = name, Email = name + "@example.com", Messages = "message of " + name, UserIP = "127.0.0.1" };
            // The comment reaches its content through the nested Content object; only its
            // ContentID is set.
            comment.Content.ContentID = contentID;
            return comment;
        }

        static int NewContent()
        {
            // Creates a fresh category with one content under it and returns that content's ID.
            return TestData.InsertContent(TestData.InsertCategory(TestData.Unique("comments"), 0), TestData.Unique("commented"));
        }

        [Fact]
        public void VisitorComments_ShownOnesListedAndCounted()
        {
            int contentID = NewContent();
            Assert.Equal(1, new Comments().InsertComment(NewComment(contentID, "first")));
            Assert.Equal(1, new Comments().InsertComment(NewComment(contentID, "second")));
            Assert.Equal(1, new Comments().InsertComment(NewComment(contentID, "third")));
            // Index 1 is taken as the second comment, which assumes the admin list returns
            // comments in insertion order.
            int secondID = new Comments().AdminGetComments(contentID)[1].CommentID;
            Assert.Equal(1, new Comments().AdminUpdateCommentStatus(secondID, 0));

            Comments comments = new Comments();
            CommentCollection shown = comments.GetComments(contentID);
            Assert.Equal(new[] { "first", "third" }, shown.Cast<Comment>().Select(c => c.NameSurname));
            Assert.Equal("message of first", shown[0].Messages);
            Assert.Equal("first@example.com", shown[0].Email);
            // The count must skip the hidden comment: three posted, one hidden, two counted.
            Assert.Equal(2, new Comments().GetCommentCount(contentID));
            // A content with no comments yields null.
            Assert.Null(comments.GetComments(NewContent()));
        }

        [Fact]
        public void Moderation_ListDetailsUpdateStatusDelete()
        {
            int contentID = NewContent(), otherContentID = NewContent();
            Assert.Equal(1, new Comments().AdminInsertComment(NewComment(contentID, "visitor")));

            Comments comments = new Comments();
            Comment listed = comments.AdminGetComments(contentID)[0];
            // Each admin row is expected to carry the title of its content.
            Assert.Equal(new Contents().AdminGetContentDetails(contentID).Title, listed.Content.Title);
            Assert.Equal(new object[] { "visitor", "127.0.0.1", (byte)1 }, new object[] { listed.NameSurname, listed.UserIP, listed.Status });
            Comment details = comments.AdminGetCommentDetails(listed.CommentID);
            Assert.Equal(new object[] { contentID, "message of visitor" }, new object[] { details.Content.ContentID, details.Messages });

            Comment moved = NewComment(otherContentID, "changed");
            moved.CommentID = listed.CommentID;
            // The new ContentID moves the comment, so the first content's admin list is expected
            // to become null.
            Assert.Equal(1, new Comments().AdminUpdateComment(moved));
            Assert.Null(comments.AdminGetComments(contentID));
            Assert.Equal("changed", new Comments().AdminGetCommentDetails(listed.CommentID).NameSurname);

            Assert.Equal(1, new Comments().AdminUpdateCommentStatus(listed.CommentID, 0));
            // The moderator list still returns a hidden comment, with status 0.
            Assert.Equal(0, new Comments().AdminGetComments(otherContentID)[0].Status);

            Assert.Equal(1, new Comments().AdminDeleteComment(listed.CommentID));
            Assert.Null(new Comments().AdminGetComments(otherContentID));
            // Details of a deleted comment are expected to be null.
            Assert.Null(comments.AdminGetCommentDetails(listed.CommentID));
        }
    }
}
