/*
 * Handles sign-in for the MVC app. It shows the login view, checks credentials through the
 * injected IClickIn repository, and stores the returned User in session under "user" or "admin"
 * before redirecting to the Client or Admin area. LogOut clears the session, and check reports
 * whether a name is already taken.
 */
using ClickInFinal.Models;
using ClickInFinal.Models.AdminModel;
using ClickInFinal.Models.ClientModel;
using ClickInFinal.Models.LogInModel;
using ClickInFinal.Models.Profile;
using ClickInFinal.Models.SignUpModel;
using System;
using System.Web;
using System.Web.Mvc;

namespace ClickInFinal.Controllers
{
    public class LogInController : Controller
    {
        IClickIn repository;

        public LogInController(IClickIn obj)
        {
            repository = obj;
        }
        //GET
        public ActionResult logstart()
        {
            ViewBag.mess = null;

            return View("LogIn1");
        }

        public ActionResult LogIn1()
        {
            return View();
        }


        //logins
        public ActionResult validate(string id,string pass)
        {
            // A null result means the credentials matched no user.
            User result = repository.logIn(id, pass);
            if(null==result)
            {
                ViewBag.logIn = "Invalid username or password";
                // The message goes in ViewBag.logIn, not ViewBag.mess.
                return View("LogIn1");

            }

            else if(result.designation.Equals("user"))
            {

                Session["user"] = result;
                
                return RedirectToAction("home","Client");
            }

            else
            {
                // Any designation other than exactly "user" is stored and routed as admin.
                Session["admin"] = result;
             
                return RedirectToAction("adIndex", "Admin");

            }

        }

        public ActionResult LogOut()
        {
            // RemoveAll empties the values at once, and Abandon ends the session itself.
            Session.RemoveAll();
            Session.Abandon();
            return RedirectToAction("logstart");

        }

        public string check(string name)
        {
            // Returns a plain string rather than a view.
            if (repository.check(name))
                return "User already exist";
            else
                return "User not exist";
        }
    }
}
