/*
 * Exercises frmMain's button handlers end to end against a Python stub server started from
 * stubs/cityworks.py. StandIn is an xUnit class fixture, so one server process starts before the
 * ServiceTests run and is killed after they all finish, while each test builds its own form
 * pointed at the server's URL. The tests reach private controls through StartTests.Field and call
 * private click handlers by reflection. They then read the ListView's columns and rows to see what
 * each call displayed. Most tests sign in first with the password the server accepts, and the
 * refusal test checks that a wrong password leaves the form unchanged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CityWorksTest.Tests
{
    // Starts the CityWorks stand-in (stubs/cityworks.py) on a free loopback port for the tests of a class.
    public class StandIn : IDisposable
    {
        /// <summary>
        /// Base URL with a trailing slash, set only after the server has written its first line.
        /// </summary>
        public readonly string Url;
        /// <summary>
        /// Handle to the python3 process, which Dispose kills.
        /// </summary>
        private readonly Process process;

        public StandIn()
        {
            // Binding port 0 lets the OS pick a free loopback port, whose number is read and then
            // released so the server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary's folder until one holds stubs/cityworks.py, which
            // then becomes the working directory so the relative script path resolves.
            while (!File.Exists(Path.Combine(dir, "stubs", "cityworks.py")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            var start = new ProcessStartInfo("python3", "stubs/cityworks.py " + port);
            start.WorkingDirectory = dir;
            // Output redirection requires UseShellExecute to be false.
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            process = Process.Start(start);
            // Stderr is drained asynchronously so the server cannot stall on a full error pipe,
            // while stdout is read once below.
            process.BeginErrorReadLine();
            // It prints its address once it listens; a failed start would end in a MessageBox, so stop here.
            if (process.StandardOutput.ReadLine() == null)
            {
                throw new InvalidOperationException("The CityWorks stand-in did not start");
            }
            Url = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            // Waiting after Kill makes sure the process has exited before the fixture is gone.
            process.Kill();
            process.WaitForExit();
        }
    }

    public class ServiceTests : IClassFixture<StandIn>
    {
        private readonly StandIn standIn;

        public ServiceTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// Values are set after Show, because Show runs the form's load code, which fills these
        /// boxes from settings and would otherwise overwrite them.
        /// </summary>
        private frmMain Form(string password)
        {
            var form = new frmMain();
            form.Show();
            StartTests.Field<TextBox>(form, "txtURL").Text = standIn.Url;
            StartTests.Field<TextBox>(form, "txtUserName").Text = "testuser";
            StartTests.Field<TextBox>(form, "txtPassword").Text = password;
            return form;
        }

        /// <summary>
        /// Runs the token handler with the accepted password, so later handlers have a token to
        /// send.
        /// </summary>
        private frmMain SignedIn()
        {
            var form = Form("testpass");
            Click(form, "btnGetToken_Click");
            return form;
        }

        /// <summary>
        /// Calls a private handler by name with a null sender and empty args, as a click would; a
        /// misspelled name makes GetMethod return null and the call throw.
        /// </summary>
        private static void Click(frmMain form, string handler)
        {
            typeof(frmMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static ListView List(frmMain form)
        {
            return StartTests.Field<ListView>(form, "lstView");
        }

        /// <summary>
        /// Index 0 is the item's own text, and higher indexes are its sub-items, listed in row
        /// order.
        /// </summary>
        private static string[] Column(frmMain form, int column)
        {
            return List(form).Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        private static string[] Row(frmMain form, int row)
        {
            // Includes the item's own text as the first entry, so a row reads left to right as
            // displayed.
            return List(form).Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray();
        }

        /// <summary>
        /// Selects only items whose first-column text matches and clears the rest, so the next
        /// handler sees exactly one chosen row.
        /// </summary>
        private static void Select(frmMain form, string text)
        {
            foreach (ListViewItem item in List(form).Items)
            {
                item.Selected = item.Text == text;
            }
        }

        [Fact]
        public void GetTokenFillsTokenAndExpiry()
        {
            using (var form = SignedIn())
            {
                Assert.Matches("^[0-9a-f]{32}$", StartTests.Field<TextBox>(form, "txtToken").Text);
                // The token must be 32 lowercase hex digits, and the expiry must fall between now
                // and one day ahead.
                Assert.InRange(StartTests.Field<DateTimePicker>(form, "dtpExpiry").Value, DateTime.Now, DateTime.Now.AddDays(1));
            }
        }

        [Fact]
        public void GetWOStatusesListsTheCodes()
        {
            using (var form = SignedIn())
            {
                Click(form, "btnGetWOStatuses_Click");
                // Codes come back in the server's order, with the code in column 0 and its type in
                // column 1.
                Assert.Equal(new[] { "OPEN", "INPROG", "CLOSED" }, Column(form, 0));
                Assert.Equal(new[] { "WOSTATUS", "WOSTATUS", "WOSTATUS" }, Column(form, 1));
            }
        }

        [Fact]
        public void SearchWOsThenGetWOListsTheSelectedWorkOrderOfTheDistrict()
        {
            using (var form = SignedIn())
            {
                // Picks the second search option before the search handler runs.
                StartTests.Field<ComboBox>(form, "cboWOSearch").SelectedIndex = 1;
                Click(form, "btnOpenWO_Click");
                Assert.Equal(new[] { "26003", "26004" }, Column(form, 0));

                Select(form, "26004");
                Click(form, "btnGetWO_Click_1");
                // The date is compared through ToString, so the expected text follows the
                // machine's culture, as the form's own display does.
                Assert.Equal(new[] { "26004", "2", "2865", "Roads", "SIGN", "200-400", "Replace stop sign", "1", "1250", "3150", "planner",
                    new DateTime(2026, 12, 4, 10, 0, 0).ToString(), "North" }, Row(form, 0));
                Assert.Single(List(form).Items);
            }
        }

        [Fact]
        public void GetSRStatusesThenSRSearchThenGetSRListsTheSelectedRequest()
        {
            using (var form = SignedIn())
            {
                Click(form, "btnGetServiceStatuses_Click");
                Assert.Equal(new[] { "OPEN", "CLOSED", "CANCEL" }, Column(form, 0));
                // Column 2 shows a boolean as its ToString text.
                Assert.Equal(new[] { "True", "True", "False" }, Column(form, 2));

                Select(form, "CLOSED");
                // The search uses the selected status, CLOSED.
                Click(form, "btnSRSearch_Click");
                Assert.Equal(new[] { "5003", "5004" }, Column(form, 0));

                Select(form, "5004");
                Click(form, "btnGetSR_Click");
                Assert.Equal(new[] { "5004", "2", "SIGN", "Stop sign knocked down", "Roads", "Damaged sign", "1250", "3150", "North", "26004", "True" },
                    Row(form, 0));
                Assert.Single(List(form).Items);
            }
        }

        [Fact]
        public void RefusedCallsLeaveTheFormAsItWas()
        {
            using (var form = Form("wrong"))
            {
                // A preset token shows whether a refused sign-in overwrites it; the handlers after
                // it must leave the list with no columns or items.
                StartTests.Field<TextBox>(form, "txtToken").Text = "never-issued";
                Click(form, "btnGetToken_Click");
                Assert.Equal("never-issued", StartTests.Field<TextBox>(form, "txtToken").Text);

                Click(form, "btnGetWOStatuses_Click");
                Click(form, "btnOpenWO_Click");
                Assert.Empty(List(form).Columns);
                Assert.Empty(List(form).Items);
            }
        }
    }
}
