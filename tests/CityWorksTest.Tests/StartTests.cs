/*
 * Checks frmMain and Settings without a server: a load-and-close round trip through the user's
 * config file, a Settings round trip in a temp folder, FixUri's trailing slash, and the JSON form
 * of ServiceReq's custom fields. Field reads private controls by reflection and is shared with
 * ServiceTests. Parallel runs are switched off for the whole assembly, since these tests touch
 * Settings.Default and its config file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CityWorksTest.Models;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CityWorksTest.Tests
{
    public class StartTests
    {
        internal static T Field<T>(frmMain form, string name)
        {
            // A wrong name yields a null FieldInfo, so GetValue throws.
            return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void LoadFillsTheFieldsFromSettingsAndClosingSavesThem()
        {
            var file = Path.Combine(Settings.DEFAULT_DATAPATH, "CityWorksTest.config");
            // The real config file is kept as bytes and is restored, or deleted if it did not
            // exist, in finally, so the test leaves the user's settings as they were.
            var before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                Settings.Default.URL = "http://127.0.0.1:1/";
                Settings.Default.UserName = "user";
                Settings.Default.Password = "secret";
                Settings.Default.Token = "token";
                Settings.Default.Expiry = new DateTime(2030, 1, 2, 3, 4, 5);
                var form = new frmMain();
                // Show runs the load code that copies Settings.Default into the controls.
                form.Show();
                Assert.Equal("http://127.0.0.1:1/", Field<TextBox>(form, "txtURL").Text);
                Assert.Equal("user", Field<TextBox>(form, "txtUserName").Text);
                Assert.Equal("secret", Field<TextBox>(form, "txtPassword").Text);
                Assert.Equal("token", Field<TextBox>(form, "txtToken").Text);
                Assert.Equal(new DateTime(2030, 1, 2, 3, 4, 5), Field<DateTimePicker>(form, "dtpExpiry").Value);

                Field<TextBox>(form, "txtToken").Text = "changed";
                // Closing saves the controls back to the file, so a fresh Settings read from that
                // file sees the changed token.
                form.Close();
                var saved = new Settings(file);
                Assert.Equal("changed", saved.Token);
                Assert.Equal("http://127.0.0.1:1/", saved.URL);
            }
            finally
            {
                if (before == null)
                    File.Delete(file);
                else
                    File.WriteAllBytes(file, before);
            }
        }

        [Fact]
        public void SettingsSavedAreReadBackFromTheSameFile()
        {
            // A random temp folder keeps this round trip away from the real config file.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                var file = Path.Combine(dir, "test.config");
                var fresh = new Settings(file).Expiry;
                // A file that does not exist yet must still give an Expiry inside the
                // DateTimePicker's allowed range, or the form could not show it.
                Assert.InRange(fresh, DateTimePicker.MinimumDateTime, DateTimePicker.MaximumDateTime);

                var settings = new Settings(file);
                // Angle brackets, an ampersand and both quote kinds check that the file stores and
                // reads back special characters unchanged.
                settings.Password = "<a & \"b\" 'c'>";
                settings.Expiry = new DateTime(2031, 12, 30, 23, 59, 58);
                settings.Save();

                var read = new Settings(file);
                Assert.Equal("<a & \"b\" 'c'>", read.Password);
                Assert.Equal(new DateTime(2031, 12, 30, 23, 59, 58), read.Expiry);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FixUriEndsTheUrlWithOneSlash()
        {
            Assert.Equal("http://host/", frmMain.FixUri("http://host"));
            Assert.Equal("http://host/", frmMain.FixUri("http://host/  "));
        }

        [Fact]
        public void SampleServiceReqSerializesItsCustomFields()
        {
            var req = new ServiceReq();
            req.Address = "Address 123";
            req.AppNum = "2345";
            // Json.NET writes dictionary keys as strings, so key 1 appears as "1" in the expected
            // JSON.
            req.CustomFieldValues.Add(1, "fred");
            req.CustomFieldValues.Add(2, "George");
            req.CustomFieldValues.Add(3, "Sam");
            Assert.Equal("{\"Address\":\"Address 123\",\"AppNum\":\"2345\",\"CustomFieldValues\":{\"1\":\"fred\",\"2\":\"George\",\"3\":\"Sam\"}}",
                JsonConvert.SerializeObject(req));
        }
    }
}
