/*
 * Tests the category data class. The site menu must return only the shown children of a parent,
 * and the admin calls list, read, update, hide and delete one category. Categories come from
 * TestData.InsertCategory, which takes a name and a parent ID and returns the new ID. A parent of
 * 0 is expected to appear as ParentCategoryID 0.
 */
using System.Linq;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;
using SyveLia.Data.Layer;
using Xunit;

namespace SyveLia.Tests
{
    public class CategoriesTests
    {
        static Category Find(CategoryCollection categories, int categoryID)
        {
            return TestData.Find<Category>(categories, c => c.CategoryID == categoryID);
        }

        [Fact]
        public void WebGetContentCategories_ShownChildrenOfParent()
        {
            int parentID = TestData.InsertCategory(TestData.Unique("menu"), 0);
            string shownName = TestData.Unique("shown");
            int shownID = TestData.InsertCategory(shownName, parentID), hiddenID = TestData.InsertCategory(TestData.Unique("hidden"), parentID);
            Assert.Equal(1, new Categories().AdminUpdateCategoryStatus(hiddenID, 0));

            Categories categories = new Categories();
            CategoryCollection menu = categories.WebGetContentCategories(parentID);
            // Only the shown child is expected; its hidden sibling is left out because of its
            // status.
            Assert.Equal(new[] { shownID }, menu.Cast<Category>().Select(c => c.CategoryID));
            Assert.Equal(shownName, menu[0].CategoryName);
            // A category with no children gives null, not an empty collection.
            Assert.Null(categories.WebGetContentCategories(shownID));
        }

        [Fact]
        public void AdminCategories_ListDetailsUpdateStatusDelete()
        {
            string name = TestData.Unique("category");
            int parentID = TestData.InsertCategory(name + "-parent", 0), id = TestData.InsertCategory(name, 0);

            Category listed = Find(new Categories().AdminGetCategories(), id);
            // The description is expected to be "about " plus the name, the form InsertCategory is
            // assumed to store.
            Assert.Equal(new object[] { 0, name, "about " + name, (byte)1 },
                         new object[] { listed.ParentCategoryID, listed.CategoryName, listed.Description, listed.Status });
            Categories categories = new Categories();
            Assert.Equal("about " + name, categories.AdminGetCategoryDetails(id).Description);

            // The update is expected to set parent, name and description together, moving the
            // category under parentID.
            Assert.Equal(1, new Categories().AdminUpdateCategory(new Category(id, parentID, name + "-changed", "changed")));
            Category details = new Categories().AdminGetCategoryDetails(id);
            Assert.Equal(new object[] { parentID, name + "-changed", "changed" },
                         new object[] { details.ParentCategoryID, details.CategoryName, details.Description });
            // The parent's own row must stay unchanged by the child's update.
            Assert.Equal(name + "-parent", new Categories().AdminGetCategoryDetails(parentID).CategoryName);

            Assert.Equal(1, new Categories().AdminUpdateCategoryStatus(id, 0));
            // A hidden category stays in the admin list with status 0.
            Assert.Equal(0, Find(new Categories().AdminGetCategories(), id).Status);

            Assert.Equal(1, new Categories().AdminDeleteCategory(id));
            Assert.Null(Find(new Categories().AdminGetCategories(), id));
            Assert.Null(categories.AdminGetCategoryDetails(id));
        }
    }
}
