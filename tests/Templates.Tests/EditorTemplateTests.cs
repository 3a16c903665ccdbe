/*
 * Renders each shared editor template through Html.EditorFor against a minimal faked request and
 * checks fragments of the markup. A static constructor installs the application's precompiled view
 * engine once. Html builds a fresh helper around a Form instance on each call, with the route's
 * controller set so the engine's location search can run. AssertCreator first checks that the
 * object factory has a creator for the template, since rendering would otherwise fall back to
 * plain construction without any sign.
 */
namespace Templates.Tests
{
    using System.Collections;
    using System.Linq;
    using System.IO;
    using System.Reflection;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.WebPages;
    using BRARENEX.Web;
    using HC.Web.Controllers;
    using Xunit;

    /// <summary>
    /// Each shared editor template rendered by Html.EditorFor through the view engine that
    /// global_asax registers; the test supplies only the calling view's context.
    /// </summary>
    public class EditorTemplateTests
    {
        /// <summary>
        /// Nested model that makes EditorFor prefix field ids and names with Owner.
        /// </summary>
        public class Profile
        {
            public string FullName { get; set; }
            public string Email { get; set; }
        }

        /// <summary>
        /// One property per tested template, plus Owner for the nested and object templates.
        /// </summary>
        public class Form
        {
            public string City { get; set; }
            public decimal Price { get; set; }
            public string Secret { get; set; }
            public string Folder { get; set; }
            public Profile Owner { get; set; }
        }

        /// <summary>The calling view's request: only what rendering a page reads.</summary>
        private class FakeHttpContext : HttpContextBase
        {
            /// <summary>
            /// One table per context, so values the page stack stores during a render are read back
            /// within that same render.
            /// </summary>
            private readonly IDictionary items = new Hashtable();
            public override IDictionary Items { get { return items; } }
            public override Cache Cache { get { return HttpRuntime.Cache; } }
            /// <summary>
            /// Returns a new FakeRequest on each read; the request keeps no state.
            /// </summary>
            public override HttpRequestBase Request { get { return new FakeRequest(); } }
        }

        private class FakeRequest : HttpRequestBase
        {
            public override bool IsLocal { get { return false; } }
        }

        static EditorTemplateTests()
        {
            // Replaces the default engines with the one the application uses, so the tests
            // exercise the same lookup.
            global_asax.RegisterViewEngines(ViewEngines.Engines);
            // The faked request has no browser to tell a mobile device by.
            DisplayModeProvider.Instance.Modes.Remove(DisplayModeProvider.Instance.Modes.First(m => m.DisplayModeId == DisplayModeProvider.MobileDisplayModeId));
        }

        private static HtmlHelper<Form> Html(Form form)
        {
            var http = new FakeHttpContext();
            var route = new RouteData();
            route.Values["controller"] = "Plan";
            // Controller Plan makes the engine search the Plan views folder before Shared for each
            // template.
            var controllerContext = new ControllerContext(http, route, new PlanController());
            var viewData = new ViewDataDictionary<Form>(form);
            // The caller view and writer only fill in the context: EditorFor renders each template
            // into its own writer and returns the text.
            var viewContext = new ViewContext(controllerContext, new WebFormView(controllerContext, "~/Views/Plan/Caller.aspx"), viewData, new TempDataDictionary(), TextWriter.Null);
            return new HtmlHelper<Form>(viewContext, new ViewPage { ViewData = viewData });
        }

        /// <summary>Fails when FastObjectFactory has no creator for the template.</summary>
        private static void AssertCreator(string template)
        {
            var factory = typeof(global_asax).Assembly.GetType("__ASP.FastObjectFactory_app_web_bpcrzxbt");
            // Same name that Render builds: Create_ plus the class name, with its dot turned into
            // an underscore.
            Assert.NotNull(factory.GetMethod("Create_ASP__Page_Views_Shared_EditorTemplates_" + template + "_cshtml", BindingFlags.NonPublic | BindingFlags.Static));
        }

        [Fact]
        public void AutoCompleteWritesTheBoxAndItsScriptOnTheSource()
        {
            AssertCreator("AutoComplete");
            // EditorFor passes the anonymous object's source into the template's ViewData.
            var html = Html(new Form { City = "Paris" }).EditorFor(m => m.City, "AutoComplete", new { source = "/cities" }).ToHtmlString();
            Assert.Contains("class=\"form-control auto-complete\"", html);
            Assert.Contains("value=\"Paris\"", html);
            Assert.Contains("$('#City.auto-complete').autocomplete({", html);
            Assert.Contains("source: \"/cities\"", html);
            var nested = Html(new Form { Owner = new Profile() }).EditorFor(m => m.Owner.FullName, "AutoComplete", new { source = "/people" }).ToHtmlString();
            // The script selector uses the full id, so a nested field becomes Owner_FullName.
            Assert.Contains("$('#Owner_FullName.auto-complete').autocomplete({", nested);
        }

        [Fact]
        public void DecimalShowsTwoDecimals()
        {
            AssertCreator("Decimal");
            var html = Html(new Form { Price = 12.5m }).EditorFor(m => m.Price, "Decimal").ToHtmlString();
            // 12.5m is formatted with 0.00 in the invariant culture, giving 12.50 whatever the
            // thread's culture is.
            Assert.Contains("value=\"12.50\"", html);
            Assert.Contains("class=\"form-control\"", html);
        }

        [Fact]
        public void PasswordWritesAPasswordBox()
        {
            AssertCreator("Password");
            var html = Html(new Form { Secret = "s3cret" }).EditorFor(m => m.Secret, "Password").ToHtmlString();
            Assert.Contains("class=\"form-control\"", html);
            Assert.Contains("type=\"password\"", html);
            // The name comes from the template prefix, since the template passes an empty name.
            Assert.Contains("name=\"Secret\"", html);
        }

        [Theory]
        [InlineData("Browse")]
        [InlineData("OUBrowse")]
        [InlineData("WebsiteBrowse")]
        public void BrowseTemplatesListWhatTheirSourceReturns(string template)
        {
            // OUBrowse and WebsiteBrowse pass their ViewData on to Browse, so all three must
            // produce the same ids and the same source URL.
            AssertCreator(template);
            var html = Html(new Form { Folder = "Sales" }).EditorFor(m => m.Folder, template, new { source = "/folders" }).ToHtmlString();
            Assert.Contains("id=\"Folder\"", html);
            Assert.Contains("value=\"Sales\"", html);
            Assert.Contains("id=\"Folder_browse\"", html);
            Assert.Contains("$.getJSON(\"/folders\"", html);
        }

        [Fact]
        public void GeneralProfileWritesALabelledEditorPerProperty()
        {
            AssertCreator("GeneralProfile");
            var html = Html(new Form { Owner = new Profile { FullName = "Ann Lee", Email = "ann@example.org" } }).EditorFor(m => m.Owner, "GeneralProfile").ToHtmlString();
            // Labels show the bare property names and point at the prefixed ids.
            Assert.Contains("<label for=\"Owner_FullName\">FullName</label>", html);
            Assert.Contains("<label for=\"Owner_Email\">Email</label>", html);
            Assert.Contains("name=\"Owner.FullName\" type=\"text\" value=\"Ann Lee\"", html);
            Assert.Contains("value=\"ann@example.org\"", html);
        }
    }
}
