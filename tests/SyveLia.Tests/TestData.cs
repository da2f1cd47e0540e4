using System;
using System.Collections;
using System.Linq;
using SyveLia.Core.Layer.Objects;
using SyveLia.Data.Layer;
using Xunit;

// The tests share one database, and some lists (newest contents, archive months) span all rows.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyveLia.Tests
{
    /// <summary>
    /// Rows that a test makes through the data classes, under names it makes unique.
    /// </summary>
    static class TestData
    {
        public static string Unique(string prefix)
        {
            return prefix + "-" + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// The one item that matches, or null when the list is null (no rows) or holds no match.
        /// </summary>
        public static T Find<T>(IEnumerable list, Func<T, bool> match) where T : class
        {
            return list == null ? null : list.Cast<T>().SingleOrDefault(match);
        }

        public static int InsertCategory(string categoryName, int parentCategoryID)
        {
            Assert.Equal(1, new Categories().AdminInsertCategory(new Category(parentCategoryID, categoryName, "about " + categoryName)));
            return new Categories().AdminGetCategories().Cast<Category>().Single(c => c.CategoryName == categoryName).CategoryID;
        }

        public static int InsertContent(int categoryID, string title)
        {
            Content content = new Content { Title = title, Summary = "summary of " + title, Contents = "body of " + title };
            content.Category.CategoryID = categoryID;
            Assert.Equal(1, new Contents().AdminInsertContent(content));
            return new Contents().AdminGetContents(title).Cast<Content>().Single().ContentID;
        }
    }
}
