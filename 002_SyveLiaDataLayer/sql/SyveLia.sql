-- SyveLia veritabanı: tablolar ve veri katmanının çağırdığı saklı yordamlar (MariaDB).
-- Var olan bir veritabanına yeniden yüklenebilir.

CREATE TABLE IF NOT EXISTS Blogs (
    BlogID INT AUTO_INCREMENT PRIMARY KEY,
    BlogName VARCHAR(255) NOT NULL,
    Link VARCHAR(500) NOT NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Categories (
    CategoryID INT AUTO_INCREMENT PRIMARY KEY,
    ParentCategoryID INT NOT NULL DEFAULT 0,
    CategoryName VARCHAR(255) NOT NULL,
    Description TEXT NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Contents (
    ContentID INT AUTO_INCREMENT PRIMARY KEY,
    CategoryID INT NOT NULL,
    Title VARCHAR(255) NOT NULL,
    Summary TEXT NULL,
    Contents MEDIUMTEXT NULL,
    Hit INT NOT NULL DEFAULT 0,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1,
    InsertionDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS Comments (
    CommentID INT AUTO_INCREMENT PRIMARY KEY,
    ContentID INT NOT NULL,
    NameSurname VARCHAR(255) NOT NULL,
    Email VARCHAR(255) NULL,
    Subject VARCHAR(255) NULL,
    Messages TEXT NOT NULL,
    UserIP VARCHAR(45) NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1,
    InsertionDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Sitede gösterilen (Status 1) içerikler, kategorileriyle.
CREATE OR REPLACE VIEW WebContents AS
    SELECT c.ContentID, c.CategoryID, c.Title, c.Summary, c.Contents, c.InsertionDate,
           cat.CategoryName, cat.ParentCategoryID
    FROM Contents c JOIN Categories cat ON cat.CategoryID = c.CategoryID
    WHERE c.Status = 1;

DELIMITER //

-- Blogs

DROP PROCEDURE IF EXISTS WebGetBlogs //
CREATE PROCEDURE WebGetBlogs()
BEGIN
    SELECT b.BlogID, b.BlogName, b.Link FROM Blogs b WHERE b.Status = 1 ORDER BY b.BlogID;
END //

DROP PROCEDURE IF EXISTS AdminGetBlogs //
CREATE PROCEDURE AdminGetBlogs()
BEGIN
    SELECT b.BlogID, b.BlogName, b.Link, b.Status FROM Blogs b ORDER BY b.BlogID;
END //

DROP PROCEDURE IF EXISTS AdminGetBlogDetails //
CREATE PROCEDURE AdminGetBlogDetails(IN BlogID INT)
BEGIN
    SELECT b.BlogID, b.BlogName, b.Link, b.Status FROM Blogs b WHERE b.BlogID = BlogID;
END //

DROP PROCEDURE IF EXISTS AdminInsertBlog //
CREATE PROCEDURE AdminInsertBlog(IN BlogName VARCHAR(255), IN Link VARCHAR(500))
BEGIN
    INSERT INTO Blogs (BlogName, Link) VALUES (BlogName, Link);
END //

DROP PROCEDURE IF EXISTS AdminUpdateBlog //
CREATE PROCEDURE AdminUpdateBlog(IN BlogID INT, IN BlogName VARCHAR(255), IN Link VARCHAR(500))
BEGIN
    UPDATE Blogs b SET b.BlogName = BlogName, b.Link = Link WHERE b.BlogID = BlogID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateBlogStatus //
CREATE PROCEDURE AdminUpdateBlogStatus(IN BlogID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Blogs b SET b.Status = Status WHERE b.BlogID = BlogID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteBlog //
CREATE PROCEDURE AdminDeleteBlog(IN BlogID INT)
BEGIN
    DELETE b FROM Blogs b WHERE b.BlogID = BlogID;
END //

-- Contents: sayfalı listeler sayfa başına 10 satır, en yenisi önce; ikinci sonuç kümesi toplam satır sayısı.

DROP PROCEDURE IF EXISTS WebGetContents //
CREATE PROCEDURE WebGetContents(IN ActivePage INT)
BEGIN
    DECLARE RowOffset INT DEFAULT (ActivePage - 1) * 10;
    SELECT w.ContentID, w.Title, w.Contents, w.InsertionDate, w.CategoryID, w.CategoryName, w.ParentCategoryID
    FROM WebContents w ORDER BY w.InsertionDate DESC, w.ContentID DESC LIMIT RowOffset, 10;
    SELECT COUNT(*) FROM WebContents w;
END //

DROP PROCEDURE IF EXISTS WebGetContentsOfCategory //
CREATE PROCEDURE WebGetContentsOfCategory(IN ActivePage INT, IN CategoryID INT)
BEGIN
    DECLARE RowOffset INT DEFAULT (ActivePage - 1) * 10;
    SELECT w.ContentID, w.Title, w.Contents, w.InsertionDate, w.CategoryID, w.CategoryName, w.ParentCategoryID
    FROM WebContents w WHERE w.CategoryID = CategoryID
    ORDER BY w.InsertionDate DESC, w.ContentID DESC LIMIT RowOffset, 10;
    SELECT COUNT(*) FROM WebContents w WHERE w.CategoryID = CategoryID;
END //

DROP PROCEDURE IF EXISTS WebGetContentsOfArchive //
CREATE PROCEDURE WebGetContentsOfArchive(IN ActivePage INT, IN Month INT, IN Year INT)
BEGIN
    DECLARE RowOffset INT DEFAULT (ActivePage - 1) * 10;
    SELECT w.ContentID, w.Title, w.Contents, w.InsertionDate, w.CategoryID, w.CategoryName, w.ParentCategoryID
    FROM WebContents w WHERE MONTH(w.InsertionDate) = Month AND YEAR(w.InsertionDate) = Year
    ORDER BY w.InsertionDate DESC, w.ContentID DESC LIMIT RowOffset, 10;
    SELECT COUNT(*) FROM WebContents w WHERE MONTH(w.InsertionDate) = Month AND YEAR(w.InsertionDate) = Year;
END //

DROP PROCEDURE IF EXISTS WebGetArticles //
CREATE PROCEDURE WebGetArticles(IN ActivePage INT, IN CategoryID INT)
BEGIN
    DECLARE RowOffset INT DEFAULT (ActivePage - 1) * 10;
    SELECT w.ContentID, w.Title, w.Summary, w.Contents, w.InsertionDate, w.CategoryID, w.CategoryName
    FROM WebContents w WHERE w.CategoryID = CategoryID
    ORDER BY w.InsertionDate DESC, w.ContentID DESC LIMIT RowOffset, 10;
    SELECT COUNT(*) FROM WebContents w WHERE w.CategoryID = CategoryID;
END //

DROP PROCEDURE IF EXISTS WebSearchContent //
CREATE PROCEDURE WebSearchContent(IN ActivePage INT, IN Keyword VARCHAR(255))
BEGIN
    DECLARE RowOffset INT DEFAULT (ActivePage - 1) * 10;
    DECLARE Pattern VARCHAR(257) DEFAULT CONCAT('%', Keyword, '%');
    SELECT w.ContentID, w.Title, w.Contents, w.InsertionDate, w.CategoryID, w.CategoryName, w.ParentCategoryID
    FROM WebContents w WHERE w.Title LIKE Pattern OR w.Summary LIKE Pattern OR w.Contents LIKE Pattern
    ORDER BY w.InsertionDate DESC, w.ContentID DESC LIMIT RowOffset, 10;
    SELECT COUNT(*) FROM WebContents w WHERE w.Title LIKE Pattern OR w.Summary LIKE Pattern OR w.Contents LIKE Pattern;
END //

DROP PROCEDURE IF EXISTS WebGetRssContents //
CREATE PROCEDURE WebGetRssContents()
BEGIN
    SELECT w.ContentID, w.Title, w.Contents, w.InsertionDate, w.CategoryID, w.CategoryName, w.ParentCategoryID
    FROM WebContents w ORDER BY w.InsertionDate DESC, w.ContentID DESC LIMIT 20;
END //

DROP PROCEDURE IF EXISTS WebGetAllContents //
CREATE PROCEDURE WebGetAllContents(IN ParentCategoryID INT)
BEGIN
    SELECT w.ContentID, w.ParentCategoryID, w.Title FROM WebContents w
    WHERE w.ParentCategoryID = ParentCategoryID ORDER BY w.InsertionDate DESC, w.ContentID DESC;
END //

DROP PROCEDURE IF EXISTS WebGetContentDetail //
CREATE PROCEDURE WebGetContentDetail(IN ContentID INT)
BEGIN
    SELECT w.ContentID, w.Title, w.Summary, w.Contents, w.InsertionDate, w.CategoryID, w.CategoryName, w.ParentCategoryID
    FROM WebContents w WHERE w.ContentID = ContentID;
END //

DROP PROCEDURE IF EXISTS WebGetContentArchive //
CREATE PROCEDURE WebGetContentArchive()
BEGIN
    SELECT YEAR(w.InsertionDate) AS Year, MONTH(w.InsertionDate) AS Month, COUNT(*) AS ContentCount
    FROM WebContents w GROUP BY YEAR(w.InsertionDate), MONTH(w.InsertionDate)
    ORDER BY Year DESC, Month DESC;
END //

DROP PROCEDURE IF EXISTS WebInsertContentHit //
CREATE PROCEDURE WebInsertContentHit(IN ContentID INT)
BEGIN
    UPDATE Contents c SET c.Hit = c.Hit + 1 WHERE c.ContentID = ContentID;
END //

DROP PROCEDURE IF EXISTS AdminGetContents //
CREATE PROCEDURE AdminGetContents(IN Keyword VARCHAR(255))
BEGIN
    SELECT c.ContentID, c.InsertionDate, c.CategoryID, cat.CategoryName, c.Title, c.Status
    FROM Contents c LEFT JOIN Categories cat ON cat.CategoryID = c.CategoryID
    WHERE c.Title LIKE CONCAT('%', Keyword, '%') ORDER BY c.InsertionDate DESC, c.ContentID DESC;
END //

DROP PROCEDURE IF EXISTS AdminGetContentDetails //
CREATE PROCEDURE AdminGetContentDetails(IN ContentID INT)
BEGIN
    SELECT c.ContentID, c.CategoryID, c.Title, c.Summary, c.Contents, c.Status FROM Contents c WHERE c.ContentID = ContentID;
END //

DROP PROCEDURE IF EXISTS AdminInsertContent //
CREATE PROCEDURE AdminInsertContent(IN CategoryID INT, IN Contents MEDIUMTEXT, IN Title VARCHAR(255), IN Summary TEXT)
BEGIN
    INSERT INTO Contents (CategoryID, Contents, Title, Summary) VALUES (CategoryID, Contents, Title, Summary);
END //

DROP PROCEDURE IF EXISTS AdminUpdateContent //
CREATE PROCEDURE AdminUpdateContent(IN ContentID INT, IN CategoryID INT, IN Contents MEDIUMTEXT, IN Title VARCHAR(255), IN Summary TEXT)
BEGIN
    UPDATE Contents c SET c.CategoryID = CategoryID, c.Contents = Contents, c.Title = Title, c.Summary = Summary
    WHERE c.ContentID = ContentID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateContentStatus //
CREATE PROCEDURE AdminUpdateContentStatus(IN ContentID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Contents c SET c.Status = Status WHERE c.ContentID = ContentID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteContent //
CREATE PROCEDURE AdminDeleteContent(IN ContentID INT)
BEGIN
    DELETE c FROM Contents c WHERE c.ContentID = ContentID;
END //

-- Categories: üst kategorisi olmayanların ParentCategoryID değeri 0.

DROP PROCEDURE IF EXISTS WebGetContentCategories //
CREATE PROCEDURE WebGetContentCategories(IN ParentCategoryID INT)
BEGIN
    SELECT cat.CategoryID, cat.CategoryName FROM Categories cat
    WHERE cat.ParentCategoryID = ParentCategoryID AND cat.Status = 1 ORDER BY cat.CategoryID;
END //

DROP PROCEDURE IF EXISTS AdminGetCategories //
CREATE PROCEDURE AdminGetCategories()
BEGIN
    SELECT cat.CategoryID, cat.ParentCategoryID, cat.CategoryName, cat.Description, cat.Status
    FROM Categories cat ORDER BY cat.CategoryID;
END //

DROP PROCEDURE IF EXISTS AdminGetCategoryDetails //
CREATE PROCEDURE AdminGetCategoryDetails(IN CategoryID INT)
BEGIN
    SELECT cat.CategoryID, cat.ParentCategoryID, cat.CategoryName, cat.Description, cat.Status
    FROM Categories cat WHERE cat.CategoryID = CategoryID;
END //

DROP PROCEDURE IF EXISTS AdminInsertCategory //
CREATE PROCEDURE AdminInsertCategory(IN CategoryName VARCHAR(255), IN ParentCategoryID INT, IN Description TEXT)
BEGIN
    INSERT INTO Categories (CategoryName, ParentCategoryID, Description) VALUES (CategoryName, ParentCategoryID, Description);
END //

DROP PROCEDURE IF EXISTS AdminUpdateCategory //
CREATE PROCEDURE AdminUpdateCategory(IN CategoryID INT, IN CategoryName VARCHAR(255), IN ParentCategoryID INT, IN Description TEXT)
BEGIN
    UPDATE Categories cat SET cat.CategoryName = CategoryName, cat.ParentCategoryID = ParentCategoryID,
        cat.Description = Description WHERE cat.CategoryID = CategoryID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateCategoryStatus //
CREATE PROCEDURE AdminUpdateCategoryStatus(IN CategoryID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Categories cat SET cat.Status = Status WHERE cat.CategoryID = CategoryID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteCategory //
CREATE PROCEDURE AdminDeleteCategory(IN CategoryID INT)
BEGIN
    DELETE cat FROM Categories cat WHERE cat.CategoryID = CategoryID;
END //

-- Comments

DROP PROCEDURE IF EXISTS WebGetCommentCount //
CREATE PROCEDURE WebGetCommentCount(IN ContentID INT)
BEGIN
    SELECT COUNT(*) FROM Comments cm WHERE cm.ContentID = ContentID AND cm.Status = 1;
END //

DROP PROCEDURE IF EXISTS WebInsertComment //
CREATE PROCEDURE WebInsertComment(IN ContentID INT, IN NameSurname VARCHAR(255), IN Messages TEXT, IN Email VARCHAR(255), IN UserIP VARCHAR(45))
BEGIN
    INSERT INTO Comments (ContentID, NameSurname, Messages, Email, UserIP) VALUES (ContentID, NameSurname, Messages, Email, UserIP);
END //

DROP PROCEDURE IF EXISTS WebGetComments //
CREATE PROCEDURE WebGetComments(IN ContentID INT)
BEGIN
    SELECT cm.CommentID, cm.NameSurname, cm.Email, cm.Subject, cm.Messages, cm.UserIP, cm.InsertionDate
    FROM Comments cm WHERE cm.ContentID = ContentID AND cm.Status = 1
    ORDER BY cm.InsertionDate, cm.CommentID;
END //

DROP PROCEDURE IF EXISTS AdminGetComments //
CREATE PROCEDURE AdminGetComments(IN ContentID INT)
BEGIN
    SELECT cm.CommentID, cm.ContentID, c.Title, cm.NameSurname, cm.Email, cm.Messages, cm.UserIP, cm.Status, cm.InsertionDate
    FROM Comments cm LEFT JOIN Contents c ON c.ContentID = cm.ContentID
    WHERE cm.ContentID = ContentID ORDER BY cm.InsertionDate, cm.CommentID;
END //

DROP PROCEDURE IF EXISTS AdminGetCommentDetails //
CREATE PROCEDURE AdminGetCommentDetails(IN CommentID INT)
BEGIN
    SELECT cm.CommentID, cm.ContentID, cm.NameSurname, cm.Email, cm.Messages, cm.UserIP, cm.Status
    FROM Comments cm WHERE cm.CommentID = CommentID;
END //

DROP PROCEDURE IF EXISTS AdminInsertComment //
CREATE PROCEDURE AdminInsertComment(IN ContentID INT, IN Email VARCHAR(255), IN Messages TEXT, IN NameSurname VARCHAR(255), IN UserIP VARCHAR(45))
BEGIN
    INSERT INTO Comments (ContentID, Email, Messages, NameSurname, UserIP) VALUES (ContentID, Email, Messages, NameSurname, UserIP);
END //

DROP PROCEDURE IF EXISTS AdminUpdateComment //
CREATE PROCEDURE AdminUpdateComment(IN CommentID INT, IN ContentID INT, IN Email VARCHAR(255), IN Messages TEXT, IN NameSurname VARCHAR(255), IN UserIP VARCHAR(45))
BEGIN
    UPDATE Comments cm SET cm.ContentID = ContentID, cm.Email = Email, cm.Messages = Messages,
        cm.NameSurname = NameSurname, cm.UserIP = UserIP WHERE cm.CommentID = CommentID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateCommentStatus //
CREATE PROCEDURE AdminUpdateCommentStatus(IN CommentID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Comments cm SET cm.Status = Status WHERE cm.CommentID = CommentID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteComment //
CREATE PROCEDURE AdminDeleteComment(IN CommentID INT)
BEGIN
    DELETE cm FROM Comments cm WHERE cm.CommentID = CommentID;
END //

DELIMITER ;
