/*
 * Exercises the mail and string helpers in SyveLia.Core.Layer.Tools. A loopback listener acts as
 * an SMTP server, so the test can check EMail.SendMail against the session the server recorded.
 * The string helpers are checked on small inputs. AddMeta is checked by rendering a page in a
 * separate AppDomain and searching the written output. The listener must be running before
 * SendMail is called, and each page render gets a fresh domain that is unloaded afterwards.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SyveLia.Core.Layer.Tools;
using Xunit;

namespace SyveLia.Tests
{
    public class ToolsTests
    {
        /// <summary>
        /// Takes one SMTP session, answering every command, and returns what the client sent.
        /// </summary>
        static string ReceiveOneMail(TcpListener listener)
        {
            StringBuilder session = new StringBuilder();
            using (TcpClient client = listener.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                // SMTP clients wait for this greeting before sending their first command.
                writer.WriteLine("220 localhost");
                string line;
                bool inData = false;
                // Every line, message data included, is recorded. Outside DATA each command gets
                // 250 OK, and a lone dot ends the data. The loop ends on QUIT or when the client
                // closes the stream.
                while ((line = reader.ReadLine()) != null)
                {
                    session.AppendLine(line);
                    if (inData)
                    {
                        if (line == ".") { inData = false; writer.WriteLine("250 queued"); }
                    }
                    else if (line.StartsWith("DATA")) { inData = true; writer.WriteLine("354 go on"); }
                    else if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 OK");
                }
            }
            return session.ToString();
        }

        [Fact]
        public void SendMail_DeliversThroughSmtp_BadAddressGivesMinusOne()
        {
            // Binds the port a default-constructed SmtpClient reports, which is where SendMail is
            // expected to connect.
            TcpListener listener = new TcpListener(IPAddress.Loopback, new System.Net.Mail.SmtpClient().Port);
            listener.Start();
            try
            {
                // The accept runs on a pool thread because SendMail blocks on the conversation.
                // Result then waits until the session is over.
                Task<string> received = Task.Run(() => ReceiveOneMail(listener));
                Assert.Equal(1, EMail.SendMail("Hello there", "Body <b>text</b>", "reader@example.com", "SyveLia Site"));
                string session = received.Result;
                Assert.Contains("RCPT TO:<reader@example.com>", session);
                Assert.Contains("SyveLia Site", session);
                Assert.Contains("site@syvelia.test", session);
                Assert.Contains("Subject: Hello there", session);
                // The body is expected inside a Tahoma font tag with a leading line break, and its
                // own HTML is left intact.
                Assert.Contains("<font face='Tahoma' size='2'><br />Body <b>text</b></font>", session);

                // An address that cannot be parsed makes SendMail return -1 rather than throw.
                Assert.Equal(-1, EMail.SendMail("Hello", "Body", "not an address", "SyveLia Site"));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void RemoveHtml_DropsTagsAcrossLines_KeepsLoneAngle()
        {
            // The tag spans a newline yet is removed whole, so "a " and "c" join as "a c".
            Assert.Equal("a c", Utility.RemoveHtml("a <span\nclass='x'>c</span>"));
            // A lone '<' with no closing '>' is not taken as a tag.
            Assert.Equal("1 < 2", Utility.RemoveHtml("1 < 2"));
        }

        [Fact]
        public void IsNumeric_WholeNumbersOnly()
        {
            Assert.True(Utility.isNumeric("12"));
            Assert.False(Utility.isNumeric("1.5"));
        }

        class MetaPage : Page
        {
            readonly string description;

            public MetaPage(string description)
            {
                this.description = description;
                // The head control gives the page a Header for AddMeta to put its tags in.
                Controls.Add(new HtmlHead());
                Load += (sender, e) => Utility.AddMeta(this, "k1,k2", this.description);
            }
        }

        /// <summary>
        /// Runs a page in an AppDomain of its own: once a page has run, System.Web under Mono reads
        /// appSettings from web.config instead of the tests' App.config.
        /// </summary>
        public class PageRunner : MarshalByRefObject
        {
            public string RenderHead(string description)
            {
                StringWriter output = new StringWriter();
                HttpContext context = new HttpContext(new HttpRequest("page.aspx", "http://localhost/page.aspx", ""), new HttpResponse(output));
                new MetaPage(description).ProcessRequest(context);
                return output.ToString();
            }
        }

        static string RenderHead(string description)
        {
            // The new domain reuses the current setup information, so it shares the base directory
            // and configuration file.
            AppDomain domain = AppDomain.CreateDomain("page", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // PageRunner derives from MarshalByRefObject, so this is a proxy: RenderHead runs
                // inside the new domain and only the string crosses back.
                PageRunner runner = (PageRunner)domain.CreateInstanceAndUnwrap(typeof(PageRunner).Assembly.FullName, typeof(PageRunner).FullName);
                return runner.RenderHead(description);
            }
            finally
            {
                // Unloading discards the System.Web state the page left behind, so the next render
                // starts clean.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void AddMeta_KeywordsAndCleanedDescription()
        {
            string head = RenderHead("<p>first\nsecond</p>");
            Assert.Contains("name=\"keywords\" content=\"k1,k2\"", head);
            // Tags are stripped and the newline becomes a comma.
            Assert.Contains("name=\"description\" content=\"first,second\"", head);

            // The description is cut to 400 characters: 398 x's, the comma from the newline and
            // one y.
            string longText = new string('x', 398) + "\n" + new string('y', 200);
            Assert.Contains("name=\"description\" content=\"" + new string('x', 398) + ",y\"", RenderHead("<b>" + longText + "</b>"));
        }
    }
}
