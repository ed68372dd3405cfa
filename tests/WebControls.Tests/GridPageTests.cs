using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Xunit;

namespace WebControls.Tests
{
    /// <summary>Serves examples/GridPage through stubs/WebHost, as a browser reaches it.</summary>
    public sealed class GridSite : IDisposable
    {
        private readonly Process _host;
        public readonly string BaseUrl;

        public GridSite() : this("examples/GridPage") { }

        /// <summary>Serves the site in <paramref name="folder"/> (relative to the checkout or absolute).</summary>
        internal GridSite(string folder)
        {
            string root = TestShared.SqlServerStub.Root;
            int port = TestShared.SqlServerStub.FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _host = Process.Start(new ProcessStartInfo("mono", "bin/WebHost.exe " + port + " \"" + folder + "\"")
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            _host.StandardOutput.ReadLine();
        }

        public string Get(string page)
        {
            using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
                return wc.DownloadString(BaseUrl + page);
        }

        /// <summary>Posts the page's form back with one text box changed, as its onchange does.</summary>
        public string PostEdit(string page, string html, string box, string value)
        {
            var form = new System.Collections.Specialized.NameValueCollection();
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = m.Groups[2].Value;
            foreach (Match m in Regex.Matches(html, "<input type=\"text\" value=\"([^\"]*)\"[^>]*name=\"([^\"]+)\""))
                form[m.Groups[2].Value] = HttpUtility.HtmlDecode(m.Groups[1].Value);
            form[box] = value;
            form["__EVENTTARGET"] = box;
            using (WebClient wc = new WebClient())
                return Encoding.UTF8.GetString(wc.UploadValues(BaseUrl + page, form));
        }

        public void Dispose()
        {
            try { _host.Kill(); } catch { }
        }
    }

    public class GridPageTests : IClassFixture<GridSite>
    {
        private readonly GridSite _site;
        public GridPageTests(GridSite site) { _site = site; }

        private static string Footer(string html)
        {
            return Regex.Match(html, "合计</th>(.*?)</tr>", RegexOptions.Singleline).Groups[1].Value;
        }

        private static List<string> Cells(string footer)
        {
            List<string> cells = new List<string>();
            foreach (Match m in Regex.Matches(footer, "<td[^>]*>([^<]*)</td>")) cells.Add(m.Groups[1].Value);
            return cells;
        }

        [Theory]
        [InlineData("Default.aspx")]   // 006 EVMETOR.WebControl
        [InlineData("New.aspx")]       // 022 EVMETOR.WebControlNew
        public void Grid_renders_formatted_cells_and_footer_totals(string page)
        {
            string html = _site.Get(page);
            Assert.Contains("name=\"grid$ctl02$txtqty0\"", html);
            Assert.Matches("value=\"2.00\"[^>]*name=\"grid\\$ctl02\\$txtqty0\"", html);
            Assert.Matches("value=\"12.50\"[^>]*name=\"grid\\$ctl02\\$txtamt0\"", html);
            Assert.Matches("value=\"2026-12-01\"[^>]*name=\"grid\\$ctl02\\$txtsale_date0\"", html);
            Assert.Matches("id=\"grid_ctl02_chkflag0\"[^>]*checked=\"checked\"", html);
            Assert.DoesNotMatch("id=\"grid_ctl03_chkflag1\"[^>]*checked=\"checked\"", html);
            Assert.Matches("<option selected=\"selected\" value=\"BOX\">Box</option>", html);
            List<string> footer = Cells(Footer(html));
            Assert.Equal("5.00", footer[1]);
            Assert.Equal("19.75", footer[2]);
        }

        [Theory]
        [InlineData("Default.aspx")]
        [InlineData("New.aspx")]
        public void Editing_a_cell_raises_CellEdit_with_the_formatted_value_and_moves_the_total(string page)
        {
            string html = _site.PostEdit(page, _site.Get(page), "grid$ctl02$txtqty0", "4");
            Assert.Contains("CellEdit qty: 2 -> 4.00", html);
            Assert.Matches("value=\"4.00\"[^>]*name=\"grid\\$ctl02\\$txtqty0\"", html);
            Assert.Equal("7.00", Cells(Footer(html))[1]);
        }

        [Theory]
        [InlineData("Default.aspx")]
        [InlineData("New.aspx")]
        public void Editable_check_and_drop_down_cells_can_be_changed(string page)
        {
            string html = _site.Get(page);
            Assert.DoesNotMatch("<input id=\"grid_ctl02_chkflag0\"[^>]*disabled", html);
            Assert.DoesNotMatch("<select name=\"grid\\$ctl02\\$ctl00\"[^>]*disabled", html);
        }

        /// <summary>Runs the page's grid script and a text box's onchange in node, as a browser does
        /// when the user sets the box to <paramref name="value"/>; returns the box's value afterwards.</summary>
        private static string ChangeInBrowser(string html, string box, string value)
        {
            string input = Regex.Match(html, "<input[^>]*name=\"" + Regex.Escape(box) + "\"[^>]*>").Value;
            Func<string, string> attr = n => HttpUtility.HtmlDecode(Regex.Match(input, " " + n + "=\"([^\"]*)\"").Groups[1].Value);
            string script = Regex.Matches(html, "<script type=\"text/javascript\">(.*?)</script>", RegexOptions.Singleline)
                .Cast<Match>().First(m => m.Value.Contains("function checkDate1")).Groups[1].Value;
            Func<string, string> js = s => HttpUtility.JavaScriptStringEncode(s, true);
            string program = "var vm = require('vm');"
                + "var box = { id: " + js(attr("id")) + ", title: " + js(attr("title")) + ", value: " + js(value) + ", focus: function () {} };"
                + "var page = vm.createContext({ document: { getElementById: function (id) { return id == box.id ? box : null; } },"
                + " trim: function (s) { return s.trim(); }, $: { trim: function (s) { return String(s).trim(); } },"
                + " setTimeout: function () {}, alert: function () {}, confirm: function () { return true; } });"
                + "vm.runInContext(" + js(script) + ", page);"
                + "vm.runInContext('(function () {' + " + js(attr("onchange")) + " + '})', page).call(box);"
                + "process.stdout.write(box.value);";
            Process node = Process.Start(new ProcessStartInfo("node", "-") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            node.StandardInput.Write(program);
            node.StandardInput.Close();
            string result = node.StandardOutput.ReadToEnd();
            node.WaitForExit();
            Assert.Equal(0, node.ExitCode);
            return result;
        }

        [Theory]
        [InlineData("Default.aspx")]
        [InlineData("New.aspx")]
        public void A_date_cell_can_be_cleared(string page)
        {
            string html = _site.PostEdit(page, _site.Get(page), "grid$ctl02$txtsale_date0", "2026-12-02");
            Assert.Equal("2026-12-03", ChangeInBrowser(html, "grid$ctl02$txtsale_date0", "2026-12-03"));
            Assert.Equal("", ChangeInBrowser(html, "grid$ctl02$txtsale_date0", ""));
        }

        /// <summary>A page with a GridViewEx whose header button exports it to Excel, as a host page has one
        /// (the page lets the grid render outside the form, which the export needs).</summary>
        private const string ExportPage = @"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""System.Data"" %>
<%@ Register Assembly=""{0}"" Namespace=""{0}"" TagPrefix=""ev"" %>
<script runat=""server"">
  public override void VerifyRenderingInServerForm(Control control) {{ }}
  protected void Page_Init(object sender, EventArgs e)
  {{
      grid.Bind += delegate
      {{
          DataTable dt = new DataTable(""sale"");
          dt.Columns.Add(""item_name"", typeof(string));
          dt.Rows.Add(""\u82f9\u679c\u6c41"");
          grid.DtSource = dt;
      }};
  }}
  protected void Page_Load(object sender, EventArgs e)
  {{
      if (!IsPostBack) grid.DataTableBing();
  }}
</script>
<html><body><form id=""form1"" runat=""server"">
  <ev:GridViewEx ID=""grid"" runat=""server"" AutoGenerateColumns=""false"">
    <Columns>
      <ev:BoundFieldEx DataField=""item_name"" ColName=""item_name"" HeaderText=""Item"" />
      <asp:TemplateField>
        <HeaderTemplate><asp:Button ID=""btnExport"" runat=""server"" Text=""Export"" CommandName=""ExportToExcel"" CommandArgument=""sale"" /></HeaderTemplate>
      </asp:TemplateField>
    </Columns>
  </ev:GridViewEx>
</form></body></html>";

        [Theory]
        [InlineData("EVMETOR.WebControl")]
        [InlineData("EVMETOR.WebControlNew")]
        public void Exported_Chinese_text_reads_back_in_the_declared_charset(string assembly)
        {
            string dir = Path.Combine(Path.GetTempPath(), "gridexport-" + Guid.NewGuid().ToString("N"));
            try
            {
                string example = Path.Combine(TestShared.SqlServerStub.Root, "examples", "GridPage");
                Directory.CreateDirectory(Path.Combine(dir, "bin"));
                foreach (string f in Directory.GetFiles(Path.Combine(example, "bin")))
                    File.Copy(f, Path.Combine(dir, "bin", Path.GetFileName(f)));
                File.Copy(Path.Combine(example, "Web.config"), Path.Combine(dir, "Web.config"));
                File.WriteAllText(Path.Combine(dir, "Export.aspx"), string.Format(ExportPage, assembly));
                using (GridSite site = new GridSite(dir))
                {
                    string html = site.Get("Export.aspx");
                    var form = new System.Collections.Specialized.NameValueCollection();
                    foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\""))
                        form[m.Groups[1].Value] = m.Groups[2].Value;
                    form[Regex.Match(html, "<input type=\"submit\" name=\"([^\"]+)\" value=\"Export\"").Groups[1].Value] = "Export";
                    using (WebClient wc = new WebClient())
                    {
                        byte[] body = wc.UploadValues(site.BaseUrl + "Export.aspx", form);
                        string charset = Regex.Match(wc.ResponseHeaders["Content-Type"], "charset=([^;]+)").Groups[1].Value;
                        Assert.Contains("\u82f9\u679c\u6c41", Encoding.GetEncoding(charset).GetString(body));
                    }
                }
            }
            finally
            {
                try { Directory.Delete(dir, true); } catch { }
            }
        }

        [Fact]
        public void Non_numeric_input_is_stored_as_zero_and_the_total_drops_by_the_old_value()
        {
            string html = _site.PostEdit("Default.aspx", _site.Get("Default.aspx"), "grid$ctl02$txtamt0", "abc");
            Assert.Contains("CellEdit amt: 12.5 -> 0.00", html);
            Assert.Equal("7.25", Cells(Footer(html))[2]);
        }
    }
}
