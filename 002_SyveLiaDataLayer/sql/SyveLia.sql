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

CREATE TABLE IF NOT EXISTS Albums (
    AlbumID INT AUTO_INCREMENT PRIMARY KEY,
    AlbumName VARCHAR(255) NOT NULL,
    Description TEXT NULL,
    Picture VARCHAR(500) NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Photos (
    PhotoID INT AUTO_INCREMENT PRIMARY KEY,
    AlbumID INT NOT NULL,
    PhotoName VARCHAR(255) NOT NULL,
    Description TEXT NULL,
    Picture VARCHAR(500) NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Books (
    BookID INT AUTO_INCREMENT PRIMARY KEY,
    BookName VARCHAR(255) NOT NULL,
    Author VARCHAR(255) NULL,
    Description TEXT NULL,
    Picture VARCHAR(500) NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Projects (
    ProjectID INT AUTO_INCREMENT PRIMARY KEY,
    ProjectName VARCHAR(255) NOT NULL,
    Description TEXT NULL,
    Picture VARCHAR(500) NULL,
    Link VARCHAR(500) NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Sources (
    SourceID INT AUTO_INCREMENT PRIMARY KEY,
    SourceName VARCHAR(255) NOT NULL,
    Link VARCHAR(500) NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Tags (
    TagID INT AUTO_INCREMENT PRIMARY KEY,
    TagName VARCHAR(255) NOT NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Messages (
    MessageID INT AUTO_INCREMENT PRIMARY KEY,
    NameSurname VARCHAR(255) NOT NULL,
    Email VARCHAR(255) NULL,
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

-- Albums

DROP PROCEDURE IF EXISTS WebGetAlbums //
CREATE PROCEDURE WebGetAlbums()
BEGIN
    SELECT a.AlbumID, a.AlbumName, a.Description, a.Picture, a.Status FROM Albums a WHERE a.Status = 1 ORDER BY a.AlbumID;
END //

DROP PROCEDURE IF EXISTS AdminGetAlbums //
CREATE PROCEDURE AdminGetAlbums()
BEGIN
    SELECT a.AlbumID, a.AlbumName, a.Description, a.Picture, a.Status FROM Albums a ORDER BY a.AlbumID;
END //

DROP PROCEDURE IF EXISTS AdminGetAlbumDetails //
CREATE PROCEDURE AdminGetAlbumDetails(IN AlbumID INT)
BEGIN
    SELECT a.AlbumID, a.AlbumName, a.Description, a.Picture, a.Status FROM Albums a WHERE a.AlbumID = AlbumID;
END //

DROP PROCEDURE IF EXISTS AdminInsertAlbum //
CREATE PROCEDURE AdminInsertAlbum(IN AlbumName VARCHAR(255), IN Description TEXT, IN Picture VARCHAR(500))
BEGIN
    INSERT INTO Albums (AlbumName, Description, Picture) VALUES (AlbumName, Description, Picture);
    SELECT LAST_INSERT_ID() AS AlbumID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateAlbum //
CREATE PROCEDURE AdminUpdateAlbum(IN AlbumID INT, IN AlbumName VARCHAR(255), IN Description TEXT, IN Picture VARCHAR(500))
BEGIN
    UPDATE Albums a SET a.AlbumName = AlbumName, a.Description = Description, a.Picture = Picture WHERE a.AlbumID = AlbumID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateAlbumStatus //
CREATE PROCEDURE AdminUpdateAlbumStatus(IN AlbumID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Albums a SET a.Status = Status WHERE a.AlbumID = AlbumID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteAlbum //
CREATE PROCEDURE AdminDeleteAlbum(IN AlbumID INT)
BEGIN
    DELETE a FROM Albums a WHERE a.AlbumID = AlbumID;
END //

-- Photos: listeler albümün adını da taşır.

DROP PROCEDURE IF EXISTS WebGetPhotosOfAlbum //
CREATE PROCEDURE WebGetPhotosOfAlbum(IN AlbumID INT)
BEGIN
    SELECT ph.PhotoID, ph.AlbumID, a.AlbumName, ph.PhotoName, ph.Description, ph.Status
    FROM Photos ph JOIN Albums a ON a.AlbumID = ph.AlbumID
    WHERE ph.AlbumID = AlbumID AND ph.Status = 1 ORDER BY ph.PhotoID;
END //

DROP PROCEDURE IF EXISTS AdminGetPhotosOfAlbum //
CREATE PROCEDURE AdminGetPhotosOfAlbum(IN AlbumID INT)
BEGIN
    SELECT ph.PhotoID, ph.AlbumID, a.AlbumName, ph.PhotoName, ph.Description, ph.Status
    FROM Photos ph LEFT JOIN Albums a ON a.AlbumID = ph.AlbumID
    WHERE ph.AlbumID = AlbumID ORDER BY ph.PhotoID;
END //

DROP PROCEDURE IF EXISTS AdminGetPhotos //
CREATE PROCEDURE AdminGetPhotos()
BEGIN
    SELECT ph.PhotoID, ph.AlbumID, a.AlbumName, ph.PhotoName, ph.Status
    FROM Photos ph LEFT JOIN Albums a ON a.AlbumID = ph.AlbumID ORDER BY ph.PhotoID;
END //

DROP PROCEDURE IF EXISTS AdminGetPhotoDetails //
CREATE PROCEDURE AdminGetPhotoDetails(IN PhotoID INT)
BEGIN
    SELECT ph.PhotoID, ph.AlbumID, ph.PhotoName, ph.Description, ph.Picture, ph.Status
    FROM Photos ph WHERE ph.PhotoID = PhotoID;
END //

DROP PROCEDURE IF EXISTS AdminInsertPhoto //
CREATE PROCEDURE AdminInsertPhoto(IN PhotoName VARCHAR(255), IN Picture VARCHAR(500), IN Description TEXT, IN AlbumID INT)
BEGIN
    INSERT INTO Photos (PhotoName, Picture, Description, AlbumID) VALUES (PhotoName, Picture, Description, AlbumID);
    SELECT LAST_INSERT_ID() AS PhotoID;
END //

DROP PROCEDURE IF EXISTS AdminUpdatePhoto //
CREATE PROCEDURE AdminUpdatePhoto(IN PhotoID INT, IN PhotoName VARCHAR(255), IN Picture VARCHAR(500), IN Description TEXT, IN AlbumID INT)
BEGIN
    UPDATE Photos ph SET ph.PhotoName = PhotoName, ph.Picture = Picture, ph.Description = Description,
        ph.AlbumID = AlbumID WHERE ph.PhotoID = PhotoID;
END //

DROP PROCEDURE IF EXISTS AdminUpdatePhotoStatus //
CREATE PROCEDURE AdminUpdatePhotoStatus(IN PhotoID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Photos ph SET ph.Status = Status WHERE ph.PhotoID = PhotoID;
END //

DROP PROCEDURE IF EXISTS AdminDeletePhoto //
CREATE PROCEDURE AdminDeletePhoto(IN PhotoID INT)
BEGIN
    DELETE ph FROM Photos ph WHERE ph.PhotoID = PhotoID;
END //

-- Books

DROP PROCEDURE IF EXISTS AdminGetBooks //
CREATE PROCEDURE AdminGetBooks()
BEGIN
    SELECT bk.BookID, bk.BookName, bk.Author, bk.Description, bk.Picture, bk.Status FROM Books bk ORDER BY bk.BookID;
END //

DROP PROCEDURE IF EXISTS AdminGetBookDetails //
CREATE PROCEDURE AdminGetBookDetails(IN BookID INT)
BEGIN
    SELECT bk.BookID, bk.BookName, bk.Author, bk.Description, bk.Picture, bk.Status FROM Books bk WHERE bk.BookID = BookID;
END //

DROP PROCEDURE IF EXISTS AdminInsertBook //
CREATE PROCEDURE AdminInsertBook(IN BookName VARCHAR(255), IN Author VARCHAR(255), IN Description TEXT, IN Picture VARCHAR(500))
BEGIN
    INSERT INTO Books (BookName, Author, Description, Picture) VALUES (BookName, Author, Description, Picture);
END //

DROP PROCEDURE IF EXISTS AdminUpdateBook //
CREATE PROCEDURE AdminUpdateBook(IN BookID INT, IN BookName VARCHAR(255), IN Author VARCHAR(255), IN Description TEXT, IN Picture VARCHAR(500))
BEGIN
    UPDATE Books bk SET bk.BookName = BookName, bk.Author = Author, bk.Description = Description, bk.Picture = Picture WHERE bk.BookID = BookID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateBookStatus //
CREATE PROCEDURE AdminUpdateBookStatus(IN BookID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Books bk SET bk.Status = Status WHERE bk.BookID = BookID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteBook //
CREATE PROCEDURE AdminDeleteBook(IN BookID INT)
BEGIN
    DELETE bk FROM Books bk WHERE bk.BookID = BookID;
END //

-- Projects

DROP PROCEDURE IF EXISTS WebGetProjects //
CREATE PROCEDURE WebGetProjects()
BEGIN
    SELECT p.ProjectID, p.ProjectName, p.Description, p.Picture, p.Link FROM Projects p WHERE p.Status = 1 ORDER BY p.ProjectID;
END //

DROP PROCEDURE IF EXISTS AdminGetProjects //
CREATE PROCEDURE AdminGetProjects()
BEGIN
    SELECT p.ProjectID, p.ProjectName, p.Description, p.Picture, p.Link, p.Status FROM Projects p ORDER BY p.ProjectID;
END //

DROP PROCEDURE IF EXISTS AdminGetProjectDetails //
CREATE PROCEDURE AdminGetProjectDetails(IN ProjectID INT)
BEGIN
    SELECT p.ProjectID, p.ProjectName, p.Description, p.Picture, p.Link, p.Status FROM Projects p WHERE p.ProjectID = ProjectID;
END //

DROP PROCEDURE IF EXISTS AdminInsertProject //
CREATE PROCEDURE AdminInsertProject(IN ProjectName VARCHAR(255), IN Description TEXT, IN Picture VARCHAR(500), IN Link VARCHAR(500))
BEGIN
    INSERT INTO Projects (ProjectName, Description, Picture, Link) VALUES (ProjectName, Description, Picture, Link);
END //

DROP PROCEDURE IF EXISTS AdminUpdateProject //
CREATE PROCEDURE AdminUpdateProject(IN ProjectID INT, IN ProjectName VARCHAR(255), IN Description TEXT, IN Picture VARCHAR(500), IN Link VARCHAR(500))
BEGIN
    UPDATE Projects p SET p.ProjectName = ProjectName, p.Description = Description, p.Picture = Picture, p.Link = Link WHERE p.ProjectID = ProjectID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateProjectStatus //
CREATE PROCEDURE AdminUpdateProjectStatus(IN ProjectID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Projects p SET p.Status = Status WHERE p.ProjectID = ProjectID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteProject //
CREATE PROCEDURE AdminDeleteProject(IN ProjectID INT)
BEGIN
    DELETE p FROM Projects p WHERE p.ProjectID = ProjectID;
END //

-- Sources

DROP PROCEDURE IF EXISTS WebGetSources //
CREATE PROCEDURE WebGetSources()
BEGIN
    SELECT s.SourceID, s.SourceName, s.Link FROM Sources s WHERE s.Status = 1 ORDER BY s.SourceID;
END //

DROP PROCEDURE IF EXISTS AdminGetSources //
CREATE PROCEDURE AdminGetSources()
BEGIN
    SELECT s.SourceID, s.SourceName, s.Link, s.Status FROM Sources s ORDER BY s.SourceID;
END //

DROP PROCEDURE IF EXISTS AdminGetSourceDetails //
CREATE PROCEDURE AdminGetSourceDetails(IN SourceID INT)
BEGIN
    SELECT s.SourceID, s.SourceName, s.Link, s.Status FROM Sources s WHERE s.SourceID = SourceID;
END //

DROP PROCEDURE IF EXISTS AdminInsertSource //
CREATE PROCEDURE AdminInsertSource(IN SourceName VARCHAR(255), IN Link VARCHAR(500))
BEGIN
    INSERT INTO Sources (SourceName, Link) VALUES (SourceName, Link);
END //

DROP PROCEDURE IF EXISTS AdminUpdateSource //
CREATE PROCEDURE AdminUpdateSource(IN SourceID INT, IN SourceName VARCHAR(255), IN Link VARCHAR(500))
BEGIN
    UPDATE Sources s SET s.SourceName = SourceName, s.Link = Link WHERE s.SourceID = SourceID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateSourceStatus //
CREATE PROCEDURE AdminUpdateSourceStatus(IN SourceID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Sources s SET s.Status = Status WHERE s.SourceID = SourceID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteSource //
CREATE PROCEDURE AdminDeleteSource(IN SourceID INT)
BEGIN
    DELETE s FROM Sources s WHERE s.SourceID = SourceID;
END //

-- Tags

DROP PROCEDURE IF EXISTS AdminGetTags //
CREATE PROCEDURE AdminGetTags()
BEGIN
    SELECT t.TagID, t.TagName, t.Status FROM Tags t ORDER BY t.TagID;
END //

DROP PROCEDURE IF EXISTS AdminGetTagDetails //
CREATE PROCEDURE AdminGetTagDetails(IN TagID INT)
BEGIN
    SELECT t.TagID, t.TagName, t.Status FROM Tags t WHERE t.TagID = TagID;
END //

DROP PROCEDURE IF EXISTS AdminInsertTag //
CREATE PROCEDURE AdminInsertTag(IN TagName VARCHAR(255))
BEGIN
    INSERT INTO Tags (TagName) VALUES (TagName);
END //

DROP PROCEDURE IF EXISTS AdminUpdateTag //
CREATE PROCEDURE AdminUpdateTag(IN TagID INT, IN TagName VARCHAR(255))
BEGIN
    UPDATE Tags t SET t.TagName = TagName WHERE t.TagID = TagID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateTagStatus //
CREATE PROCEDURE AdminUpdateTagStatus(IN TagID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Tags t SET t.Status = Status WHERE t.TagID = TagID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteTag //
CREATE PROCEDURE AdminDeleteTag(IN TagID INT)
BEGIN
    DELETE t FROM Tags t WHERE t.TagID = TagID;
END //

-- Messages

DROP PROCEDURE IF EXISTS AdminGetMessages //
CREATE PROCEDURE AdminGetMessages()
BEGIN
    SELECT m.MessageID, m.NameSurname, m.Email, m.Messages, m.UserIP, m.Status, m.InsertionDate FROM Messages m ORDER BY m.MessageID;
END //

DROP PROCEDURE IF EXISTS AdminGetMessageDetails //
CREATE PROCEDURE AdminGetMessageDetails(IN MessageID INT)
BEGIN
    SELECT m.MessageID, m.NameSurname, m.Email, m.Messages, m.UserIP, m.Status, m.InsertionDate FROM Messages m WHERE m.MessageID = MessageID;
END //

DROP PROCEDURE IF EXISTS AdminInsertMessage //
CREATE PROCEDURE AdminInsertMessage(IN Email VARCHAR(255), IN Messages TEXT, IN NameSurname VARCHAR(255), IN UserIP VARCHAR(45))
BEGIN
    INSERT INTO Messages (Email, Messages, NameSurname, UserIP) VALUES (Email, Messages, NameSurname, UserIP);
END //

DROP PROCEDURE IF EXISTS AdminUpdateMessage //
CREATE PROCEDURE AdminUpdateMessage(IN MessageID INT, IN Email VARCHAR(255), IN Messages TEXT, IN NameSurname VARCHAR(255), IN UserIP VARCHAR(45))
BEGIN
    UPDATE Messages m SET m.Email = Email, m.Messages = Messages, m.NameSurname = NameSurname, m.UserIP = UserIP WHERE m.MessageID = MessageID;
END //

DROP PROCEDURE IF EXISTS AdminUpdateMessageStatus //
CREATE PROCEDURE AdminUpdateMessageStatus(IN MessageID INT, IN Status TINYINT UNSIGNED)
BEGIN
    UPDATE Messages m SET m.Status = Status WHERE m.MessageID = MessageID;
END //

DROP PROCEDURE IF EXISTS AdminDeleteMessage //
CREATE PROCEDURE AdminDeleteMessage(IN MessageID INT)
BEGIN
    DELETE m FROM Messages m WHERE m.MessageID = MessageID;
END //

DELIMITER ;
