/*
 * Declares the data-access contract for a social site: login and user records, adding and liking
 * images, videos and posts, messages, comments, friend requests and moderation status. Callers
 * pass user names as strings and item ids as ints, and list queries return collections of imageBo,
 * postBo, User, Comment or message objects.
 */
using System.Collections.Generic;

namespace ClickInFinal.Models
{
    public interface IClickIn
    {
        List<imageBo> getAll(string name);
        void Addimage(picture p);
        List<postBo> getAllPost(string name);
        List<postBo> getMyPost(string name);
        List<imageBo> getMyImages(string name);
        List<message> getInboxMessage(string name);
        List<message> getSentMessage(string name);
        int imageLike(int id, string name);
        int videoLike(int id, string name);
        int postLiker(int id, string name);
        int getImageCount();
        void ChangeCover(User u);
        void Addpost(post p);
        void ChangeProfile(User u);
        /// <summary>
        /// Only sendMessage and saveUser return a bool, so these are the only writes that report an
        /// outcome to the caller.
        /// </summary>
        bool sendMessage(message m);
        picture getImage(int i);
        message getMessage(int id);
        void savePost(post p);
        bool saveUser(User u);
        void updateInfo(User u);
        AdminInfo getInfo();
        User logIn(string id, string pass);
        void pictureComment(pictureComment p);
        void postComment(postComment p);
        video getVideo(int id);
        void addFriend(Friend f);
        List<Comment> getPictureComment(int id);
        List<Comment> getPostComment(int id);
        List<Comment> getVideoComment(int id);
        /// <summary>
        /// Status values are plain strings, so the contract fixes no set of allowed states.
        /// </summary>
        void changePostStatus(int id, string state);
        void changePictureStatus(int id, string state);
        void changeVideoStatus(int id, string state);
        void changeRequestStatus(string me, string you, string status);
        List<postBo> getReportedPost();
        List<imageBo> getReportedPicture();
        /// <summary>
        /// Video lists reuse imageBo rather than a video-specific type.
        /// </summary>
        List<imageBo> getReportedVideo();
        List<User> getFriends(string name);
        List<User> getUnfriend(string name);
        List<User> getFriendRequest(string name);
        bool check(string name);
        List<postBo> getFriendPost(string name, string me);
        List<imageBo> getFriendImages(string name, string me);
        User getUser(string name);
        void AddVideo(video p);
        int getVideoCount();
        List<imageBo> getAllVideo(string name);
        List<imageBo> getMyVideo(string name);
        /// <summary>
        /// Overloads the (int, string) videoLike, and the compiler picks one by argument types.
        /// </summary>
        void videoLike(videoLike p);
        void videoComment(videoComment p);
        List<imageBo> getFriendVideo(string name, string me);

    }
}
