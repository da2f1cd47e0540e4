/*
 * Runs a short end-to-end example against the data layer. It inserts a category and finds its ID
 * again by name, then adds two contents under it. It prints the first page of that category, then
 * posts a comment on the first content of that page and lists the comments. Each step uses a fresh
 * data-layer object, and later steps depend on IDs read back from earlier ones.
 */
using System;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;
using SyveLia.Data.Layer;

namespace SyveLia.Example
{
    /// <summary>
    /// Joins the data classes as the web site does: a category with two contents, its first page,
    /// and a comment posted on its newest content.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // The timestamp suffix makes the name differ between runs, so the lookup below does
            // not match a category left by an earlier run.
            string categoryName = "Example " + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            new Categories().AdminInsertCategory(new Category(0, categoryName, "Example category"));
            // Stays 0 if no category with this name comes back, in which case both contents are
            // inserted under category 0.
            int categoryID = 0;
            foreach (Category category in new Categories().AdminGetCategories())
                if (category.CategoryName == categoryName)
                    categoryID = category.CategoryID;

            foreach (string title in new[] { "First post", "Second post" })
            {
                Content content = new Content { Title = title, Summary = title + " in short", Contents = title + " in full" };
                content.Category.CategoryID = categoryID;
                new Contents().AdminInsertContent(content);
            }

            int totalCount = 0;
            ContentCollection contents = new Contents().GetContentsOfCategory(1, categoryID, ref totalCount);
            Console.WriteLine("{0}: {1} contents", categoryName, totalCount);
            foreach (Content content in contents)
                Console.WriteLine("  #{0} {1} ({2:yyyy-MM-dd HH:mm})", content.ContentID, content.Title, content.InsertionDate);

            Comment comment = new Comment { NameSurname = "Ayşe Yılmaz", Email = "ayse@example.com", Messages = "Nice post!", UserIP = "127.0.0.1" };
            // contents[0] assumes the page is not empty; the tests expect a category with no
            // contents to give null.
            comment.Content.ContentID = contents[0].ContentID;
            new Comments().InsertComment(comment);

            Console.WriteLine("Comments on \"{0}\": {1}", contents[0].Title, new Comments().GetCommentCount(contents[0].ContentID));
            foreach (Comment posted in new Comments().GetComments(contents[0].ContentID))
                Console.WriteLine("  {0}: {1}", posted.NameSurname, posted.Messages);
        }
    }
}
