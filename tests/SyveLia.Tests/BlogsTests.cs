/*
 * Tests the blog data class. The site list must show a blog until its status is set to 0, and
 * admin update and delete must change only the targeted row. The insert call is only checked to
 * return 1, so each new blog is found again by its name to get its ID.
 */
using System;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;
using SyveLia.Data.Layer;
using Xunit;

namespace SyveLia.Tests
{
    public class BlogsTests
    {
        /// <summary>
        /// Returns null when no blog has the name; the tests rely on this to assert that a blog is
        /// absent.
        /// </summary>
        static Blog Find(BlogCollection blogs, string blogName)
        {
            return TestData.Find<Blog>(blogs, b => b.BlogName == blogName);
        }

        static int InsertBlog(string blogName)
        {
            Assert.Equal(1, new Blogs().AdminInsertBlog(new Blog { BlogName = blogName, Link = "http://" + blogName }));
            return Find(new Blogs().AdminGetBlogs(), blogName).BlogID;
        }

        [Fact]
        public void WebGetBlogs_ShowsInsertedBlogUntilHidden()
        {
            // A GUID in the name keeps the lookup from matching blogs left by earlier runs.
            string name = "blog-" + Guid.NewGuid();
            int id = InsertBlog(name);

            Blog shown = Find(new Blogs().WebGetBlogs(), name);
            Assert.Equal(id, shown.BlogID);
            Assert.Equal("http://" + name, shown.Link);

            Assert.Equal(1, new Blogs().AdminUpdateBlogStatus(id, 0));
            Assert.Null(Find(new Blogs().WebGetBlogs(), name));
            // The admin list keeps the hidden blog, now with status 0.
            Assert.Equal(0, Find(new Blogs().AdminGetBlogs(), name).Status);
        }

        [Fact]
        public void AdminBlogs_DetailsUpdateDeleteTouchOnlyTheirRow()
        {
            string name = "blog-" + Guid.NewGuid(), other = "blog-" + Guid.NewGuid();
            int id = InsertBlog(name), otherId = InsertBlog(other);
            Assert.Equal(1, Find(new Blogs().AdminGetBlogs(), name).Status);

            Blogs blogs = new Blogs();
            Blog details = blogs.AdminGetBlogDetails(id);
            Assert.Equal(name, details.BlogName);
            Assert.Equal("http://" + name, details.Link);

            string renamed = name + "-renamed";
            Assert.Equal(1, new Blogs().AdminUpdateBlog(new Blog { BlogID = id, BlogName = renamed, Link = "http://renamed" }));
            details = new Blogs().AdminGetBlogDetails(id);
            Assert.Equal(renamed, details.BlogName);
            Assert.Equal("http://renamed", details.Link);
            // Reading the other blog's name confirms the update touched only one row.
            Assert.Equal(other, new Blogs().AdminGetBlogDetails(otherId).BlogName);

            Assert.Equal(1, new Blogs().AdminDeleteBlog(id));
            BlogCollection left = new Blogs().AdminGetBlogs();
            Assert.Null(Find(left, renamed));
            Assert.NotNull(Find(left, other));
            Assert.Null(blogs.AdminGetBlogDetails(id));
        }
    }
}
