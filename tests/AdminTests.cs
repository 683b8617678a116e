/*
 * Checks the administrator's dashboard totals and report lists, and that plain members are turned
 * away from every admin page. An ordinary member creates one item of each kind, reports them, and
 * the administrator deletes them. The tests then confirm the items leave both the report lists and
 * the member feeds.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ClickIn.Tests
{
    [Collection("site")]
    public class AdminTests
    {
        /// <summary>
        /// Reads the number after a "&lt;p&gt;name: " label. If the label is absent, the empty
        /// group value makes int.Parse throw, which fails the test.
        /// </summary>
        static int Total(string html, string name) => int.Parse(Regex.Match(html, $"<p>{name}: (\\d+)</p>").Groups[1].Value);

        [Fact]
        public void An_administrator_reads_the_totals_and_deletes_reported_items()
        {
            var admin = Member.Registered();
            // Promotion is written to the database before logging in again, so this log-in lands
            // on the admin index instead of home.
            Site.MakeAdmin(admin.Name);
            Assert.Equal("/Admin/adIndex", admin.LogIn().Path);
            var before = admin.Get("Admin/adIndex").Html;

            var m = Member.Registered();
            m.Upload("Client/saveUpload", "bad.jpg");
            m.Upload("Client/saveVideo", "bad.mp4");
            m.Post("Client/savePost", ("postData", "bad words"));
            var picture = m.Get("Client/profile").Ids[0];
            var video = m.Get("Client/MyVideo").Ids[0];
            var post = m.Get("Client/Mypost").Ids[0];
            m.Post("Client/homeImageLike/" + picture);
            m.Post("Client/homePostLike/" + post);
            m.Post("Client/sendMessage", ("receiver", admin.Name), ("subject", "s"), ("description", "d"));

            var after = admin.Get("Admin/adIndex").Html;
            // Tests in the "site" collection run one at a time, so the member's single upload,
            // post, likes and message each raise their total by exactly one.
            foreach (var name in new[] { "Members", "Messages", "Posts", "Post likes", "Pictures", "Picture likes" })
                Assert.Equal(Total(before, name) + 1, Total(after, name));

            m.Post("Client/reportPicture/" + picture);
            m.Post("Client/reportVideo/" + video);
            m.Post("Client/reportPost/" + post);
            Assert.Contains($"/Content/images/img{picture}.jpg", admin.Get("Admin/reportedPicture").Html);
            Assert.Contains($"/Content/video/vid_{video}.mp4", admin.Get("Admin/reportedVideo").Html);
            Assert.Contains("bad words", admin.Get("Admin/reportedPost").Html);

            admin.Post("Client/deletePicture/" + picture);
            admin.Post("Client/deleteVideo/" + video);
            admin.Post("Client/deletePost/" + post);
            Assert.DoesNotContain($"img{picture}.jpg", admin.Get("Admin/reportedPicture").Html);
            // Deletion by the administrator removes the items from the member-facing feeds as well
            // as from the report lists.
            Assert.DoesNotContain(picture, m.Get("Client/home").Ids);
            Assert.DoesNotContain(video, m.Get("Client/videos").Ids);
            Assert.DoesNotContain(post, m.Get("Client/post").Ids);
        }

        [Fact]
        public void A_member_gets_no_admin_page()
        {
            var m = Member.Registered();
            foreach (var page in new[] { "adIndex", "reportedPost", "reportedPicture", "reportedVideo" })
                Assert.Equal("/LogIn/LogIn1", m.Get("Admin/" + page).Path);
        }
    }
}
