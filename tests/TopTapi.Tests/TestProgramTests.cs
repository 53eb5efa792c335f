using System;
using System.Reflection;
using System.Windows.Forms;
using TopTapiTest;
using Xunit;

namespace TopTapi.Tests
{
    public class TestProgramTests
    {
        static T Field<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Handler(frmMain form, string name)
        {
            typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void StartShowsTheDllVersionAndTheRefusedLicence()
        {
            using (var form = new frmMain())
            {
                var ex = Record.Exception(() => Handler(form, "Form1_Load"));
                string status = Field<TextBox>(form, "txtStatus").Text;
                Field<TorriRen.TopTapi>(form, "cTapi").Dispose();

                Assert.Contains("topTapi2 DLL Version topTapi2 exchange stand-in", status);
                Assert.Contains("TapiLineInitEx returns: 1015", status);
                Assert.Contains("TapiLineInitEx 0 lines found", status);
                Assert.IsType<ArgumentOutOfRangeException>(ex.InnerException);
            }
        }
    }
}
