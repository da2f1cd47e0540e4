/*
 * Tests the album and photo data classes against the configured database. One test checks that the
 * site lists leave out hidden albums and photos. The other two walk an album and a photo through
 * insert, details, update, status change and delete. Both helpers return the value of the insert
 * call, which every later call uses as the record's ID.
 */
using System.Linq;
using SyveLia.Core.Layer.Collections;
using SyveLia.Core.Layer.Objects;
using SyveLia.Data.Layer;
using Xunit;

namespace SyveLia.Tests
{
    public class AlbumsPhotosTests
    {
        /// <summary>
        /// Description and picture are derived from the name so assertions can rebuild them; for
        /// example "x" gives "about x" and "x.jpg".
        /// </summary>
        static int InsertAlbum(string albumName)
        {
            return new Albums().AdminInsertAlbum(new Album { AlbumName = albumName, Description = "about " + albumName, Picture = albumName + ".jpg" });
        }

        static int InsertPhoto(int albumID, string photoName)
        {
            // The album object carries only AlbumID. The photo's description and picture follow
            // the same name-derived pattern as InsertAlbum.
            return new Photos().AdminInsertPhoto(new Photo(new Album { AlbumID = albumID }, photoName, "about " + photoName, photoName + ".jpg", default(System.DateTime), 1));
        }

        [Fact]
        public void Site_ShowsShownAlbumsAndPhotos_WithAlbumName()
        {
            string albumName = TestData.Unique("album");
            int albumID = InsertAlbum(albumName), hiddenAlbumID = InsertAlbum(albumName + "-hidden");
            // Hiding means setting status 0, and the call is expected to report exactly one
            // affected row.
            Assert.Equal(1, new Albums().AdminUpdateAlbumStatus(hiddenAlbumID, 0));
            int shownID = InsertPhoto(albumID, "shown"), hiddenID = InsertPhoto(albumID, "hidden");
            Assert.Equal(1, new Photos().AdminUpdatePhotoStatus(hiddenID, 0));

            AlbumCollection albums = new Albums().GetAlbums();
            Album album = TestData.Find<Album>(albums, a => a.AlbumID == albumID);
            // A freshly inserted album that was never hidden is expected to be listed with status
            // 1.
            Assert.Equal(new object[] { albumName, albumName + ".jpg", (byte)1 }, new object[] { album.AlbumName, album.Picture, album.Status });
            // The hidden album must be absent from the site list, not returned with status 0.
            Assert.Null(TestData.Find<Album>(albums, a => a.AlbumID == hiddenAlbumID));

            Photos photos = new Photos();
            // Single fails if the hidden photo is listed too, so this checks filtering by status.
            // The listed photo is also expected to carry its album's name.
            Photo photo = photos.WebGetPhotos(albumID).Cast<Photo>().Single();
            Assert.Equal(new object[] { shownID, albumID, albumName, "shown", "about shown" },
                         new object[] { photo.PhotoID, photo.Album.AlbumID, photo.Album.AlbumName, photo.PhotoName, photo.Description });
            // An album with no photos is expected to give null rather than an empty collection.
            Assert.Null(photos.WebGetPhotos(hiddenAlbumID));
        }

        [Fact]
        public void AdminAlbums_InsertGivesIDForDetailsUpdateStatusDelete()
        {
            string albumName = TestData.Unique("album");
            int id = InsertAlbum(albumName);
            // Every call below uses this value as the album ID, so it must be positive.
            Assert.True(id > 0);
            Album details = new Albums().AdminGetAlbumDetails(id);
            Assert.Equal(new object[] { albumName, "about " + albumName, albumName + ".jpg" }, new object[] { details.AlbumName, details.Description, details.Picture });

            Assert.Equal(1, new Albums().AdminUpdateAlbum(new Album { AlbumID = id, AlbumName = albumName + "-changed", Description = "changed", Picture = "changed.jpg" }));
            details = new Albums().AdminGetAlbumDetails(id);
            Assert.Equal(new object[] { albumName + "-changed", "changed", "changed.jpg" }, new object[] { details.AlbumName, details.Description, details.Picture });

            Assert.Equal(1, new Albums().AdminUpdateAlbumStatus(id, 0));
            // Unlike the site list, the admin list still returns the album after its status is set
            // to 0.
            Assert.Equal(0, TestData.Find<Album>(new Albums().AdminGetAlbums(), a => a.AlbumID == id).Status);

            Assert.Equal(1, new Albums().AdminDeleteAlbum(id));
            // Details of a deleted album are expected to be null.
            Assert.Null(new Albums().AdminGetAlbumDetails(id));
        }

        [Fact]
        public void AdminPhotos_InsertGivesIDForListsDetailsUpdateStatusDelete()
        {
            string albumName = TestData.Unique("album");
            int albumID = InsertAlbum(albumName), otherAlbumID = InsertAlbum(albumName + "-other");
            int id = InsertPhoto(albumID, "photo");
            Assert.True(id > 0);

            Photos photos = new Photos();
            Photo listed = photos.AdminGetPhotos(albumID).Cast<Photo>().Single();
            Assert.Equal(new object[] { id, albumName, "photo", (byte)1 }, new object[] { listed.PhotoID, listed.Album.AlbumName, listed.PhotoName, listed.Status });
            // The parameterless AdminGetPhotos is expected to include this photo, with its album
            // name filled in.
            Assert.Equal(albumName, TestData.Find<Photo>(new Photos().AdminGetPhotos(), p => p.PhotoID == id).Album.AlbumName);
            Photo details = photos.AdminGetPhotoDetails(id);
            Assert.Equal(new object[] { albumID, "about photo", "photo.jpg" }, new object[] { details.Album.AlbumID, details.Description, details.Picture });

            // Giving otherAlbumID moves the photo, so the first album's admin list is expected to
            // become null.
            Assert.Equal(1, new Photos().AdminUpdatePhoto(new Photo(id, new Album { AlbumID = otherAlbumID }, "moved", "moved here", "moved.jpg", default(System.DateTime), 1)));
            details = new Photos().AdminGetPhotoDetails(id);
            Assert.Equal(new object[] { otherAlbumID, "moved", "moved here", "moved.jpg" }, new object[] { details.Album.AlbumID, details.PhotoName, details.Description, details.Picture });
            Assert.Null(photos.AdminGetPhotos(albumID));

            Assert.Equal(1, new Photos().AdminUpdatePhotoStatus(id, 0));
            // A status of 0 is still visible through the admin details call.
            Assert.Equal(0, new Photos().AdminGetPhotoDetails(id).Status);

            Assert.Equal(1, new Photos().AdminDeletePhoto(id));
            Assert.Null(photos.AdminGetPhotoDetails(id));
        }
    }
}
