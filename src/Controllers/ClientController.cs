/*
 * Serves the pages and in-page calls of a signed-in member: messages, posts, pictures, videos,
 * comments, likes and friend requests. Almost every action first reads the User kept in
 * Session["user"] and sends anyone with no session user, or with designation "admin", to LogIn1 on
 * the LogIn controller. After that check, the action passes the user's userId to the injected
 * repository and renders or redirects. Upload and share actions name a new file from the
 * repository's current image or video count plus one, store it under Content/images or
 * Content/video, and then record that name. Actions declared void or int return no view; they only
 * change data or write a number into the response.
 */
using System;
using System.Web;
using System.Web.Mvc;
using ClickInFinal.Models;

namespace ClickInFinal.Controllers
{
    public class ClientController : Controller
    {

        /// <summary>
        /// Every read and write in this controller goes through this repository; it is set once, in
        /// the constructor.
        /// </summary>
        private IClickIn repository;
        /// <summary>
        /// There is no parameterless constructor, so MVC can build this controller only through a
        /// configured dependency resolver that supplies an IClickIn.
        /// </summary>
        public ClientController(IClickIn obj)
        {
            this.repository = obj;

            
        }

        public ActionResult start()
        {
            // Reuses the Index view with a registration prompt in ViewBag.reg.
            ViewBag.reg = "Get Yourself Register";
            return View("Index");
        }
        //
        // GET: /Client/
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult logIn()
        {
            // This guard repeats in most actions: with no session user, or with an "admin"
            // designation, the request goes to LogIn1, so admin sessions cannot open member pages.
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            return View();
          
        }

        public ActionResult message()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            // Clearing notSent keeps the message form free of an error; only a failed sendMessage
            // fills it.
            ViewBag.notSent = null;
            return View();
        }

        public ActionResult inbox()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            // The inbox model is the list of messages the repository returns for this userId.
            return View(repository.getInboxMessage(u.userId));
        }

        public ActionResult sentMail()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");

            return View(repository.getSentMessage(u.userId));
        }

        public ActionResult Viewmessage(int id)
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            // Only the message's sender or receiver may see it. For example, user "a" opening a
            // message from "b" to "c" matches neither field and goes back to inbox.
            message m = repository.getMessage(id);
            if (!u.userId.Equals(m.sender) && !u.userId.Equals(m.receiver))
                return RedirectToAction("inbox");
            return View(m);
        }
        
       
        public ActionResult home()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
         
            // The home feed is whatever getAll returns for this user.
            return View(repository.getAll(u.userId));
        }

        public ActionResult profile()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getMyImages(u.userId));
        }

        public ActionResult MyVideo()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getMyVideo(u.userId)); 
        }

        public ActionResult post(post p)
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            // The feed comes from getAllPost for the session user; the bound post argument does
            // not change it.
            return View(repository.getAllPost(u.userId));
        }

        public ActionResult savePost(post p)
        {

            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            // Status and owner are set here, after binding, so any posted values for them are
            // replaced by "clear" and the session user's id. The redirect to post then shows the
            // refreshed feed.
            p.status = "clear";
            p.owner = u.userId;

            repository.savePost(p);

            return RedirectToAction("post");
        }

        public ActionResult Mypost()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getMyPost(u.userId));
        }

        public ActionResult accountSetting()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            // The account settings form is filled from the session user object itself, not from a
            // fresh repository read.
            return View(u);
        }
        /// <summary>
        /// Registration needs no session. Cover and profile are cleared and designation is forced
        /// to "user" whatever the form sent. When saveUser returns false, Index shows "User already
        /// Exist". Otherwise the new user is put in the session and sent home.
        /// </summary>
        public ActionResult register(User u)
        {
            u.cover = null;
            u.profile = null;
            u.designation = "user";
            if (!repository.saveUser(u))
            {
                ViewBag.mess = "User already Exist";
                return View("Index");
            }
            else
            {
                Session["user"] = u;
                return RedirectToAction("home");
            }
        }
        /// <summary>
        /// Saves one picture. The name is "img" plus the image count plus one plus the extension.
        /// Only the first posted file is used. A non-jpg/png file, an empty file or no file at all
        /// ends on the upload view with nothing recorded.
        /// </summary>
        [HttpPost]
        public ActionResult saveUpload()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");

            picture p = new picture();
            // The number in the file name comes from the count before this insert. With 41 images
            // stored, the new file is img42.
            int count = repository.getImageCount();
            count++;
            if (Request.Files.Count > 0)
            {
                string Path = "~/Content/images/";
                string imagePath = null;
                p.owner = u.userId;
                HttpPostedFileBase file = Request.Files[0];
                imagePath = "img" + count + ".";
                if (file != null && file.ContentLength > 0)
                {
                    var fileName = System.IO.Path.GetFileName(file.FileName);
                    // The extension is the last dot-separated part of the lower-cased name.
                    // "Beach.Trip.PNG" gives "png" and becomes "img42.png". A name with no dot
                    // yields a single element, the whole name.
                    String[] type = fileName.ToLower().Split('.');
                    if (type[type.Length - 1].Equals("jpg") || type[type.Length - 1].Equals("png"))
                    {
                        imagePath = imagePath + type[type.Length - 1];
                        // Server.MapPath turns the virtual ~/Content/images/ folder into a
                        // physical directory before the name is appended.
                        var uploadPath = System.IO.Path.Combine(Server.MapPath(Path), imagePath);
                        file.SaveAs(uploadPath);
                        p.path = imagePath;
                    }
                    else
                    {
                        return View("upload");
                    }
                }
            }
            // The path is still null when no file was posted or when the first file had zero
            // length.
            if (p.path == null)
                return View("upload");
            // The picture row is added only after the file is on disk, and always with status
            // "clear".
            p.status = "clear";
            repository.Addimage(p);
            return RedirectToAction("home");
        }
        public ActionResult upload()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            return View();
        }

        /// <summary>
        /// Works like saveUpload, but the file also becomes the cover picture. Rejections return
        /// the changeCover view.
        /// </summary>
        [HttpPost]
        public ActionResult saveCover()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");

            picture p = new picture();
            int count = repository.getImageCount();
            count++;
            if (Request.Files.Count > 0)
            {
                string Path = "~/Content/images/";
                string imagePath = null;
                p.owner = u.userId;
                HttpPostedFileBase file = Request.Files[0];
                imagePath = "img" + count + ".";
                if (file != null && file.ContentLength > 0)
                {
                    var fileName = System.IO.Path.GetFileName(file.FileName);
                    String[] type = fileName.ToLower().Split('.');
                    if (type[type.Length - 1].Equals("jpg") || type[type.Length - 1].Equals("png"))
                    {
                        imagePath = imagePath + type[type.Length - 1];
                        var uploadPath = System.IO.Path.Combine(Server.MapPath(Path), imagePath);
                        file.SaveAs(uploadPath);
                        p.path = imagePath;
                        // The cover is set on the session user before ChangeCover, so the
                        // repository gets the new file name. The image is then also added as an
                        // ordinary picture.
                        u.cover = imagePath;
                        repository.ChangeCover(u);
                    }
                    else
                    {
                        return View("changeCover");
                    }
                }
            }
            if (p.path == null)
                return View("changeCover");
            p.status = "clear";
            repository.Addimage(p);
            return RedirectToAction("home");
        }

        public ActionResult changeCover()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            return View();

        }
        /// <summary>
        /// Works like saveCover, but for the profile picture. It calls ChangeProfile and finishes
        /// on the profile page.
        /// </summary>
        [HttpPost]
        public ActionResult saveprofile()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            picture p = new picture();
            int count = repository.getImageCount();
            count++;
            if (Request.Files.Count > 0)
            {
                string Path = "~/Content/images/";
                string imagePath = null;
                p.owner = u.userId;
                HttpPostedFileBase file = Request.Files[0];
                imagePath = "img" + count + ".";
                if (file != null && file.ContentLength > 0)
                {
                    var fileName = System.IO.Path.GetFileName(file.FileName);
                    String[] type = fileName.ToLower().Split('.');
                    if (type[type.Length - 1].Equals("jpg") || type[type.Length - 1].Equals("png"))
                    {
                        imagePath = imagePath + type[type.Length - 1];
                        var uploadPath = System.IO.Path.Combine(Server.MapPath(Path), imagePath);
                        file.SaveAs(uploadPath);
                        p.path = imagePath;
                        // As with the cover, the new name is written onto u before ChangeProfile
                        // receives it.
                        u.profile = imagePath;
                        repository.ChangeProfile(u);
                    }
                    else
                    {
                        return View("changeProfile");
                    }
                }
            }
            if (p.path == null)
                return View("changeProfile");
            p.status = "clear";
            repository.Addimage(p);
            return RedirectToAction("profile");
        }

        public ActionResult changeProfile()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            return View();
        }

        /// <summary>
        /// The sender always comes from the session, never from the form, and status starts as
        /// "clear". Both outcomes render the message view; only a false result from sendMessage
        /// sets notSent.
        /// </summary>
        public ActionResult sendMessage(message m)
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            m.sender = u.userId;
            m.status = "clear";
            if (!repository.sendMessage(m))
            {
                ViewBag.notSent = "Message not sent";
                return View("message");

            }
            return View("message");
        }
        // like image of homepage
        public int homeImageLike(int id)
        {
            User u = (User)Session["user"];
            return repository.imageLike(id,u.userId);
        }

        // like image of profile page
        public ActionResult profileImageLike(int id)
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            repository.imageLike(id,u.userId);

            return RedirectToAction("profile");
        }
        // post like at home page
        public int homePostLike(int id)
        {
            User u = (User)Session["user"];
            return repository.postLiker(id, u.userId);

        }

        // post like at my post page
        public ActionResult myPostLike(int id)
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            repository.postLiker(id, u.userId);

            return RedirectToAction("Mypost","Client");
        }

        /// <summary>
        /// The posted user's id is overwritten with the session id, so only the signed-in account
        /// is updated. Only first and last name are copied onto the session object, so later pages
        /// show the new name. The whole posted object goes to updateInfo.
        /// </summary>
        public ActionResult userUpdated(User u)
        {
            User user = (User)Session["user"];
            if (user == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (user.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            u.userId = user.userId;
            user.fname = u.fname;
            user.lname = u.lname;
            Session["user"] = user;
            repository.updateInfo(u);
            return RedirectToAction("home");
        }

        /// <summary>
        /// Shares a picture: copies its file to a new name and records the copy as a picture owned
        /// by the current user. Nothing is returned.
        /// </summary>
        public void share(int id)
        {
            User u = (User)Session["user"];
            picture p = repository.getImage(id);
            int count = repository.getImageCount();
            count++;
            string imagePath = "img" + count + ".";
            // The extension is the second dot-separated part of the stored path. Names written by
            // the upload actions have exactly one dot, so "img7.png" splits into {"img7","png"};
            // with a count of 42 the copy is img43.png.
            string[] type = p.path.Split('.');
            imagePath = imagePath + type[1];
            
            String original = "~/Content/images/" + p.path;
           
            String copy = "~/Content/images/" + imagePath;

            // File.Copy without an overwrite flag throws if the target name already exists.
            System.IO.File.Copy(Server.MapPath(original), Server.MapPath(copy));

           picture  p1= new picture();
            p1.owner = u.userId;
            p1.path= imagePath;
            repository.Addimage(p1);

        }

        /// <summary>
        /// The comment text is read from the "description" request value and stored with the
        /// session user as commentor and id as the picture. The comment view then shows every
        /// comment for that picture.
        /// </summary>
        public ActionResult comment(int id)
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            String commentAdd = Request["description"];
            pictureComment pc1 = new pictureComment();
            pc1.commentor = u.userId;
            pc1.picId = id;
            pc1.comment = commentAdd;

            repository.pictureComment(pc1);
            return View(repository.getPictureComment(id));
        }

        /// <summary>
        /// Same flow for posts. The post id goes into the field named picId, and the shared
        /// "comment" view displays getPostComment's list.
        /// </summary>
        public ActionResult commentPost(int id)
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            String commentAdd = Request["description"];
            postComment pc1 = new postComment();
            pc1.commentor = u.userId;
            pc1.picId = id;
            pc1.comment = commentAdd;

            repository.postComment(pc1);
            return View("comment",repository.getPostComment(id));
        }

        /// <summary>
        /// Marks the post "reported" through a status change; nothing is removed and nothing is
        /// returned.
        /// </summary>
        public void reportPost(int id)
        {
            repository.changePostStatus(id,"reported");


        }

        /// <summary>
        /// The delete is a status change to "deleted". It is allowed when Session["admin"] is set,
        /// or when the post's Id is in the session user's own post list. With neither, the request
        /// does nothing.
        /// </summary>
        public void deletePost(int id)
        {
            User u = (User)Session["user"];
            if (Session["admin"] != null || (u != null && repository.getMyPost(u.userId).Exists(x => x.Id == id)))
                repository.changePostStatus(id,"deleted");

        }

        public void reportPicture(int id)
        {
            repository.changePictureStatus(id,"reported");

        }

        /// <summary>
        /// Same rule for pictures: an admin session, or a session user whose userId equals the
        /// picture's owner.
        /// </summary>
        public void deletePicture(int id)
        {
            User u = (User)Session["user"];
            if (Session["admin"] != null || (u != null && repository.getImage(id).owner.Equals(u.userId)))
                repository.changePictureStatus(id,"deleted");

        }

        /// <summary>
        /// Only a missing session redirects here; the model lists the users that getUnfriend
        /// returns for this user.
        /// </summary>
        public ActionResult People()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getUnfriend(u.userId));
        }

        /// <summary>
        /// Records a friend request with the session user as senderName and the named user as
        /// receiver.
        /// </summary>
        public void addFriend(String name)
        {
            Friend f = new Friend();
            User u = (User)Session["user"];
            f.senderName = u.userId;
            f.receiver = name;

            repository.addFriend(f);
            
           

        }

        /// <summary>
        /// Shows the friend requests that getFriendRequest returns for this user.
        /// </summary>
        public ActionResult request()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getFriendRequest(u.userId));
        }

        public ActionResult seeFriends()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            else if (u.designation.Equals("admin"))
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getFriends(u.userId));
        }

        public void deleteRequest(String name)
        {
            User u = (User)Session["user"];

            // The session user is passed first and the other user's name second; the request is
            // given status "deleted".
            repository.changeRequestStatus(u.userId,name,"deleted");
            

        }

        public void AcceptRequest(String name)
        {
            User u = (User)Session["user"];

            // Accepting uses the same call with status "confirm".
            repository.changeRequestStatus(u.userId,name,"confirm");
            

        }

        /// <summary>
        /// Viewing your own name goes to profile. For anyone else, ViewBag.host holds that user's
        /// record and the model is getFriendImages for that user and the viewer.
        /// </summary>
        public ActionResult friendPicture(String name)
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            if (u.userId.Equals(name))
            {
                return RedirectToAction("profile");
            }
            ViewBag.host = repository.getUser(name);
            return View(repository.getFriendImages(name, u.userId));
        }

        /// <summary>
        /// Same pattern as friendPicture, for posts; your own name goes to Mypost.
        /// </summary>
        public ActionResult friendPost(String name)
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            if (u.userId.Equals(name))
            {
                return RedirectToAction("Mypost");
            }
            ViewBag.host = repository.getUser(name);
            return View(repository.getFriendPost(name, u.userId));
        }


        public ActionResult uploadVideo()
        {
            return View();

        }

        /// <summary>
        /// Same flow as saveUpload for videos. Only a final "mp4" extension is accepted, names use
        /// the form "vid_" plus the count plus one, and the result is listed on videos.
        /// </summary>
        [HttpPost]
        public ActionResult saveVideo()
        {
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");

            video v = new video();
            // With 11 videos stored, the new file is named vid_12.mp4.
            int count = repository.getVideoCount();
            count++;
            if (Request.Files.Count > 0)
            {
                string Path = "~/Content/video/";
                string videoPath = null;
                v.owner = u.userId;
                HttpPostedFileBase file = Request.Files[0];
                videoPath = "vid_" + count+ ".";
                if (file != null && file.ContentLength > 0)
                {
                    var fileName = System.IO.Path.GetFileName(file.FileName);
                    String[] type = fileName.ToLower().Split('.');
                    if (type[type.Length - 1].Equals("mp4"))
                    {
                        videoPath = videoPath + type[type.Length - 1];
                        var uploadPath = System.IO.Path.Combine(Server.MapPath(Path), videoPath);
                        file.SaveAs(uploadPath);
                        v.path = videoPath;
                        v.owner = u.userId;
                    }
                    else
                    {
                        return View("uploadVideo");
                    }
                }
            }
        
            // A null path means no file was posted or the first file was empty, so the form is
            // shown again.
            if (v.path == null)
                return View("uploadVideo");
            v.status = "clear";
            repository.AddVideo(v);
            return RedirectToAction("videos");
        }

        public ActionResult videos()
        {

            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
           // Lists the videos that getAllVideo returns for this user.
           return View(repository.getAllVideo(u.userId));
        }

        public ActionResult friendVideo(String name)
        {
            User u = (User)Session["user"];
            
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            // Your own name redirects to MyVideo. Otherwise, the host user and getFriendVideo's
            // list for that user and the viewer are shown.
            if (u.userId.Equals(name))
            {
                return RedirectToAction("MyVideo", "Client");
            }
             ViewBag.host = repository.getUser(name);
            return View(repository.getFriendVideo(name, u.userId));
        }

        /// <summary>
        /// Marks the video "reported" through a status change.
        /// </summary>
        public void reportVideo(int id)
        {
            repository.changeVideoStatus(id,"reported");

        }

        /// <summary>
        /// The video is marked "deleted" only for an admin session or for the video's owner.
        /// </summary>
        public void deleteVideo(int id)
        {
            User u = (User)Session["user"];
            if (Session["admin"] != null || (u != null && repository.getVideo(id).owner.Equals(u.userId)))
                repository.changeVideoStatus(id,"deleted");

            
        }

        /// <summary>
        /// The description is read before the session check, but it is stored only after a session
        /// user is found. The result uses the shared comment view with getVideoComment's list.
        /// </summary>
        public ActionResult commentVideo(int id)
        {
            String commentAdd = Request["description"];
            User u = (User)Session["user"];
            if (u == null)
                return RedirectToAction("LogIn1","LogIn");
            videoComment pc1 = new videoComment();
            pc1.commentor = u.userId;
            pc1.picId = id;
            pc1.comment = commentAdd;

            repository.videoComment(pc1);

          

            return View("comment",repository.getVideoComment(id));
            
        }

        /// <summary>
        /// Copies a video file and records the copy as a video owned by the current user. The
        /// extension is taken from the second dot-separated part, so "vid_3.mp4" gives "mp4" and,
        /// with 11 videos stored, vid_12.mp4.
        /// </summary>
        public void shareVideo(int id)
        {
             
            User u = (User)Session["user"];
            video v = repository.getVideo(id);
            int count = repository.getVideoCount();
            count++;
            string videoPath = "vid_" + count+ ".";
            string[] type = v.path.Split('.');
            videoPath = videoPath + type[1];
            String original = "~/Content/video/" + v.path;
            String copy = "~/Content/video/" + videoPath;

            // File.Copy throws if a file with the new name already exists in the folder.
            System.IO.File.Copy(Server.MapPath(original), Server.MapPath(copy));

            video v2 = new video();
            v2.owner = u.userId;
            v2.path = videoPath;
            repository.AddVideo(v2);
           
        }



        /// <summary>
        /// Returns the number from videoLike for this video and the session user as the response
        /// text.
        /// </summary>
        public int VideoLike(int id)
        {
            User u = (User)Session["user"];
            return repository.videoLike(id, u.userId);
        }
    }
}
