/*
 * Four plain view-model classes carry image, post, admin-summary and comment data to views. Each
 * is a set of private fields behind get/set properties, with no validation or logic. imageBo and
 * postBo each hold a List<Comment>, so Comment objects nest inside them. Unset fields keep their
 * CLR defaults: null for strings and lists, 0 for ints, false for flags.
 */
using System.Collections.Generic;
using System.Web;

namespace ClickInFinal.Models
{
    /// <summary>
    /// Carries one image for display: path, name, owner string, author names, a count, a flag and
    /// its comments. Id is an int, the same type as picture.Id.
    /// </summary>
    public class imageBo
    {
        string user;
        string imgPath;
        string imageName;
        int count;
        bool youLike;
        int id;
        string fname;
        string lname;
        /// <summary>
        /// Not initialized, so CoomentLi returns null until a caller assigns a list; readers must
        /// check before iterating.
        /// </summary>
        List<Comment> coomentLi; //get picture id and comments on them


        public string ImgPath
        {
            get { return imgPath; }
            set { imgPath = value; }
        }
        public string User
        {
            get { return user; }
            set { user = value; }
        }
        public string ImageName { get { return imageName; } set { imageName = value; } }
        /// <summary>
        /// Count and Id accept any int, including negatives; an instance that was never set reports
        /// 0.
        /// </summary>
        public int Count { get { return count; } set { count = value; } }
        /// <summary>
        /// Defaults to false when nothing sets it.
        /// </summary>
        public bool YouLike { get { return youLike; } set { youLike = value; } }
        public int Id { get { return id; } set { id = value; } }
        public string Fname
        {
            get
            {
                return fname;
            }

            set
            {
                fname = value;
            }
        }
        public string Lname
        {
            get
            {
                return lname;
            }

            set
            {
                lname = value;
            }
        }
        /// <summary>
        /// The getter hands back the stored list itself, so adding to the returned list changes
        /// this imageBo's comments.
        /// </summary>
        public List<Comment> CoomentLi
        {
            get
            {
                return coomentLi;
            }

            set
            {
                coomentLi = value;
            }
        }
    }
    /// <summary>
    /// Same shape as imageBo but for a text post. It adds Name, Status and Profile and has no image
    /// path or image name.
    /// </summary>
    public class postBo
    {
        int count;
        string name;
        int id;
        string status;
        bool youLike;
        string fname;
        string lname;
        string user;
        string profile;
        /// <summary>
        /// Null until assigned, exactly like imageBo's comment list.
        /// </summary>
        List<Comment> commentli;

        public int Count
        {
            get
            {
                return count;
            }

            set
            {
                count = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }
        public string Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }
        public bool YouLike
        {
            get
            {
                return youLike;
            }

            set
            {
                youLike = value;
            }
        }
        public string Fname
        {
            get
            {
                return fname;
            }

            set
            {
                fname = value;
            }
        }
        public string Lname
        {
            get
            {
                return lname;
            }

            set
            {
                lname = value;
            }
        }
        public string User
        {
            get
            {
                return user;
            }

            set
            {
                user = value;
            }
        }
        /// <summary>
        /// Returns the stored reference, so callers share one list with this postBo.
        /// </summary>
        public List<Comment> Commentli
        {
            get
            {
                return commentli;
            }

            set
            {
                commentli = value;
            }
        }
        public string Profile
        {
            get
            {
                return profile;
            }

            set
            {
                profile = value;
            }
        }
    }
    /// <summary>
    /// Six int totals that all start at 0. Nothing here computes them, so the caller must set each
    /// one or it shows as zero.
    /// </summary>
    public class AdminInfo
    {
        int totaluser;
        int totalMessage;
        int totalPost;
        int totalPostLikes;
        int totalPictures;
        int totalPictureLikes;
        public int Totaluser
        {
            get
            {
                return totaluser;
            }

            set
            {
                totaluser = value;
            }
        }
        public int TotalMessage
        {
            get
            {
                return totalMessage;
            }

            set
            {
                totalMessage = value;
            }
        }
        public int TotalPost
        {
            get
            {
                return totalPost;
            }

            set
            {
                totalPost = value;
            }
        }
        public int TotalPostLikes
        {
            get
            {
                return totalPostLikes;
            }

            set
            {
                totalPostLikes = value;
            }
        }
        public int TotalPictures
        {
            get
            {
                return totalPictures;
            }

            set
            {
                totalPictures = value;
            }
        }
        public int TotalPictureLikes
        {
            get
            {
                return totalPictureLikes;
            }

            set
            {
                totalPictureLikes = value;
            }
        }
    }
    /// <summary>
    /// One comment for display, holding the author's username, a picture path, the author's first
    /// and last names, and the text.
    /// </summary>
    public class Comment
    {
        string username;
        string picPath;
        string fname;
        string lname;
        string comment;
        public string Username
        {
            get
            {
                return username;
            }

            set
            {
                username = value;
            }
        }
        public string PicPath
        {
            get
            {
                return picPath;
            }

            set
            {
                picPath = value;
            }
        }
        public string Fname
        {
            get
            {
                return fname;
            }

            set
            {
                fname = value;
            }
        }
        public string Lname
        {
            get
            {
                return lname;
            }

            set
            {
                lname = value;
            }
        }
        /// <summary>
        /// Named Comment1 because C# forbids a member with the same name as its enclosing class
        /// Comment.
        /// </summary>
        public string Comment1
        {
            get
            {
                return comment;
            }

            set
            {
                comment = value;
            }
        }
    }
}
