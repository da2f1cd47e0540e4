-- SyveLia veritabanı: tablolar ve veri katmanının çağırdığı saklı yordamlar (MariaDB).
-- Var olan bir veritabanına yeniden yüklenebilir.

CREATE TABLE IF NOT EXISTS Blogs (
    BlogID INT AUTO_INCREMENT PRIMARY KEY,
    BlogName VARCHAR(255) NOT NULL,
    Link VARCHAR(500) NOT NULL,
    Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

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

DELIMITER ;
