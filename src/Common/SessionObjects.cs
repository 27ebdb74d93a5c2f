using System.Web;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// What the session knows of the user signed in on it.
    /// </summary>
    public static class SessionObjects
    {
        public static string UserRole
        {
            get { return HttpContext.Current.Session["UserRole"] as string; }
            set { HttpContext.Current.Session["UserRole"] = value; }
        }

        public static bool IsClient
        {
            get { return UserRole == "client"; }
        }

        public static bool IsHost
        {
            get { return UserRole == "host"; }
        }
    }
}
