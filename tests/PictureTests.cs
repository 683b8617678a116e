/*
 * Covers pictures from upload through the feeds, likes, comments, shares, reports and deletion,
 * plus cover and profile pictures and another member's picture page. Pictures are identified
 * through Page.Ids, which reads like-counter ids in page order. The ordering assertions therefore
 * rest on the order in which the site renders items.
 */
using Xunit;

namespace ClickIn.Tests
{
    [Collection("site")]
    public class PictureTests
    {
        [Fact]
        public void Feed_lists_pictures_newest_first_with_likes_comments_and_shares()
        {
            var owner = Member.Registered();
            owner.Upload("Client/saveUpload", "one.jpg");
            owner.Upload("Client/saveUpload", "two.png");
            var mine = owner.Get("Client/profile").Ids;
            Assert.Equal(2, mine.Count);
            // The second upload has the larger id and is listed first.
            Assert.True(mine[0] > mine[1]);

            var viewer = Member.Registered();
            var home = viewer.Get("Client/home");
            // The viewer's home feed starts with the owner's two pictures because nothing newer
            // was added in between.
            Assert.Equal(mine, home.Ids.Take(2));
            Assert.Contains("F" + owner.Name + " L" + owner.Name, home.Html);

            // The like endpoint returns only the new count: the viewer's like makes 1 and the
            // owner's makes 2.
            Assert.Equal("1", viewer.Post("Client/homeImageLike/" + mine[0]).Html);
            Assert.Equal("2", owner.Post("Client/homeImageLike/" + mine[0]).Html);
            home = viewer.Get("Client/home");
            Assert.Contains($"like{mine[0]}\">2</span> (you like this)", home.Html);
            Assert.Contains($"like{mine[1]}\">0</span>", home.Html);
            // The "(you like this)" marker follows the viewer's own likes, so the unliked picture
            // shows 0 without it.
            Assert.DoesNotContain($"like{mine[1]}\">0</span> (you like this)", home.Html);

            var comments = viewer.Post("Client/comment/" + mine[1], ("description", "nice one"));
            Assert.Contains("(" + viewer.Name + "): nice one", comments.Html);
            Assert.Contains("nice one", viewer.Get("Client/home").Html);

            viewer.Post("Client/share/" + mine[1]);
            // Sharing creates a new picture owned by the viewer, which becomes the newest item at
            // the top of the viewer's home feed.
            var shared = Assert.Single(viewer.Get("Client/profile").Ids);
            Assert.Equal(shared, viewer.Get("Client/home").Ids[0]);
        }

        [Fact]
        public void Upload_takes_jpg_and_png_only()
        {
            var m = Member.Registered();
            var refused = m.Upload("Client/saveUpload", "notes.txt");
            Assert.Contains("Upload a picture", refused.Html);
            // A name with no extension is refused just like .txt, and nothing is stored.
            Assert.Contains("Upload a picture", m.Upload("Client/saveUpload", "notes").Html);
            Assert.Empty(m.Get("Client/profile").Ids);

            Assert.Equal("/Client/home", m.Upload("Client/saveUpload", "me.jpg").Path);
            // A name with extra dots and an upper-case .JPG extension is accepted.
            Assert.Equal("/Client/home", m.Upload("Client/saveUpload", "My.Holiday.JPG").Path);
            Assert.Equal(2, m.Get("Client/profile").Ids.Count);
        }

        [Fact]
        public void Cover_and_profile_pictures_show_and_join_your_pictures()
        {
            var m = Member.Registered();
            Assert.Contains("Upload", m.Get("Client/changeCover").Html);
            m.Upload("Client/saveCover", "cover.jpg");
            Assert.Equal("/Client/profile", m.Upload("Client/saveprofile", "face.png").Path);

            var profile = m.Get("Client/profile");
            Assert.Equal(2, profile.Ids.Count);
            // The profile lists the face picture first and the cover second. Each file name is img
            // plus the id, and keeps the uploaded extension.
            var cover = $"img{profile.Ids[1]}.jpg";
            var face = $"img{profile.Ids[0]}.png";
            Assert.Contains($"<img src=\"/Content/images/{cover}\" style=\"max-width:600px\" />", profile.Html);
            Assert.Contains($"<img src=\"/Content/images/{face}\" style=\"width:40px\" />", profile.Html);

            m.Post("Client/savePost", ("postData", "with my face"));
            Assert.Contains($"<img src=\"/Content/images/{face}\" style=\"width:40px\" />", m.Get("Client/Mypost").Html);
            Assert.True(File.Exists($"{Site.Folder}/Content/images/{cover}"));
        }

        [Fact]
        public void Report_keeps_a_picture_and_delete_removes_it()
        {
            var m = Member.Registered();
            m.Upload("Client/saveUpload", "a.jpg");
            m.Upload("Client/saveUpload", "b.jpg");
            var ids = m.Get("Client/profile").Ids;

            m.Post("Client/reportPicture/" + ids[0]);
            m.Post("Client/deletePicture/" + ids[1]);
            // A report leaves the picture in place, and a delete from a different member has no
            // effect. Only the reported picture survives the owner's delete of the other.
            Member.Registered().Post("Client/deletePicture/" + ids[0]);
            Assert.Equal(new[] { ids[0] }, m.Get("Client/profile").Ids);
            Assert.Contains(ids[0], m.Get("Client/home").Ids);
            Assert.DoesNotContain(ids[1], m.Get("Client/home").Ids);
        }

        [Fact]
        public void A_members_pictures_and_your_own_name_leads_to_your_profile()
        {
            var host = Member.Registered();
            host.Upload("Client/saveUpload", "h.jpg");
            var viewer = Member.Registered();
            viewer.Post("Client/homeImageLike/" + host.Get("Client/profile").Ids[0]);

            var page = viewer.Get("Client/friendPicture?name=" + host.Name);
            Assert.Contains("<h2>F" + host.Name + " L" + host.Name + "</h2>", page.Html);
            Assert.Equal(host.Get("Client/profile").Ids, page.Ids);
            Assert.Contains("(you like this)", page.Html);
            // Asking for your own name's picture page redirects to your profile.
            Assert.Equal("/Client/profile", viewer.Get("Client/friendPicture?name=" + viewer.Name).Path);
        }
    }
}
