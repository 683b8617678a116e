/*
 * Entity for a user account: name, designation, location, birth date, password, cover and profile
 * strings, plus navigation collections to messages, pictures, likes and posts. The MetadataType
 * attribute pulls in the Required rules declared on userAnnotatoin for the same-named properties.
 */
namespace ClickInFinal.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    [MetadataType(typeof(userAnnotatoin))]
    public partial class User
    {
        /// <summary>
        /// Every navigation collection starts as an empty HashSet, so code holding a newly built
        /// User can add to or iterate them without null checks.
        /// </summary>
        public User()
        {
            this.messages = new HashSet<message>();
            this.messages1 = new HashSet<message>();
            this.pictures = new HashSet<picture>();
            this.pictureLikes = new HashSet<pictureLike>();
            this.postLikes = new HashSet<postLike>();
            this.posts = new HashSet<post>();
        }
    
        public string userId { get; set; }
        public string fname { get; set; }
        public string lname { get; set; }
        public string designation { get; set; }
        public string country { get; set; }
        public string city { get; set; }
        /// <summary>
        /// Non-nullable DateTime: an unset dob reads as DateTime.MinValue, never null.
        /// </summary>
        public System.DateTime dob { get; set; }
        public string password { get; set; }
        public string cover { get; set; }
        public string profile { get; set; }
    
        public virtual ICollection<message> messages { get; set; }
        /// <summary>
        /// A second, separate collection of message, distinct from messages above.
        /// </summary>
        public virtual ICollection<message> messages1 { get; set; }
        public virtual ICollection<picture> pictures { get; set; }
        public virtual ICollection<pictureLike> pictureLikes { get; set; }
        public virtual ICollection<postLike> postLikes { get; set; }
        public virtual ICollection<post> posts { get; set; }
    }
}
