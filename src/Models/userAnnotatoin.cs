/*
 * Validation rules for User. User.cs names this class in its MetadataType attribute, so the
 * Required attributes here attach to User's same-named properties during model validation and show
 * their ErrorMessage text when the rule fails. designation, cover and profile carry no attribute
 * and may be left empty. The properties here hold no data themselves.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ClickInFinal.Models
{
    public class userAnnotatoin{
        [Required(ErrorMessage ="Please enter user name")]
        public string userId { get; set; }
        [Required(ErrorMessage = "Please enter first name")]
        public string fname { get; set; }
        [Required(ErrorMessage = "Please enter last name")]
        public string lname { get; set; }
        public string designation { get; set; }
        [Required(ErrorMessage = "Please enter your country ")]
        public string country { get; set; }
        [Required(ErrorMessage = "Please enter your city ")]
        public string city { get; set; }
        [Required(ErrorMessage = "Please enter date of birth")]
        public System.DateTime dob { get; set; }
        [Required(ErrorMessage = "Please enter passwrod")]
        public string password { get; set; }
        public string cover { get; set; }
        public string profile { get; set; }

    }

}
