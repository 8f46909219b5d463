/*
 * Tests drive the installer window through reflection: they read private fields, call private
 * methods and raise control events through Control's protected On… methods. A static constructor
 * starts an HttpListener on a background thread that answers every request with the shared status
 * and package values and counts requests. Tests that change those values restore them in finally,
 * because every test reads them. Shown, ReadyToInstall and Installed build on one another, each
 * taking the window one stage further. Answer must be armed before the event that opens a modal
 * dialog, since raising that event blocks until the dialog closes.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace 蓝泡电竞加速器云安装程序.Tests
{
    public class 初始窗口Tests
    {
        /// <summary>
        /// Only private or protected instance members match, so a wrong name makes GetField or
        /// GetMethod return null and the following call throw.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static T Get<T>(object form, string name) => (T)form.GetType().GetField(name, Private).GetValue(form);

        private static void Call(object form, string name, params object[] args) => form.GetType().GetMethod(name, Private).Invoke(form, args);

        // Raises a control's event the way Windows Forms does, through its protected On… method.
        private static void Raise(Control control, string onEvent, EventArgs e = null) =>
            typeof(Control).GetMethod(onEvent, Private).Invoke(control, new object[] { e ?? EventArgs.Empty });

        /// <summary>
        /// Polls about every 10 ms while pumping messages, and after the deadline (30 seconds by
        /// default) checks once more, so a condition met at the last moment still passes.
        /// </summary>
        private static void PumpUntil(Func<bool> done, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }

        // Answers the next modal dialog (a Form under Mono) from a timer, so that the handler that opened it returns.
        private static void Answer(Action<Form> answer)
        {
            // The timer ticks only while messages are pumped, which the modal dialog's own loop
            // does, so it fires while the raising call is blocked.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // The first open form other than the window under test is taken as the dialog;
                    // stopping first makes each Answer handle exactly one dialog.
                    if (!(open is 初始窗口))
                    {
                        timer.Stop();
                        answer(open);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The listener thread increments this while tests read it, so tests compare it with a
        /// snapshot rather than an absolute count.
        /// </summary>
        private static int requests;
        private static int status = 200;
        /// <summary>
        /// Field initializers run before the static constructor body, so the package exists before
        /// the listener answers anything.
        /// </summary>
        private static byte[] package = Package();

        // A download server of the test's own, on 127.0.0.1 where the tests' App.config points the download,
        // serving the package and counting the requests it answers.
        static 初始窗口Tests()
        {
            var listener = new HttpListener();
            // The prefix is the configured download URL with "app/package.zip" removed;
            // HttpListener needs a prefix ending in "/", so the URL must end with that path.
            listener.Prefixes.Add(ConfigurationManager.AppSettings["软件压缩包下载URL"].Replace("app/package.zip", ""));
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    // GetContext blocks until the next request; the thread is a background thread,
                    // so this endless loop does not keep the test process alive.
                    var context = listener.GetContext();
                    Interlocked.Increment(ref requests);
                    context.Response.StatusCode = status;
                    // The length is sent for HEAD too, so a HEAD request reports the package size
                    // without a body; an empty package reports 0.
                    context.Response.ContentLength64 = package.Length;
                    if (context.Request.HttpMethod != "HEAD")
                    {
                        context.Response.OutputStream.Write(package, 0, package.Length);
                    }
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        // The package: the calvodex.exe stand-in built beside the tests, and an uninst.exe placeholder.
        private static byte[] Package()
        {
            // Disposing the archive writes the zip's central directory and closes the stream;
            // ToArray still works on a closed MemoryStream, so the bytes are complete only after
            // the using block.
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create))
            {
                // If calvodex.exe is absent from the test output folder, this throws during type
                // initialization and every test in the class fails.
                archive.CreateEntryFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "calvodex.exe"), "calvodex.exe");
                archive.CreateEntry("uninst.exe");
            }
            return zip.ToArray();
        }

        // A window ready to install into a new temporary folder, as 浏览 leaves it.
        private static 初始窗口 ReadyToInstall(out string folder)
        {
            var form = Shown();
            folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The label uses backslash separators; 刷新全部变量信息 then derives all paths from it.
            Get<Label>(form, "路径标签").Text = folder + @"\蓝泡电竞加速器\";
            Call(form, "刷新全部变量信息");
            // The returned folder is the program folder inside the temporary folder, where the
            // tests look for installed files.
            folder = Path.Combine(folder, "蓝泡电竞加速器");
            return form;
        }

        private static 初始窗口 Installed(out string folder)
        {
            var form = ReadyToInstall(out folder);
            // The agreement has to be ticked first, or the install is refused with a reminder box.
            Raise(Get<PictureBox>(form, "图片选择框"), "OnClick");
            Raise(Get<Button>(form, "极速安装按钮"), "OnClick");
            // The run-now button becoming visible marks the end of a successful install.
            PumpUntil(() => Get<Button>(form, "立即运行按钮").Visible);
            return form;
        }

        private static 初始窗口 Shown()
        {
            var form = new 初始窗口();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void Start_BuildsTheWindowAndLoadSetsThePathsFromTheFolderLabel()
        {
            using (var form = Shown())
            {
                Assert.NotNull(form.BackgroundImage);
                Assert.NotNull(form.Icon);
                Assert.Equal("极速安装", Get<Button>(form, "极速安装按钮").Text);
                // Load derives all three paths from the label's initial text by appending the
                // archive and program file names.
                Assert.Equal(@"C:\蓝泡电竞加速器\", Get<string>(form, "本地路径"));
                Assert.Equal(@"C:\蓝泡电竞加速器\daldatia.zip", Get<string>(form, "本地路径和压缩包文件名"));
                Assert.Equal(@"C:\蓝泡电竞加速器\calvodex.exe", Get<string>(form, "本地路径和主程序文件名"));
            }
        }

        [Fact]
        public void MoveWindow_DraggingWithTheLeftButtonMovesItUntilReleased()
        {
            using (var form = Shown())
            {
                // Worked case: the cursor is at (300,200) and the press is at client point
                // (10,10), so the move places the window at (290,190); once the button is
                // released, moving the cursor to (400,300) leaves it there.
                Cursor.Position = new Point(300, 200);
                Raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10, 10, 0));
                Assert.Equal(new Point(290, 190), form.DesktopLocation);
                Raise(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Cursor.Position = new Point(400, 300);
                Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
                Assert.Equal(new Point(290, 190), form.DesktopLocation);
            }
        }

        [Fact]
        public void ChooseFolder_AddsTheProgramFolderUnlessTheChoiceHoldsItAndThePathsFollow()
        {
            using (var form = Shown())
            {
                // A choice without the program folder gets @"\蓝泡电竞加速器\" appended; one already
                // ending in it gets only a trailing backslash.
                foreach (var (chosen, label) in new[] { ("/tmp/x", @"/tmp/x\蓝泡电竞加速器\"), ("/tmp/蓝泡电竞加速器", @"/tmp/蓝泡电竞加速器\") })
                {
                    Answer(dialog =>
                    {
                        // The dialog form keeps its FolderBrowserDialog in the private field
                        // owner; setting that dialog's private selectedPath and then DialogResult
                        // OK closes the form as if the user had picked chosen.
                        var owner = (FolderBrowserDialog)dialog.GetType().GetField("owner", Private).GetValue(dialog);
                        typeof(FolderBrowserDialog).GetField("selectedPath", Private).SetValue(owner, chosen);
                        dialog.DialogResult = DialogResult.OK;
                    });
                    Raise(Get<Button>(form, "浏览按钮"), "OnClick");
                    Assert.Equal(label, Get<Label>(form, "路径标签").Text);
                    Assert.Equal(label + "daldatia.zip", Get<string>(form, "本地路径和压缩包文件名"));
                }
            }
        }

        [Fact]
        public void ReadAgreement_ShowsAnErrorBoxWhenTheShellCannotOpenTheLink()
        {
            using (var form = Shown())
            {
                string caption = null;
                Answer(dialog => { caption = dialog.Text; dialog.Close(); });
                Raise(Get<Label>(form, "使用协议标签"), "OnClick");
                Assert.Equal("错误", caption);
            }
        }

        [Fact]
        public void AgreementTick_TogglesTheHiddenCheckBoxAndBack()
        {
            using (var form = Shown())
            {
                var box = Get<PictureBox>(form, "图片选择框");
                // Each click flips the hidden check box. Assert.Same requires the box to show the
                // exact image objects held in the form's fxkxz2 and fxkwx2 fields.
                Raise(box, "OnClick");
                Assert.True(Get<CheckBox>(form, "协议选择框").Checked);
                Assert.Same(Get<Image>(form, "fxkxz2"), box.BackgroundImage);
                Raise(box, "OnClick");
                Assert.False(Get<CheckBox>(form, "协议选择框").Checked);
                Assert.Same(Get<Image>(form, "fxkwx2"), box.BackgroundImage);
            }
        }

        [Fact]
        public void Hover_SwapsToTheSecondImageAndBack()
        {
            using (var form = Shown())
            {
                var close = Get<PictureBox>(form, "图片关闭按钮");
                Raise(close, "OnMouseEnter");
                Assert.Same(Get<Image>(form, "gb2"), close.BackgroundImage);
                Raise(close, "OnMouseLeave");
                Assert.Same(Get<Image>(form, "gb1"), close.BackgroundImage);
            }
        }

        [Fact]
        public void Close_ClosesTheWindow()
        {
            var form = Shown();
            // Clicking close disposes the form, so no using block is needed.
            Raise(Get<PictureBox>(form, "图片关闭按钮"), "OnClick");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void FastInstall_DownloadsUnpacksMakesTheShortcutsAndUninstallDataThenOffersRunNow()
        {
            using (var form = Installed(out var folder))
            {
                Assert.True(File.Exists(Path.Combine(folder, "calvodex.exe")));
                Assert.True(File.Exists(Path.Combine(folder, "uninst.exe")));
                var home = Get<string>(form, "本地路径");
                var desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                var startMenu = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
                // Uninstall.dat, read as GBK, holds four lines: install folder, Start menu
                // Programs folder, desktop shortcut path and main program name.
                Assert.Equal(new[] { home, startMenu + @"\Programs\蓝泡电竞加速器", desktop + @"\蓝泡电竞加速器.lnk", "calvodex.exe" },
                    File.ReadAllLines(Path.Combine(folder, "Uninstall.dat"), Encoding.GetEncoding("GBK")));
                // The shortcut's Save writes TargetPath as the first line of the file.
                Assert.Equal(home + "calvodex.exe", File.ReadAllLines(Path.Combine(desktop, "蓝泡电竞加速器.lnk"))[0]);
                Assert.Equal("安装完成!", Get<Label>(form, "下载进度标签").Text);
            }
        }

        [Fact]
        public void FastInstall_RefusesWithoutTheAgreementTicked()
        {
            var before = requests;
            using (var form = ReadyToInstall(out var folder))
            {
                string caption = null;
                Answer(dialog => { caption = dialog.Text; dialog.Close(); });
                Raise(Get<Button>(form, "极速安装按钮"), "OnClick");
                Assert.Equal("提醒", caption);
                // No request, no program folder and unchanged visible controls together show that
                // the refusal happens before any download starts.
                Assert.Equal(before, requests);
                Assert.False(Directory.Exists(folder));
                Assert.True(Get<Button>(form, "极速安装按钮").Visible);
                Assert.True(Get<Label>(form, "路径标签").Visible);
            }
        }

        [Fact]
        public void FastInstall_StopsWithAMessageWhenTheServerGivesNoSize()
        {
            // An empty package makes the server report a Content-Length of 0.
            var whole = package;
            package = new byte[0];
            try
            {
                var before = requests;
                using (var form = ReadyToInstall(out var folder))
                {
                    var shown = false;
                    Answer(dialog => { shown = true; dialog.Close(); });
                    Raise(Get<PictureBox>(form, "图片选择框"), "OnClick");
                    Raise(Get<Button>(form, "极速安装按钮"), "OnClick");
                    PumpUntil(() => shown);
                    // Exactly one request shows the install stops after the size check and never
                    // downloads, so no archive is written.
                    Assert.Equal(before + 1, requests);
                    Assert.False(File.Exists(Path.Combine(folder, "daldatia.zip")));
                }
            }
            finally
            {
                package = whole;
            }
        }

        [Fact]
        public void FastInstall_ShowsTheErrorAndOffersTheInstallAgainWhenTheDownloadOrTheUnpackFails()
        {
            var whole = package;
            try
            {
                // Two failing cases: a 404 carrying a valid body, and a 200 whose body is not a
                // zip, so extraction fails.
                foreach (var (code, body) in new[] { (404, whole), (200, Encoding.ASCII.GetBytes("not a zip")) })
                {
                    status = code;
                    package = body;
                    using (var form = ReadyToInstall(out _))
                    {
                        var shown = false;
                        Answer(dialog => { shown = true; dialog.Close(); });
                        Raise(Get<PictureBox>(form, "图片选择框"), "OnClick");
                        Raise(Get<Button>(form, "极速安装按钮"), "OnClick");
                        // The install button must become visible again after the error box,
                        // offering another attempt.
                        PumpUntil(() => shown && Get<Button>(form, "极速安装按钮").Visible);
                        Assert.True(Get<Label>(form, "路径标签").Visible);
                        Assert.False(Get<Button>(form, "立即运行按钮").Visible);
                    }
                }
            }
            finally
            {
                // Reset here so that later tests get a successful response even if an assertion
                // fails.
                status = 200;
                package = whole;
            }
        }

        [Fact]
        public void RunNow_StartsTheInstalledProgramAndClosesTheInstaller()
        {
            var form = Installed(out var folder);
            // As on Windows, a control touched from another thread than its own throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Raise(Get<Button>(form, "立即运行按钮"), "OnClick");
                // Success is seen as the started file appearing beside the installed program
                // together with the installer being disposed.
                PumpUntil(() => File.Exists(Path.Combine(folder, "calvodex.started")) && form.IsDisposed);
            }
            finally
            {
                // The flag is static, so leaving it on would affect every later test.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void RunNow_ShowsAnErrorBoxWhenTheProgramIsMissingAndStillCloses()
        {
            // Without an install calvodex.exe does not exist, so starting it fails; the window
            // must still show an error box and close.
            var form = ReadyToInstall(out _);
            string caption = null;
            Answer(dialog => { caption = dialog.Text; dialog.Close(); });
            Raise(Get<Button>(form, "立即运行按钮"), "OnClick");
            PumpUntil(() => caption != null && form.IsDisposed);
            Assert.Equal("错误", caption);
        }
    }
}
