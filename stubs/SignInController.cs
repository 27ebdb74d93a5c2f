// Stand-in for the sign-in of the larger program, which this part doesn't hold: GET /signin/{userId}
// signs that user of the data file in on the session, with no password.
using System.Web.Mvc;
using BRARENEX.Web.Common;

namespace Stubs
{
    public class SignInController : Controller
    {
        public ActionResult Index(int userId)
        {
            var user = DataStore.Find("users", userId);
            if (user == null)
                return HttpNotFound();
            SessionObjects.UserRole = (string)user.Attribute("role");
            return Content("Signed in as " + user.Attribute("name").Value + " (" + SessionObjects.UserRole + ").", "text/plain");
        }
    }
}
