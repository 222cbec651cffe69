/*
 * Integration tests that fetch the page over HTTP, replay postbacks built from the previous
 * response, and check which product names appear in table cells. Each step feeds on the HTML the
 * previous request returned, taking its view state, event validation and hdnText, so the steps
 * within a test must run in order.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace WebApplication1.Tests
{
    // Drives the running page at http://127.0.0.1:8080/ as a browser does: each click posts the
    // page's own hidden fields back with __EVENTTARGET set to the control's postback name.
    public class WebForm1Tests
    {
        /// <summary>
        /// Shared by every test; the relative paths "" and "WebForm1.aspx" resolve against this
        /// base, so the site must already be listening there.
        /// </summary>
        static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };

        /// <summary>
        /// Returns capture group 1, the value attribute of the named input; if the tag ends with
        /// /&gt; before any value, or nothing matches, the result is an empty string.
        /// </summary>
        static string Field(string html, string name) =>
            Regex.Match(html, "name=\"" + Regex.Escape(name) + "\"[^>]*?(?:value=\"([^\"]*)\"|/>)").Groups[1].Value;

        /// <summary>
        /// Returns the control name from the __doPostBack call of the pager anchor whose text is
        /// the given page number; the page renders the quotes as &amp;#39;.
        /// </summary>
        static string PagerLink(string html, string page) =>
            Regex.Match(html, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">" + page + "<").Groups[1].Value;

        /// <summary>
        /// Only cells whose text ends in exactly one digit count, returned in page order.
        /// </summary>
        static string[] Products(string html) =>
            Regex.Matches(html, "<td>(محصول\\d)</td>").Select(m => m.Groups[1].Value).ToArray();

        static async Task<HttpResponseMessage> PostBack(string html, string target, string hdnText = null)
        {
            // Values are HTML-decoded because the page encodes them inside attributes; a non-null
            // hdnText argument replaces the value the page echoed back.
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["__EVENTTARGET"] = target,
                ["__EVENTARGUMENT"] = "",
                ["__VIEWSTATE"] = WebUtility.HtmlDecode(Field(html, "__VIEWSTATE")),
                ["__EVENTVALIDATION"] = WebUtility.HtmlDecode(Field(html, "__EVENTVALIDATION")),
                ["hdnText"] = hdnText ?? WebUtility.HtmlDecode(Field(html, "hdnText")),
            });
            return await Client.PostAsync("WebForm1.aspx", form);
        }

        static async Task<string> Click(string html, string target) =>
            await (await PostBack(html, target)).EnsureSuccessStatusCode().Content.ReadAsStringAsync();

        [Fact]
        public async Task FirstRequestListsFirstPageOfAllProducts()
        {
            var html = await Client.GetStringAsync("");
            Assert.Equal(new[] { "محصول1", "محصول2" }, Products(html));
        }

        [Fact]
        public async Task CategoryLinkFiltersAndKeepsCategory()
        {
            var html = await Click(await Client.GetStringAsync(""), "lnkCat2");
            Assert.Equal(new[] { "محصول4", "محصول5" }, Products(html));
            Assert.Equal("Cat2", Field(html, "hdnText"));
        }

        [Fact]
        public async Task PagerPagesOverChosenCategoryOrAllProducts()
        {
            var first = await Client.GetStringAsync("");
            Assert.Equal(new[] { "محصول3", "محصول4" }, Products(await Click(first, PagerLink(first, "2"))));

            var cat1 = await Click(first, "lnkCat1");
            var cat1Page2 = await Click(cat1, PagerLink(cat1, "2"));
            Assert.Equal(new[] { "محصول7" }, Products(cat1Page2));
            // Another category starts at its first page, not at Cat1's second.
            Assert.Equal(new[] { "محصول2", "محصول3" }, Products(await Click(cat1Page2, "lnkCat3")));
        }

        [Fact]
        public async Task PagerWithQuoteInCategoryListsNothingWithoutError()
        {
            var first = await Client.GetStringAsync("");
            var response = await PostBack(first, PagerLink(first, "2"), "O'Brien");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Empty(Products(await response.Content.ReadAsStringAsync()));
        }
    }
}
