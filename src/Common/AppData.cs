namespace HC.Web.Common
{
    using System.IO;
    using System.Web.Hosting;
    using System.Web.Script.Serialization;

    /// <summary>Reads the JSON data files of the web root's App_Data.</summary>
    public static class AppData
    {
        public static T Read<T>(string fileName)
        {
            var path = HostingEnvironment.MapPath("~/App_Data/" + fileName);
            return new JavaScriptSerializer().Deserialize<T>(File.ReadAllText(path));
        }
    }
}
