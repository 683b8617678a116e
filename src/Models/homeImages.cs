/*
 * Reads and writes the data behind a social site: users, pictures, posts, videos, their likes and
 * comments, messages and friend requests. Every method creates its own clickInDataEntities6
 * context, so calls share no state and each one sees only what earlier calls have saved. Feed
 * methods skip rows whose status is "deleted" and attach the owner's names and profile to each
 * item. They also count the item's likes, flag whether a given user liked it, attach its comments
 * through getPictureComment, getPostComment or getVideoComment, and reverse the list. Status
 * strings link the methods: new content is saved as "clear", changeXStatus writes any state, the
 * reported queries look for "reported", and friend rows start as "unConfirmed" and count as
 * friendships only once they hold "confirm".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClickInFinal.Models
{
    /// <summary>
    /// Implements IClickIn with no fields, so an instance can be shared or recreated freely; all
    /// state lives in the database.
    /// </summary>
    public class homeImages : IClickIn
    {
       

        /// <summary>
        /// Builds the image feed across all users; name is the viewer and only affects YouLike.
        /// Count is the number of pictureLikes rows for the picture. For example, three rows with
        /// picId 5, one of them by name, give Count 3 and YouLike true.
        /// </summary>
        public List<imageBo> getAll(string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<imageBo> list = new List<imageBo>();

            foreach (var n in db.pictures)
            {
                // status must be non-null for this call to succeed; Addimage always stores
                // "clear", while changePictureStatus stores whatever it is given.
                if (!n.status.Equals("deleted"))
                {
                    // First throws InvalidOperationException when no User has this userId, so a
                    // single picture whose owner is missing from Users makes the whole feed fail.
                    User owner = db.Users.First(x => x.userId.Equals(n.owner));

                    imageBo e = new imageBo();
                    // ImgPath carries the owner's profile image and ImageName carries the
                    // picture's own path; getReportedPicture uses ImgPath differently.
                    e.ImgPath = owner.profile;
                    e.User = n.owner;
                    e.ImageName = n.path;
                    e.Id = n.Id;
                    e.Count = 0;
                    e.Fname = owner.fname;
                    e.Lname = owner.lname;

                    // The whole pictureLikes set is scanned once per picture. Nothing stops the
                    // same liker having several rows, and each row adds to Count.
                    foreach (pictureLike t in db.pictureLikes)
                    {
                        if (n.Id.Equals(t.picId))
                        {
                            e.Count += 1;
                            if (t.liker.Equals(name))
                                e.YouLike = true;
                        }
                    }
                    // Runs in its own context, so every picture adds a separate comment query.
                    e.CoomentLi = getPictureComment(n.Id);
                    list.Add(e);
                }
            }

            // Reverses the entire list in place, so items come out in the opposite of the order
            // the pictures set was enumerated; an empty list is left unchanged.
            list.Reverse(0, list.Count);

            return list;
        }

        /// <summary>
        /// Throws InvalidOperationException instead of returning null when no user has this id.
        /// </summary>
        public User getUser(string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            return db.Users.First(x => x.userId.Equals(name));
        }

        /// <summary>
        /// Overwrites any status the caller set with "clear", which makes the new picture visible
        /// in the feeds.
        /// </summary>
        public void Addimage(picture p)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            p.status = "clear";
            db.pictures.Add(p);
            db.SaveChanges();
        }

        /// <summary>
        /// Post version of getAll: every non-deleted post, with owner details, its like count from
        /// postLikes, YouLike for name and comments from getPostComment, in reversed order.
        /// </summary>
        public List<postBo> getAllPost(string name)
        {
            clickInDataEntities6 _db = new clickInDataEntities6();

            List<postBo> _posts = new List<postBo>();

            foreach (var po in _db.posts)
            {
                if (!po.status.Equals("deleted"))
                {
                    postBo pp = new postBo();

                    pp.Count = 0;
                    pp.Id = po.Id;
                    pp.Name = po.owner;
                    pp.Status = po.postData;
                    // Throws if the post's owner has no User row, which aborts the whole list.
                    User r = _db.Users.First(x => x.userId.Equals(po.owner));

                    pp.Profile = r.profile;
                    pp.User = r.userId;
                    pp.Fname = r.fname;
                    pp.Lname = r.lname;
                    // Every matching like row increments Count, and one by name is enough to set
                    // YouLike. Count 0 and YouLike false therefore mean no rows at all for this
                    // post.
                    foreach (postLike ps in _db.postLikes)
                    {
                        if (ps.postId.Equals(po.Id))
                        {
                            if (ps.Liker.Equals(name))
                                pp.YouLike = true;

                            pp.Count += 1;

                        }

                    }

                    // Comments come from postComments through a separate context.
                    pp.Commentli = getPostComment(po.Id);



                    _posts.Add(pp);
                }
                

            }
            _posts.Reverse(0, _posts.Count);
            return _posts;

        }

        /// <summary>
        /// Same as getAllPost but limited to posts owned by name; YouLike then reports whether the
        /// owner liked their own post.
        /// </summary>
        public List<postBo> getMyPost(string name)
        {
            clickInDataEntities6 _db = new clickInDataEntities6();

            List<postBo> _posts = new List<postBo>();

            foreach (var po in _db.posts)
            {
                if (po.owner.Equals(name) && !po.status.Equals("deleted"))
                {
                    postBo pp = new postBo();

                    pp.Count = 0;
                    pp.Id = po.Id;
                    pp.Name = po.owner;
                    pp.Status = po.postData;
                    User r = _db.Users.First(x => x.userId.Equals(po.owner));

                    pp.Fname = r.fname;
                    pp.Lname = r.lname;
                    pp.Profile = r.profile;
                    pp.User = r.userId;


                    foreach (postLike ps in _db.postLikes)
                    {
                        if (ps.postId.Equals(po.Id))
                        {
                            if (ps.Liker.Equals(name))
                                pp.YouLike = true;

                            pp.Count += 1;

                        }

                    }
                    pp.Commentli = getPostComment(po.Id);

                    _posts.Add(pp);
                }
        }
            // Reversed like the other feeds.
            _posts.Reverse(0, _posts.Count);
            return _posts;
        }

        /// <summary>
        /// Lists non-deleted pictures owned by name. The owner is looked up once before the loop
        /// because every kept row shares that owner. It throws when name is not a user, even if
        /// that user has no pictures.
        /// </summary>
        public List<imageBo> getMyImages(string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<imageBo> list = new List<imageBo>();
            User owner = db.Users.First(x => x.userId.Equals(name));

            foreach (var n in db.pictures)
            {
                if (n.owner.Equals(name) && !n.status.Equals("deleted"))
                {
                    imageBo e = new imageBo();
                    e.User = n.owner;
                    e.ImgPath = owner.profile;
                    e.ImageName = n.path;
                    e.Id = n.Id;
                    e.Count = 0;
                    e.Fname = owner.fname;
                    e.Lname = owner.lname;

                    foreach (pictureLike t in db.pictureLikes)
                    {
                        if (n.Id.Equals(t.picId))
                        {
                            e.Count += 1;
                            // Checks the viewer, who is also the owner here.
                            if (t.liker.Equals(name))
                                e.YouLike = true;
                        }
                    }
                    e.CoomentLi = getPictureComment(n.Id);
                    list.Add(e);
                }
            }

            // Reversed so the list runs opposite to the enumeration order of pictures.
            list.Reverse(0, list.Count);

            return list;

        }

        /// <summary>
        /// Returns every message whose receiver is name, in enumeration order. Nothing is filtered
        /// by status or reversed.
        /// </summary>
        public List<message> getInboxMessage(string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<message> list = new List<message>();

            foreach (var m in db.messages)
            {
                if (m.receiver.Equals(name))
                    list.Add(m);
            }

            return list;
        }

        /// <summary>
        /// Same as getInboxMessage but matches on sender.
        /// </summary>
        public List<message> getSentMessage(string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<message> list = new List<message>();

            foreach (var m in db.messages)
            {
                if (m.sender.Equals(name))
                    list.Add(m);
            }

            return list;
        }

        /// <summary>
        /// Records a like by name on picture id and returns the picture's like count after the
        /// insert. Nothing checks for an earlier like, so with three existing rows the result is 4,
        /// and a repeat like by the same user is counted again.
        /// </summary>
        public int imageLike(int id, string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            pictureLike p = new pictureLike();
            p.liker = name;
            p.picId = id;

            db.pictureLikes.Add(p);
            db.SaveChanges();

            // The count is re-read from the database after SaveChanges, so likes saved
            // concurrently by others are included.
            return db.pictureLikes.Where(x => x.picId.Equals(id)).Select(x => x.Id).ToList().Count();

        }

        /// <summary>
        /// Same steps as imageLike for a video, using videoLikes and videoId.
        /// </summary>
        public int videoLike(int id, string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            videoLike p = new videoLike();
            p.Liker = name;
            p.videoId = id;

            db.videoLikes.Add(p);
            db.SaveChanges();

            // Count after the insert, including the row just added.
            return db.videoLikes.Where(x => x.videoId.Equals(id)).Select(x => x.Id).ToList().Count();

        }

        /// <summary>
        /// Same steps as imageLike for a post: adds one postLikes row and returns the total number
        /// of rows for that post.
        /// </summary>
        public int postLiker(int id, string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            postLike p = new postLike();
            p.postId = id;
            p.Liker = name;
            db.postLikes.Add(p);
            db.SaveChanges();
            return db.postLikes.Where(x => x.postId.Equals(id)).ToList().Count();

        }

        /// <summary>
        /// Counts every picture row regardless of status, so deleted and reported pictures are
        /// included.
        /// </summary>
        public int getImageCount()
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            return db.pictures.Count();

        }

        /// <summary>
        /// Copies only cover from u; the row is found by u.userId and every other field of u is
        /// ignored. Throws if the user does not exist.
        /// </summary>
        public void ChangeCover(User u)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            User r = db.Users.First(x => x.userId.Equals(u.userId));
            r.cover = u.cover;
            db.SaveChanges();

        }

        /// <summary>
        /// Forces status to "clear" before inserting, so the caller cannot create a post that
        /// starts hidden or reported.
        /// </summary>
        public void Addpost(post p)
        {

            clickInDataEntities6 db = new clickInDataEntities6();

            p.status = "clear";

            db.posts.Add(p);
            db.SaveChanges();

        }

        /// <summary>
        /// Like ChangeCover but copies only profile, which the feeds show as the owner's picture.
        /// </summary>
        public void ChangeProfile(User u)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            User r = db.Users.First(x => x.userId.Equals(u.userId));
            r.profile = u.profile;
            db.SaveChanges();
        }

        /// <summary>
        /// Any exception from Add or SaveChanges becomes false with no details kept; true means the
        /// message was saved.
        /// </summary>
        public bool sendMessage(message m)
        {

            clickInDataEntities6 db = new clickInDataEntities6();

            try
            {
                db.messages.Add(m);
                db.SaveChanges();
            }

            catch
            {

                return false;
            }

            return true;

        }

        /// <summary>
        /// Returns the picture whatever its status; throws if no picture has this id.
        /// </summary>
        public picture getImage(int i)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            return db.pictures.First(x => x.Id.Equals(i));

        }


        /// <summary>
        /// Throws InvalidOperationException when the id is unknown.
        /// </summary>
        public message getMessage(int id)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            return db.messages.First(x => x.Id.Equals(id));

        }

        /// <summary>
        /// Performs the same steps as Addpost: status set to "clear", then insert and save.
        /// </summary>
        public void savePost(post p)
        {

            clickInDataEntities6 db = new clickInDataEntities6();

            p.status = "clear";

            db.posts.Add(p);
            db.SaveChanges();

        }


        /// <summary>
        /// Returns false on any exception during the insert or save, so the caller cannot tell a
        /// rejected row from other database errors.
        /// </summary>
        public bool saveUser(User u)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            try
            {
                db.Users.Add(u);
                db.SaveChanges();
            }

            catch
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Runs six separate count queries over whole sets, including deleted and reported rows;
        /// videos and their likes are not counted.
        /// </summary>
        public AdminInfo getInfo()
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            AdminInfo info = new AdminInfo();

            info.Totaluser = db.Users.Count();
            info.TotalMessage = db.messages.Count();
            info.TotalPictures = db.pictures.Count();
            info.TotalPost = db.posts.Count();
            info.TotalPictureLikes = db.pictureLikes.Count();
            info.TotalPostLikes = db.postLikes.Count();

            return info;

        }


        /// <summary>
        /// Copies names, password, country, city and dob from u onto the stored row found by
        /// u.userId. Profile and cover are left unchanged, and every copied field is overwritten
        /// even if u leaves it null.
        /// </summary>
        public void updateInfo(User u)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            User r = db.Users.First(x => x.userId.Equals(u.userId));
            r.fname = u.fname;
            r.lname = u.lname;
            r.password = u.password;
            r.country = u.country;
            r.city = u.city;
            r.dob = u.dob;

            db.SaveChanges();

        }

        /// <summary>
        /// Returns the user whose userId and password both match, or null. Null covers both an
        /// unknown id and a wrong password, because First throws InvalidOperationException in
        /// either case; other exceptions still propagate.
        /// </summary>
        public User logIn(String id, String pass)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            User user;

            try
            {
                user = db.Users.First(x => x.userId.Equals(id) && x.password.Equals(pass));
            }
            catch (InvalidOperationException)
            {
                user = null;
            }



            return user;
        }

        /// <summary>
        /// Stores the caller's comment row as given, with no status or other defaults added.
        /// </summary>
        public void pictureComment(pictureComment p)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            db.pictureComments.Add(p);
            db.SaveChanges();

        }

        /// <summary>
        /// Stores the caller's post comment row unchanged.
        /// </summary>
        public void postComment(postComment p)
        {

            clickInDataEntities6 db = new clickInDataEntities6();

            db.postComments.Add(p);
            db.SaveChanges();

        }

        /// <summary>
        /// Collects the comments whose picId equals id, each with the commentor's names and profile
        /// image. They are in enumeration order and are not reversed, unlike the feeds.
        /// </summary>
        public List<Comment> getPictureComment(int id)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<Comment> list = new List<Comment>();

            foreach (var op in db.pictureComments)
            {
                if (op.picId.Equals(id))
                {
                    Comment c = new Comment();
                    c.Username = op.commentor;

                    // Throws if the commentor has no User row, and the exception ends the caller's
                    // feed as well.
                    User n = db.Users.First(x => x.userId.Equals(op.commentor));

                    c.Fname = n.fname;
                    c.Lname = n.lname;
                    c.PicPath = n.profile;


                    c.Comment1 = op.comment;

                    list.Add(c);
                }

            }

            return list;

        }

        /// <summary>
        /// Post comments use a column named picId to hold the post id, so this filter matches
        /// postComment rows by post.
        /// </summary>
        public List<Comment> getPostComment(int id)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<Comment> list = new List<Comment>();

            foreach (var op in db.postComments)
            {
                // Matches the post id stored in picId.
                if (op.picId.Equals(id))
                {
                    Comment c = new Comment();
                    c.Username = op.commentor;
                    User n = db.Users.First(x => x.userId.Equals(op.commentor));

                    c.Fname = n.fname;
                    c.Lname = n.lname;
                    c.PicPath = n.profile;

                    c.Comment1 = op.comment;

                    list.Add(c);
                }

            }

            return list;
        }


        /// <summary>
        /// Every new request is forced to "unConfirmed", the state that getFriendRequest lists and
        /// checkRequest treats as pending. No check is made for an existing row between the same
        /// users.
        /// </summary>
        public void addFriendRequest(Friend f)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            f.status = "unConfirmed";
            db.Friends.Add(f);
            db.SaveChanges();
        }


        /// <summary>
        /// Writes state as given. "deleted" hides the post from every feed, "reported" puts it in
        /// getReportedPost, and any other value keeps it visible. Throws if the id is unknown.
        /// </summary>
        public void changePostStatus(int id, String state)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            post p = db.posts.First(x => x.Id.Equals(id));

            p.status = state;

            db.SaveChanges();
        }

        /// <summary>
        /// Video version of changePostStatus with the same status meanings.
        /// </summary>
        public void changeVideoStatus(int id, String state)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            video p = db.videos.First(x => x.Id.Equals(id));

            p.status = state;

            db.SaveChanges();
        }

        /// <summary>
        /// Picture version; the same status strings control getAll and getReportedPicture.
        /// </summary>
        public void changePictureStatus(int id, String state)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            picture p = db.pictures.First(x => x.Id.Equals(id));

            p.status = state;

            db.SaveChanges();
        }

        /// <summary>
        /// Lists every other user for whom checkRequest finds no pending or confirmed row in either
        /// direction, i.e. candidates for a new request. Each user checked costs one full scan of
        /// Friends inside checkRequest.
        /// </summary>
        public List<User> getUnfriend(String name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<User> r = new List<User>();

            foreach (var o in db.Users)
            {
                if (!o.userId.Equals(name))
                {
                    
                        if (!checkRequest(name, o.userId))
                        {
                            r.Add(o);
                        }

                }
            }

            return r;
        }

        /// <summary>
        /// Returns posts whose status is exactly "reported". Only Id, owner names and the post text
        /// are filled; Count, YouLike, Profile and comments keep their defaults, and the list is
        /// not reversed.
        /// </summary>
        public List<postBo> getReportedPost()
        {
            clickInDataEntities6 _db = new clickInDataEntities6();

            List<postBo> _posts = new List<postBo>();

            foreach (var po in _db.posts)
            {
                if (po.status.Equals("reported"))
                {
                    postBo pp = new postBo();

                    User r = _db.Users.First(x => x.userId.Equals(po.owner));

                    pp.Id = po.Id;
                    pp.Fname = r.fname;
                    pp.Lname = r.lname;
                    pp.Status = po.postData;

                    _posts.Add(pp);
                }
            }

            return _posts;
        }

        /// <summary>
        /// ImgPath here holds the picture's own path, not the owner's profile image as it does in
        /// the feeds.
        /// </summary>
        public List<imageBo> getReportedPicture()
        {
            clickInDataEntities6 _db = new clickInDataEntities6();

            List<imageBo> _pictures = new List<imageBo>();

            foreach (var po in _db.pictures)
            {
                if (po.status.Equals("reported"))
                {
                    imageBo pp = new imageBo();

                    User r = _db.Users.First(x => x.userId.Equals(po.owner));

                    pp.Id = po.Id;
                    pp.Fname = r.fname;
                    pp.Lname = r.lname;
                    pp.User = r.userId;
                    pp.ImgPath = po.path;

                    _pictures.Add(pp);
                }
            }

            return _pictures;
        }

        /// <summary>
        /// Videos reuse imageBo, with ImgPath holding the video's path.
        /// </summary>
        public List<imageBo> getReportedVideo()
        {
            clickInDataEntities6 _db = new clickInDataEntities6();

            List<imageBo> _videos = new List<imageBo>();

            foreach (var po in _db.videos)
            {
                if (po.status.Equals("reported"))
                {
                    imageBo pp = new imageBo();

                    User r = _db.Users.First(x => x.userId.Equals(po.owner));

                    pp.Id = po.Id;
                    pp.Fname = r.fname;
                    pp.Lname = r.lname;
                    pp.User = r.userId;
                    pp.ImgPath = po.path;

                    _videos.Add(pp);
                }
            }

            return _videos;
        }


        /// <summary>
        /// Returns every other user that checkRelation reports as a confirmed friend of name, in
        /// the enumeration order of Users.
        /// </summary>
        public List<User> getFriends(String name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            List<User> r = new List<User>();

            foreach (var o in db.Users)
            {
                if (!o.userId.Equals(name))
                {
                    if (checkRelation(name, o.userId))
                        r.Add(o);
                }
            }

            return r;

        }

        /// <summary>
        /// Lists the senders of requests addressed to name that are still "unConfirmed". Each
        /// matching row adds one User, so two such rows from one sender list that sender twice.
        /// Throws if a sender has no User row.
        /// </summary>
        public List<User> getFriendRequest(String name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<User> r = new List<User>();
            foreach (var p in db.Friends)
            {
                if (p.receiver.Equals(name) && p.status.Equals("unConfirmed"))
                {
                    User u = db.Users.First(x => x.userId.Equals(p.senderName));
                    r.Add(u);
                }
            }
            return r;
        }

        /// <summary>
        /// Decides on the first Friends row that links the two users in either direction. It
        /// returns true only if that row's status is "confirm", and later rows are never looked at.
        /// For example, an "unConfirmed" row enumerated before a "confirm" row gives false.
        /// </summary>
        public bool checkRelation(String sender, String reciever)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            foreach (var p in db.Friends)
            {
                // Each else pairs with the inner status test, so a row that does not link these
                // users falls through to the reverse-direction test and the loop goes on.
                if (p.senderName.Equals(sender) && p.receiver.Equals(reciever))
                    if (p.status.Equals("confirm"))
                        return true;
                    else return false;
                if (p.senderName.Equals(reciever) && p.receiver.Equals(sender))
                    if (p.status.Equals("confirm"))
                        return true;
                    else return false;
            }

            return false;
        }

        /// <summary>
        /// Same first-match rule as checkRelation, but a pending "unConfirmed" row also counts. Any
        /// other status on the first linking row gives false, and getUnfriend then offers that user
        /// again.
        /// </summary>
        public bool checkRequest(String sender, String reciever)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            foreach (var p in db.Friends)
            {
                // As in checkRelation, the else belongs to the status test, so the method returns
                // only once a row links the two users.
                if (p.senderName.Equals(sender) && p.receiver.Equals(reciever))
                    if (p.status.Equals("confirm") || p.status.Equals("unConfirmed"))
                        return true;
                    else return false;
                if (p.senderName.Equals(reciever) && p.receiver.Equals(sender))
                    if (p.status.Equals("confirm") || p.status.Equals("unConfirmed"))
                        return true;
                    else return false;
            }

            return false;
        }


        /// <summary>
        /// Same steps as addFriendRequest: status forced to "unConfirmed", then insert.
        /// </summary>
        public void addFriend(Friend f)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            f.status = "unConfirmed";
            db.Friends.Add(f);
            db.SaveChanges();

        }

        /// <summary>
        /// Updates only the first row where me is the receiver and you the sender, so a request
        /// that me sent is never changed here. The friendship becomes visible to checkRelation only
        /// when status is exactly "confirm". SaveChanges still runs when nothing matched and then
        /// saves nothing.
        /// </summary>
        public void changeRequestStatus(String me, String you, String status)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            foreach (var o in db.Friends)
            {
                if (o.receiver.Equals(me) && o.senderName.Equals(you))
                {
                    o.status = status;
                    break;
                }
            }

            db.SaveChanges();
        }

        /// <summary>
        /// Posts owned by name as seen by me: me decides YouLike, while Count counts every liker.
        /// Results are reversed like the other feeds.
        /// </summary>
        public List<postBo> getFriendPost(String name, String me)
        {
            clickInDataEntities6 _db = new clickInDataEntities6();

            List<postBo> _posts = new List<postBo>();

            foreach (var po in _db.posts)
            {
                if (po.owner.Equals(name) && !po.status.Equals("deleted"))
                {
                    postBo pp = new postBo();

                    pp.Count = 0;
                    pp.Id = po.Id;
                    pp.Name = po.owner;
                    pp.Status = po.postData;
                    User r = _db.Users.First(x => x.userId.Equals(po.owner));

                    pp.Fname = r.fname;
                    pp.Lname = r.lname;
                    pp.Profile = r.profile;
                    pp.User = r.userId;

                    foreach (postLike ps in _db.postLikes)
                    {
                        if (ps.postId.Equals(po.Id))
                        {
                            if (ps.Liker.Equals(me))
                                pp.YouLike = true;

                            pp.Count += 1;

                        }

                    }
                    pp.Commentli = getPostComment(po.Id);

                    _posts.Add(pp);
                }
            }
            _posts.Reverse(0, _posts.Count);
            return _posts;
        }

        /// <summary>
        /// Pictures owned by name as seen by me. The owner lookup before the loop throws if name is
        /// not a user.
        /// </summary>
        public List<imageBo> getFriendImages(String name, String me)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<imageBo> list = new List<imageBo>();
            User owner = db.Users.First(x => x.userId.Equals(name));

            foreach (var n in db.pictures)
            {
                if (n.owner.Equals(name) && !n.status.Equals("deleted"))
                {
                    imageBo e = new imageBo();
                    e.User = n.owner;
                    e.ImgPath = owner.profile;
                    e.ImageName = n.path;
                    e.Id = n.Id;
                    e.Count = 0;

                    e.Fname = owner.fname;
                    e.Lname = owner.lname;

                    foreach (pictureLike t in db.pictureLikes)
                    {
                        if (n.Id.Equals(t.picId))
                        {
                            e.Count += 1;
                            if (t.liker.Equals(me))
                                e.YouLike = true;
                        }
                    }
                    e.CoomentLi = getPictureComment(n.Id);
                    list.Add(e);
                }
            }

            list.Reverse(0, list.Count);

            return list;

        }



        /// <summary>
        /// Forces status to "clear" so the video appears in getAllVideo and getMyVideo.
        /// </summary>
        public void AddVideo(video p)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            p.status = "clear";

            db.videos.Add(p);
            db.SaveChanges();
        }

        /// <summary>
        /// Counts every video row, deleted and reported ones included.
        /// </summary>
        public int getVideoCount()
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            return db.videos.Count();
        }

        /// <summary>
        /// Video feed built like getAll, with likes read from videoLikes and comments from
        /// getVideoComment.
        /// </summary>
        public List<imageBo> getAllVideo(string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<imageBo> list = new List<imageBo>();

            foreach (var n in db.videos)
            {
                if (!n.status.Equals("deleted"))
                {
                    User owner = db.Users.First(x => x.userId.Equals(n.owner));

                    imageBo e = new imageBo();
                    e.ImgPath = owner.profile;
                    e.User = n.owner;
                    e.ImageName = n.path;
                    e.Id = n.Id;
                    e.Count = 0;

                    e.Fname = owner.fname;
                    e.Lname = owner.lname;

                    foreach (videoLike t in db.videoLikes)
                    {
                        if (n.Id.Equals(t.videoId))
                        {
                            e.Count += 1;
                            if (t.Liker.Equals(name))
                                e.YouLike = true;
                        }
                    }
                    e.CoomentLi = getVideoComment(n.Id);
                    list.Add(e);
                }
            }

            list.Reverse(0, list.Count);

            return list;
        }

        /// <summary>
        /// Video comments also keep the video id in a column named picId, and the list keeps
        /// enumeration order.
        /// </summary>
        public List<Comment> getVideoComment(int id)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<Comment> list = new List<Comment>();

            foreach (var op in db.videoComments)
            {
                if (op.picId.Equals(id))
                {
                    Comment c = new Comment();
                    c.Username = op.commentor;

                    User n = db.Users.First(x => x.userId.Equals(op.commentor));

                    c.Fname = n.fname;
                    c.Lname = n.lname;
                    c.PicPath = n.profile;

                    c.Comment1 = op.comment;

                    list.Add(c);
                }

            }

            return list;

        }

        /// <summary>
        /// Unlike the int overload, this one stores the caller's row as it is and returns no count.
        /// </summary>
        public void videoLike(videoLike p)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            db.videoLikes.Add(p);
            db.SaveChanges();

        }

        /// <summary>
        /// Stores the caller's video comment unchanged.
        /// </summary>
        public void videoComment(videoComment p)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            db.videoComments.Add(p);
            db.SaveChanges();

        }

        /// <summary>
        /// Non-deleted videos owned by name, with YouLike showing whether the owner liked their own
        /// video.
        /// </summary>
        public List<imageBo> getMyVideo(string name)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<imageBo> list = new List<imageBo>();
            User owner = db.Users.First(x => x.userId.Equals(name));

            foreach (var n in db.videos)
            {
                if (n.owner.Equals(name) && !n.status.Equals("deleted"))
                {
                    imageBo e = new imageBo();
                    e.User = n.owner;
                    e.ImgPath = owner.profile;
                    e.ImageName = n.path;
                    e.Id = n.Id;
                    e.Count = 0;
                    e.Fname = owner.fname;
                    e.Lname = owner.lname;

                    foreach (videoLike t in db.videoLikes)
                    {
                        if (n.Id.Equals(t.videoId))
                        {
                            e.Count += 1;
                            if (t.Liker.Equals(name))
                                e.YouLike = true;
                        }
                    }
                    e.CoomentLi = getVideoComment(n.Id);
                    list.Add(e);
                }
            }

            list.Reverse(0, list.Count);

            return list;
        }

        /// <summary>
        /// Videos owned by name, with me used only for YouLike; throws if name is not a user.
        /// </summary>
        public List<imageBo> getFriendVideo(string name, String me)
        {
            clickInDataEntities6 db = new clickInDataEntities6();

            List<imageBo> list = new List<imageBo>();
            User owner = db.Users.First(x => x.userId.Equals(name));

            foreach (var n in db.videos)
            {
                if (n.owner.Equals(name) && !n.status.Equals("deleted"))
                {
                    imageBo e = new imageBo();
                    e.User = n.owner;
                    e.ImgPath = owner.profile;
                    e.ImageName = n.path;
                    e.Id = n.Id;
                    e.Count = 0;
                    e.Fname = owner.fname;
                    e.Lname = owner.lname;

                    foreach (videoLike t in db.videoLikes)
                    {
                        if (n.Id.Equals(t.videoId))
                        {
                            e.Count += 1;
                            if (t.Liker.Equals(me))
                                e.YouLike = true;
                        }
                    }
                    e.CoomentLi = getVideoComment(n.Id);
                    list.Add(e);
                }
            }

            list.Reverse(0, list.Count);

            return list;

        }


        /// <summary>
        /// Returns the video whatever its status; throws when the id is unknown.
        /// </summary>
        public video getVideo(int id)
        {
            clickInDataEntities6 db = new clickInDataEntities6();
            return db.videos.First(x => x.Id.Equals(id));
        }

        /// <summary>
        /// Reports whether any user has exactly this userId. Rows are enumerated until the first
        /// match, so a missing name reads the whole Users set.
        /// </summary>
        public bool check(string name)
        {
            clickInDataEntities6 _db = new clickInDataEntities6();
            foreach (var po in _db.Users)
            {
                if (po.userId.Equals(name))
                    return true;
            }

            return false;
        }
    }
}
