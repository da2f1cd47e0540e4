/*
 * Tests the content data class: five paged site lists, the RSS list, archive months,
 * single-content details with hit counting, admin maintenance, and the results of failed writes.
 * Paged lists take a page number starting at 1 and fill a total count by reference. Totals are
 * read before and after inserting to allow for rows already in the database. One test reads the
 * Hit column directly through SqlHelper and the ConnectionString app setting to check the counter.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;
using SyveLia.Data.Layer;
using Xunit;

namespace SyveLia.Tests
{
    public class ContentsTests
    {
        /// <summary>
        /// Gives the five paged methods, which differ in their extra arguments, one signature so a
        /// loop can call them all.
        /// </summary>
        delegate ContentCollection PagedList(int activePage, ref int totalCount);

        static int[] IDs(ContentCollection contents)
        {
            return contents.Cast<Content>().Select(c => c.ContentID).ToArray();
        }

        [Fact]
        public void PagedLists_TenNewestFirstThenTheRest_WithoutHidden()
        {
            DateTime now = DateTime.Now;
            string key = TestData.Unique("paged");
            int categoryID = TestData.InsertCategory(key, 0);
            // Each lambda fixes its own filter: all contents, this category, the current month's
            // archive, articles of this category, and a search for the key that every title
            // contains.
            PagedList[] lists = {
                (int p, ref int t) => new Contents().GetContents(p, ref t),
                (int p, ref int t) => new Contents().GetContentsOfCategory(p, categoryID, ref t),
                (int p, ref int t) => new Contents().GetContentsOfArchive(p, now.Month, now.Year, ref t),
                (int p, ref int t) => new Contents().GetArticles(p, categoryID, ref t),
                (int p, ref int t) => new Contents().SearchContent(p, key, ref t)
            };
            // Totals before inserting, because other contents may already match a list, for
            // example other categories in GetContents.
            int[] before = new int[lists.Length];
            for (int i = 0; i < lists.Length; i++)
                lists[i](1, ref before[i]);

            // Twelve contents with indexes 0 to 11; the one at index 4 is then hidden, leaving 11
            // shown.
            int[] ids = Enumerable.Range(0, 12).Select(i => TestData.InsertContent(categoryID, key + "-" + i)).ToArray();
            Assert.Equal(1, new Contents().AdminUpdateContentStatus(ids[4], 0));
            // Newest first gives 11, 10, 9, 8, 7, 6, 5, 3, 2, 1, 0. Page 1 should hold the first
            // ten of these, and page 2 should start with index 0, the oldest.
            int[] newestFirst = ids.Where(id => id != ids[4]).Reverse().ToArray();

            for (int i = 0; i < lists.Length; i++)
            {
                int total = 0, total2 = 0;
                ContentCollection page1 = lists[i](1, ref total);
                Assert.Equal(newestFirst.Take(10), IDs(page1));
                // The total counts shown rows across all pages, so it grows by 11, not 12.
                Assert.Equal(before[i] + 11, total);
                // Each listed content is expected to carry its category name.
                Assert.Equal(key, page1[0].Category.CategoryName);
                Assert.Equal(newestFirst[10], lists[i](2, ref total2)[0].ContentID);
            }
            int articles = 0;
            // Articles are expected to include a summary of the form "summary of " plus the title;
            // the first row is index 11, the newest.
            Assert.Equal("summary of " + key + "-11", new Contents().GetArticles(1, categoryID, ref articles)[0].Summary);

            Contents contents = new Contents();
            Assert.NotNull(contents.GetContentsOfCategory(1, categoryID, ref articles));
            // An empty category gives null rather than an empty page; SearchContent does the same
            // for a term nothing matches.
            Assert.Null(contents.GetContentsOfCategory(1, TestData.InsertCategory(key + "-empty", 0), ref articles));
            Assert.NotNull(contents.SearchContent(1, key, ref articles));
            Assert.Null(contents.SearchContent(1, key + "-none", ref articles));
        }

        [Fact]
        public void RssAllContentsOfParentAndArchiveMonths()
        {
            DateTime now = DateTime.Now;
            int parentID = TestData.InsertCategory(TestData.Unique("parent"), 0);
            int childID = TestData.InsertCategory(TestData.Unique("child"), parentID);
            DataTable archive = new Contents().GetContentArchive();
            // Archive rows are assumed newest month first, so the current month's count is read
            // only if the first row is this month; otherwise it is 0.
            int monthCount = archive.Rows.Count > 0 && Convert.ToInt32(archive.Rows[0]["Year"]) == now.Year && Convert.ToInt32(archive.Rows[0]["Month"]) == now.Month
                ? Convert.ToInt32(archive.Rows[0]["ContentCount"]) : 0;

            int id = TestData.InsertContent(childID, TestData.Unique("rss"));

            int shown = 0;
            new Contents().GetContents(1, ref shown);
            ContentCollection rss = new Contents().WebGetRssContents();
            // RSS is expected to hold at most 20 contents, capped by the total shown count, with
            // the new content first.
            Assert.Equal(Math.Min(20, shown), rss.Count);
            Assert.Equal(id, rss[0].ContentID);

            ContentCollection all = new Contents().GetAllContents(parentID);
            // Asking with the parent ID is expected to reach the child category's content, and
            // only that one.
            Assert.Equal(new[] { id }, IDs(all));
            Assert.Equal(parentID, all[0].Category.ParentCategoryID);

            DataRow month = new Contents().GetContentArchive().Rows[0];
            Assert.Equal(now.Year, Convert.ToInt32(month["Year"]));
            Assert.Equal(now.Month, Convert.ToInt32(month["Month"]));
            // The new content must raise this month's archive count by exactly one.
            Assert.Equal(monthCount + 1, Convert.ToInt32(month["ContentCount"]));
        }

        [Fact]
        public void ContentDetail_WithCategory_AndHitCountsOneView()
        {
            string categoryName = TestData.Unique("detail"), title = TestData.Unique("detail");
            int categoryID = TestData.InsertCategory(categoryName, 0);
            int id = TestData.InsertContent(categoryID, title);

            Contents contents = new Contents();
            Content content = contents.GetContentDetail(id);
            Assert.Equal(title, content.Title);
            Assert.Equal("body of " + title, content.Contents);
            Assert.Equal(categoryID, content.Category.CategoryID);
            Assert.Equal(categoryName, content.Category.CategoryName);
            // An ID with no row, -1 here, gives null.
            Assert.Null(contents.GetContentDetail(-1));

            // Each hit call is expected to affect one row; two calls should leave Hit at 2.
            Assert.Equal(1, new Contents().InsertContentHit(id));
            Assert.Equal(1, new Contents().InsertContentHit(id));
            object hit = SqlHelper.ExecuteScalar(ConfigurationManager.AppSettings["ConnectionString"], CommandType.Text,
                "SELECT Hit FROM Contents WHERE ContentID = @ContentID", new SqlParameter("@ContentID", id));
            Assert.Equal(2, Convert.ToInt32(hit));
        }

        [Fact]
        public void AdminContents_ListDetailsUpdateStatusDelete()
        {
            string categoryName = TestData.Unique("admin"), title = TestData.Unique("admin");
            int categoryID = TestData.InsertCategory(categoryName, 0), otherCategoryID = TestData.InsertCategory(categoryName + "-other", 0);
            int id = TestData.InsertContent(categoryID, title);

            Contents contents = new Contents();
            Content listed = contents.AdminGetContents(title)[0];
            Assert.Equal(categoryName, listed.Category.CategoryName);
            Assert.Equal(1, listed.Status);
            // InsertionDate is expected to be set near the current time, within five minutes.
            Assert.True(Math.Abs((DateTime.Now - listed.InsertionDate).TotalMinutes) < 5);

            Content changed = contents.AdminGetContentDetails(id);
            Assert.Equal("summary of " + title, changed.Summary);
            changed.Title = title + "-changed";
            changed.Summary = "new summary";
            changed.Contents = "new body";
            // Changing the nested category's ID moves the content to the other category on update.
            changed.Category.CategoryID = otherCategoryID;
            Assert.Equal(1, new Contents().AdminUpdateContent(changed));
            Content details = new Contents().AdminGetContentDetails(id);
            Assert.Equal(new object[] { title + "-changed", "new summary", "new body", otherCategoryID },
                         new object[] { details.Title, details.Summary, details.Contents, details.Category.CategoryID });

            Assert.Equal(1, new Contents().AdminUpdateContentStatus(id, 0));
            Assert.Equal(0, new Contents().AdminGetContents(title)[0].Status);
            // Hidden content is no longer returned by the site detail call, while AdminGetContents
            // still lists it.
            Assert.Null(new Contents().GetContentDetail(id));

            Assert.Equal(1, new Contents().AdminDeleteContent(id));
            Assert.Null(contents.AdminGetContents(title));
            Assert.Null(contents.AdminGetContentDetails(id));
        }

        [Fact]
        public void FailedWritesGiveMinusOne_MissingDetailsGiveNull()
        {
            // A comment with a null Content is expected to fail with -1 rather than throw.
            Assert.Equal(-1, new Comments().InsertComment(new Comment { NameSurname = "n", Messages = "m", Content = null }));
            Content untitled = new Content { Contents = "body" };
            untitled.Category.CategoryID = TestData.InsertCategory(TestData.Unique("untitled"), 0);
            // A content with no Title is also expected to fail with -1.
            Assert.Equal(-1, new Contents().AdminInsertContent(untitled));

            Assert.Null(new Contents().GetContentDetail(-1));
            Assert.Null(new Categories().AdminGetCategoryDetails(-1));
            Assert.Null(new Comments().AdminGetCommentDetails(-1));
        }
    }
}
