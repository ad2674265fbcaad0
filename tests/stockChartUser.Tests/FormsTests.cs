/*
 * These tests cover the form's secondary windows and its watch-list groups, which keep their state
 * in the current user's registry key Software\stockChartUser. The fixture saves the values it
 * touches in its constructor. Dispose closes every extra open form and then restores or deletes
 * those values, so each test starts from the user's own settings. Menu actions use PerformClick
 * followed by Application.DoEvents, windows they open are found through Application.OpenForms, and
 * their private fields are read by reflection.
 */
namespace stockChartUser.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// Issue 6: the web windows, the embedded chat panel, the screening window, the watch-list
    /// groups and the second chart window. The program keeps its settings in HKCU\Software\stockChartUser
    /// (Mono: ~/.mono/registry); the values these tests touch are put back afterwards.
    /// </summary>
    public sealed class FormsTests : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// The twenty group slots userStock0..userStock19, plus the group-name list and the chat
        /// panel width.
        /// </summary>
        static readonly string[] Touched = new[] { "userStockModeName", "discuzWindowsSize" }
            .Concat(Enumerable.Range(0, 20).Select(i => "userStock" + i)).ToArray();
        readonly object[] saved;
        /// <summary>
        /// The user name "tester" is what the web-window test expects at the end of every address
        /// it checks.
        /// </summary>
        readonly FormHarness h = new FormHarness("tester");

        public FormsTests()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\stockChartUser"))
                saved = Touched.Select(n => key.GetValue(n)).ToArray();
        }

        public void Dispose()
        {
            // ToList first, because disposing a form removes it from OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != h.Form).ToList()) f.Dispose();
            h.Dispose();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\stockChartUser"))
                for (int i = 0; i < Touched.Length; i++)
                    if (saved[i] == null) key.DeleteValue(Touched[i], false); else key.SetValue(Touched[i], saved[i]);
        }

        /// <summary>
        /// A wrong field name gives a null FieldInfo, so the test fails with a
        /// NullReferenceException instead of an assertion message.
        /// </summary>
        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }

        static string Registry_(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\stockChartUser"))
                return key == null ? null : (string)key.GetValue(name);
        }

        /// <summary>
        /// DoEvents lets work queued by the click run before the test asserts.
        /// </summary>
        void Click(string menuItem) { h.Get<MenuItem>(menuItem).PerformClick(); Application.DoEvents(); }

        static T[] Open<T>() where T : Form { return Application.OpenForms.OfType<T>().ToArray(); }

        /// <summary>Answers every message box the program shows while it runs with its default button (Yes, or OK).</summary>
        static void AnswerYes(Action run)
        {
            // The timer ticks on the UI thread while the modal box runs its own message loop, so
            // it can press the box's accept button.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.AcceptButton != null);
                if (box != null) box.AcceptButton.PerformClick();
            };
            timer.Start();
            // Disposing in finally stops the timer even when run throws, so it cannot press
            // buttons in later tests.
            try { run(); } finally { timer.Dispose(); }
        }

        /// <summary>Two known stocks with day files and one without.</summary>
        void WriteStocks()
        {
            // Three names but only two day files: 1101 has none, so the screening list should
            // leave it out.
            File.WriteAllLines(Path.Combine(h.Directory, "data/stockName.txt"), new[] { "2330 台積電", "2317 鴻海", "1101 台泥" }, System.Text.Encoding.UTF8);
            foreach (string code in new[] { "2330", "2317" })
                h.WriteDat("data/DAY/" + code + ".dat", Enumerable.Range(0, 60).Select(d => new DateTime(2016, 1, 4).AddDays(d))
                    .SelectMany(t => new long[] { (t.Year - 1911) * 10000 + t.Month * 100 + t.Day, 5000 + t.Day, 5100 + t.Day, 4900 + t.Day, 5050 + t.Day, 1000 }).ToArray());
        }

        [Fact]
        public void WebWindows_OpenTheChatAndForumAddresses_WithTheUserName()
        {
            Click("menuItem167");
            h.Set("if_SEE_CHAT_only", true);
            // The same menu item is clicked again after if_SEE_CHAT_only is set, so it opens the
            // show-only room instead of the login page.
            Click("menuItem167");
            Click("menuItem168");
            Click("menuItem176");   // chat list (button6 clicks it too), plus the unshown chat room of only_trig_CHAT

            // OpenForms keeps the windows in the order they were opened, so the expected addresses
            // follow the click order.
            Assert.Equal(new[] {
                "http://www.chartportal.example/talk/chat1/chalogin.asp?apsName=tester",
                "http://chat-mirror.example/talk/chat1/chatroom_stock_up_for_only_show.asp?apsName=tester",
                "http://forum.chartportal.example/",
                "http://www.chartportal.example/talk/chat1/chatlist_show_up.asp?apsName=tester" },
                Open<WEB_BROWSER>().Select(w => Field<string>(w, "url")).ToArray());
        }

        [Fact]
        public void ChatInTheBrowser_StartsTheBrowserFoundOnThePath_AndTheProgramGoesOn()
        {
            // start.sh puts stubs/ (the browser's stand-in) on PATH
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs parent directories until one holds stubs; '/' here and ':' in PATH assume a
            // Unix-like system.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs") + ":" + path);
            // PATH is restored in finally so later tests do not start the stub.
            try { Click("menuItem177"); }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            Assert.False(h.Form.IsDisposed);
        }

        [Fact]
        public void ChatPanel_OpensAtItsShareOfTheWidth_AndCloseStoresZero()
        {
            h.Form.Show();
            Click("menuItem161");
            WebBrowser browser = h.Get<WebBrowser>("webBrowser1");
            int usable = h.Form.Width - 50 - h.Get<GroupBox>("groupBox3").Width;
            Assert.True(browser.Visible);
            // The browser takes 80% of the usable width, e.g. 1000 usable pixels give 800.
            Assert.Equal((int)(usable * 0.8), browser.Width);

            Click("menuItem163");
            Assert.False(browser.Visible);
            // Closing stores "0" as the panel width setting.
            Assert.Equal("0", Registry_("discuzWindowsSize"));
        }

        [Fact]
        public void ScreeningWindow_SendsTheChosenStocksUnderItsCaption_AndShowsTheFirst()
        {
            WriteStocks();
            Click("menuItem210");
            FormUserChoose choose = Open<FormUserChoose>().Single();
            ListBox list = Field<ListBox>(choose, "listBox1");
            // Only stocks that have a day file are listed, in the name file's order.
            Assert.Equal(new object[] { "2330 台積電", "2317 鴻海" }, list.Items.Cast<object>().ToArray());

            list.SetSelected(0, true);
            list.SetSelected(1, true);
            // The week-period entry; menuItem28, checked below, is the same week item DataTests
            // clicks.
            Field<ComboBox>(choose, "comboBox1").SelectedItem = "週線";
            Field<Button>(choose, "button1").PerformClick();

            ComboBox results = h.Get<ComboBox>("comboBox3");
            // The results list ends up in the reverse of the selection order, while the stock
            // shown is the first one selected.
            Assert.Equal(new object[] { "2317 鴻海", "2330 台積電" }, results.Items.Cast<object>().ToArray());
            Assert.Equal("自設條件", results.Text);
            Assert.True(h.Get<MenuItem>("menuItem28").Checked);
            Assert.Equal("2330", h.Get<string>("currentStockNo"));
            Assert.Equal("2330 台積電", h.Get<Label>("label66").Text);
        }

        [Fact]
        public void Group_ListsItsStoredStocks_AndChoosingOneShowsIt()
        {
            WriteStocks();
            // Group 3 is stored as codes each followed by a semicolon.
            h.Call("writeRegistyKey", "userStock3", "2330;2317;");
            h.Form.Show();
            Click("menuItem188");
            ComboBox group = h.Get<ComboBox>("comboBox4");
            // Each entry begins with the code followed by a space, so splitting on the space
            // recovers the stored order.
            Assert.Equal(new[] { "2330", "2317" }, group.Items.Cast<object>().Select(s => s.ToString().Split(' ')[0]).ToArray());

            group.SelectedIndex = 1;
            Assert.Equal("2317", h.Get<string>("currentStockNo"));
        }

        [Fact]
        public void ClearingAllGroups_LeavesEveryGroupEmpty()
        {
            WriteStocks();
            h.Call("writeRegistyKey", "userStock0", "2330;");
            h.Call("writeRegistyKey", "userStock19", "2317;");
            h.Form.Show();
            // AnswerYes presses the confirmation box, without which the menu action would wait on
            // it.
            AnswerYes(() => Click("menuItem208"));

            // Cleared groups are stored as "0" instead of being deleted.
            Assert.All(Enumerable.Range(0, 20), i => Assert.Equal("0", Registry_("userStock" + i)));
            Assert.Empty(h.Get<ComboBox>("comboBox4").Items);
        }

        [Fact]
        public void GroupNames_EditedInTheDialog_SurviveARestart_AndDefaultsComeBack()
        {
            Click("menuItem206");
            userStock_SETNAME dialog = Open<userStock_SETNAME>().Single();
            // Name box 1 belongs to the second group, whose menu item is menuItem186; menuItem185
            // is the first group's.
            Field<TextBox[]>(dialog, "textBoxName")[1].Text = "電子股";
            Field<Button>(dialog, "button1").PerformClick();
            Assert.Equal("電子股", h.Get<MenuItem>("menuItem186").Text);

            // A second harness with the same user reads the registry afresh, so the new name must
            // have been stored there.
            using (FormHarness restarted = new FormHarness("tester"))
            {
                Assert.Equal("電子股", restarted.Get<MenuItem>("menuItem186").Text);
                Assert.Equal("自選股1", restarted.Get<MenuItem>("menuItem185").Text);
            }

            h.Form.Show();
            // Restoring the defaults asks for confirmation first; afterwards the stored list
            // starts with the default names joined by semicolons.
            AnswerYes(() => Click("menuItem207"));
            Assert.Equal("自選股2", h.Get<MenuItem>("menuItem186").Text);
            Assert.StartsWith("自選股1;自選股2;", Registry_("userStockModeName"));
        }

        [Fact]
        public void SecondWindow_OpensWithTheSameSixValues()
        {
            Click("menuItem217");
            // Single with a predicate throws unless exactly one other chart window is open.
            FormNew950212 second = Open<FormNew950212>().Single(f => f != h.Form);
            foreach (string name in new[] { "userName", "endDate", "YEAR", "MONTH", "DAY", "dataPath" })
                Assert.Equal(h.Get<object>(name), Field<object>(second, name));
        }
    }
}
