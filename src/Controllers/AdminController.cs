/*
 * Serves four administrator pages, each gated on the same session key. When Session["admin"] is
 * null, the request is redirected to the LogIn controller's LogIn1 action. Otherwise the action's
 * view is rendered with data read from the repository passed to the constructor.
 */
using System.Web.Mvc;
using ClickInFinal.Models;

namespace ClickInFinal.Controllers
{
    public class AdminController : Controller
    {
        private IClickIn repository;
        public AdminController(IClickIn obj)
        {
            this.repository = obj;
        }

        public ActionResult adIndex()
        {
            // A signed-in member without the admin key is sent to the log-in page as well, not
            // only a visitor with no session.
            if (Session["admin"] == null)
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getInfo());
        }

        public ActionResult reportedPost()
        {
            if (Session["admin"] == null)
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getReportedPost());
        }

        public ActionResult reportedPicture()
        {
            if (Session["admin"] == null)
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getReportedPicture());
        }

        public ActionResult reportedVideo()
        {
            if (Session["admin"] == null)
                return RedirectToAction("LogIn1","LogIn");
            return View(repository.getReportedVideo());
        }
    }
}
