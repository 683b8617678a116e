/*
 * Covers videos: upload, the shared list, likes, comments, sharing, deletion, the mp4-only rule
 * and another member's video page. Files are checked on disk under the temporary site copy in
 * Site.Folder.
 */
using Xunit;

namespace ClickIn.Tests
{
    [Collection("site")]
    public class VideoTests
    {
        [Fact]
        public void Videos_upload_play_like_comment_share_and_delete()
        {
            var owner = Member.Registered();
            Assert.Contains("Upload a video", owner.Get("Client/uploadVideo").Html);
            // 5 << 20 is 5 × 1,048,576 = 5,242,880 bytes, much larger than the default four-byte
            // upload.
            Assert.Equal("/Client/videos", owner.Upload("Client/saveVideo", "clip.mp4", 5 << 20).Path);
            var id = Assert.Single(owner.Get("Client/MyVideo").Ids);
            Assert.Contains($"<video src=\"/Content/video/vid_{id}.mp4\"", owner.Get("Client/videos").Html);
            Assert.True(File.Exists($"{Site.Folder}/Content/video/vid_{id}.mp4"));

            var viewer = Member.Registered();
            Assert.Equal("1", viewer.Post("Client/VideoLike/" + id).Html);
            Assert.Contains($"like{id}\">1</span> (you like this)", viewer.Get("Client/videos").Html);
            Assert.Contains($"({viewer.Name}): great clip", viewer.Post("Client/commentVideo/" + id, ("description", "great clip")).Html);

            viewer.Post("Client/shareVideo/" + id);
            var copy = Assert.Single(viewer.Get("Client/MyVideo").Ids);
            // Sharing stores a new video with its own id in the viewer's list.
            Assert.NotEqual(id, copy);

            viewer.Post("Client/deleteVideo/" + id);
            // The viewer's delete leaves the owner's video in place; only the owner's delete
            // removes it from the shared list.
            Assert.Contains(id, viewer.Get("Client/videos").Ids);
            owner.Post("Client/deleteVideo/" + id);
            Assert.DoesNotContain(id, viewer.Get("Client/videos").Ids);
            Assert.Empty(owner.Get("Client/MyVideo").Ids);
        }

        [Fact]
        public void Upload_takes_mp4_only()
        {
            var m = Member.Registered();
            Assert.Contains("Upload a video", m.Upload("Client/saveVideo", "clip.avi").Html);
            Assert.Empty(m.Get("Client/MyVideo").Ids);
        }

        [Fact]
        public void A_members_videos_and_your_own_name_leads_to_your_videos()
        {
            var host = Member.Registered();
            host.Upload("Client/saveVideo", "h.mp4");
            var viewer = Member.Registered();
            var page = viewer.Get("Client/friendVideo?name=" + host.Name);
            Assert.Contains("<h2>F" + host.Name + " L" + host.Name + "</h2>", page.Html);
            Assert.Equal(host.Get("Client/MyVideo").Ids, page.Ids);
            // Asking for your own name's video page redirects to your own videos.
            Assert.Equal("/Client/MyVideo", viewer.Get("Client/friendVideo?name=" + viewer.Name).Path);
        }
    }
}
