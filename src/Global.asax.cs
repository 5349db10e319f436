namespace ASP {

    /// <summary>
    /// The application class that Global.asax names.
    /// </summary>
    public class Global_asax : System.Web.HttpApplication {
    }
}
