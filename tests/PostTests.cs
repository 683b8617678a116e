/*
 * Covers text posts: the shared feed, likes, comments, a member's own post list, reports, deletion
 * and another member's post page. Post ids come from Page.Ids, which reads like-counter ids in
 * page order.
 */
using Xunit;

namespace ClickIn.Tests
{
    [Collection("site")]
    public class PostTests
    {
        [Fact]
        public void Post_feed_lists_posts_newest_first_with_likes_and_comments()
        {
            var author = Member.Registered();
            Assert.Equal("/Client/post", author.Post("Client/savePost", ("postData", "first words")).Path);
            author.Post("Client/savePost", ("postData", "second words"));
            var reader = Member.Registered();
            var feed = reader.Get("Client/post");
            // Newest first is checked by text position, so feed.Ids[1] is the earlier post.
            Assert.True(feed.Html.IndexOf("second words") < feed.Html.IndexOf("first words"));
            var first = feed.Ids[1];

            Assert.Equal("1", reader.Post("Client/homePostLike/" + first).Html);
            Assert.Contains($"like{first}\">1</span> (you like this)", reader.Get("Client/post").Html);
            // The like marker belongs to the member who liked, so a fresh member sees the count
            // without it.
            Assert.DoesNotContain($"like{first}\">1</span> (you like this)", Member.Registered().Get("Client/post").Html);

            var comments = reader.Post("Client/commentPost/" + first, ("description", "well said"));
            Assert.Contains($"<b>F{reader.Name} L{reader.Name}</b> ({reader.Name}): well said", comments.Html);
            Assert.Contains("well said", author.Get("Client/Mypost").Html);
        }

        [Fact]
        public void My_posts_are_only_mine_and_liked_there()
        {
            var me = Member.Registered();
            me.Post("Client/savePost", ("postData", "mine only"));
            Member.Registered().Post("Client/savePost", ("postData", "someone else's"));
            var page = me.Get("Client/Mypost");
            var id = Assert.Single(page.Ids);
            Assert.Contains("mine only", page.Html);

            // myPostLike is a GET that redirects back to Mypost, unlike the feed likes, which
            // answer with the count.
            Assert.Equal("/Client/Mypost", me.Get("Client/myPostLike/" + id).Path);
            Assert.Contains($"like{id}\">1</span> (you like this)", me.Get("Client/Mypost").Html);
        }

        [Fact]
        public void Report_keeps_a_post_and_delete_removes_it_from_both_feeds()
        {
            var me = Member.Registered();
            me.Post("Client/savePost", ("postData", "reported one"));
            me.Post("Client/savePost", ("postData", "deleted one"));
            var ids = me.Get("Client/Mypost").Ids;
            me.Post("Client/reportPost/" + ids[1]);
            me.Post("Client/deletePost/" + ids[0]);
            // Neither a logged-out browser nor another member can delete the reported post, while
            // the owner's delete of the other post works.
            new Member().Post("Client/deletePost/" + ids[1]);
            Member.Registered().Post("Client/deletePost/" + ids[1]);

            Assert.Equal(new[] { ids[1] }, me.Get("Client/Mypost").Ids);
            var feed = me.Get("Client/post");
            Assert.Contains(ids[1], feed.Ids);
            Assert.DoesNotContain(ids[0], feed.Ids);
        }

        [Fact]
        public void A_members_posts_and_your_own_name_leads_to_your_posts()
        {
            var host = Member.Registered();
            host.Post("Client/savePost", ("postData", "host speaks"));
            var viewer = Member.Registered();
            var page = viewer.Get("Client/friendPost?name=" + host.Name);
            Assert.Contains("<h2>F" + host.Name + " L" + host.Name + "</h2>", page.Html);
            Assert.Contains("host speaks", page.Html);
            // Asking for your own name's post page redirects to your own posts.
            Assert.Equal("/Client/Mypost", viewer.Get("Client/friendPost?name=" + viewer.Name).Path);
        }
    }
}
