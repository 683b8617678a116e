/*
 * Follows friend requests among three members, from sending through acceptance or deletion. Each
 * step is checked on the People, request and seeFriends pages by the "(name)" text they list.
 */
using Xunit;

namespace ClickIn.Tests
{
    [Collection("site")]
    public class FriendTests
    {
        [Fact]
        public void Requests_are_accepted_or_deleted()
        {
            var a = Member.Registered();
            var b = Member.Registered();
            var c = Member.Registered();
            Assert.Contains($"({b.Name})", a.Get("Client/People").Html);

            a.Post("Client/addFriend?name=" + b.Name);
            c.Post("Client/addFriend?name=" + b.Name);
            // While a request is pending, neither side sees the other under People. After a
            // request is deleted, the target reappears in the sender's People list, as the last
            // assertion shows.
            Assert.DoesNotContain($"({b.Name})", a.Get("Client/People").Html);
            Assert.DoesNotContain($"({a.Name})", b.Get("Client/People").Html);
            var requests = b.Get("Client/request").Html;
            Assert.Contains($"({a.Name})", requests);
            Assert.Contains($"({c.Name})", requests);

            b.Post("Client/AcceptRequest?name=" + a.Name);
            b.Post("Client/deleteRequest?name=" + c.Name);
            Assert.DoesNotContain($"({a.Name})", b.Get("Client/request").Html);
            Assert.DoesNotContain($"({c.Name})", b.Get("Client/request").Html);
            Assert.Contains($"({a.Name})", b.Get("Client/seeFriends").Html);
            Assert.Contains($"({b.Name})", a.Get("Client/seeFriends").Html);
            Assert.DoesNotContain($"({b.Name})", c.Get("Client/seeFriends").Html);
            Assert.Contains($"({b.Name})", c.Get("Client/People").Html);
        }
    }
}
