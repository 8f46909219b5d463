/*
 * A borderless installer window: the user picks a target folder, ticks the terms through an image
 * that stands in for a hidden checkbox, and starts the install. The install click downloads a zip
 * over HTTP with a progress bar, extracts it into the folder, creates desktop and Start menu
 * shortcuts, writes an Uninstall registry key plus an Uninstall.dat file, and then swaps in a run
 * button. Every path field is built by concatenating 路径标签.Text with a file name, so each change to
 * that label must be followed by 刷新全部变量信息 before installing. The window is dragged through shared
 * drag fields, and hover handlers swap cached resource images.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using WshShell = IWshRuntimeLibrary.WshShell;
using IWshShortcut = IWshRuntimeLibrary.IWshShortcut;

namespace 蓝泡电竞加速器云安装程序
{
    public partial class 初始窗口 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Set by a left-button press and cleared by a left-button release; the move handlers
        /// reposition the window only while it is true, which is how the user moves a window that
        /// has no title bar.
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// Holds the negated cursor offset inside the form at press time, so screen cursor plus
        /// this value gives the new top-left corner; pressing at (40, 10) stores (-40, -10), and a
        /// cursor at screen (500, 300) puts the form at (460, 290).
        /// </summary>
        private Point lastLocation;
        /// <summary>
        /// Keeps the task of the most recent extraction started by 解压开始头, which is also awaited
        /// there.
        /// </summary>
        private Task 解压结束标记;
        /// <summary>
        /// Image pairs loaded once in the constructor: the "1" image is shown when the cursor
        /// leaves a control and the "2" image while it is over it.
        /// </summary>
        private Image gb1;
        private Image gb2;
        private Image ty1;
        private Image ty2;
        private Image ll1;
        private Image ll2;
        private Image fxkwx1;
        /// <summary>
        /// fxkxz images are shown while 协议选择框 is checked and fxkwx images while it is not, as
        /// 图片选择框_Click shows.
        /// </summary>
        private Image fxkwx2;
        private Image fxkxz1;
        private Image fxkxz2;
        /// <summary>
        /// Install folder taken from 路径标签.Text; the designer default and every value the browse
        /// handler writes end with a backslash, so the fields below can append file names directly.
        /// </summary>
        private string 本地路径;
        private string 本地路径和压缩包文件名;
        private string 本地路径和主程序文件名;
        private string 本地路径和卸载程序文件名;
        private string 创建的桌面快捷方式名称;
        /// <summary>
        /// Filled from the app settings key of the same name, with a fixed fallback used when that
        /// key is absent.
        /// </summary>
        private string 软件压缩包下载URL;
        private string 软件使用协议URL;
        private string 主程序文件名;

        /// <summary>
        /// Attached to Load in the constructor, so these fields are set before any button can be
        /// clicked; it computes the same values as 刷新全部变量信息.
        /// </summary>
        private void OnFormLoaded(object sender, EventArgs e)
        {
            if (sender is 初始窗口)
            {
                本地路径 = 路径标签.Text;
                本地路径和压缩包文件名 = 路径标签.Text + "daldatia.zip";
                本地路径和主程序文件名 = 路径标签.Text + "calvodex.exe";
                本地路径和卸载程序文件名 = 路径标签.Text + "uninst.exe";
                创建的桌面快捷方式名称 = "蓝泡电竞加速器";
                主程序文件名 = "calvodex.exe";
                // The fallback applies only when AppSettings returns null for a missing key; a key
                // present with an empty value yields an empty URL.
                软件压缩包下载URL = ConfigurationManager.AppSettings["软件压缩包下载URL"] ?? "https://download.example/app/package.zip";
                软件使用协议URL = "https://www.agreement.example/terms.html";

            }
        }

        /// <summary>
        /// Rebuilds every path field from the current 路径标签.Text; without it the zip, exe and
        /// uninstaller paths would still point at the previous folder after a browse.
        /// </summary>
        private void 刷新全部变量信息()
        {
            本地路径 = 路径标签.Text;
            本地路径和压缩包文件名 = 路径标签.Text + "daldatia.zip";
            本地路径和主程序文件名 = 路径标签.Text + "calvodex.exe";
            本地路径和卸载程序文件名 = 路径标签.Text + "uninst.exe";
            创建的桌面快捷方式名称 = "蓝泡电竞加速器";
            主程序文件名 = "calvodex.exe";
            软件压缩包下载URL = ConfigurationManager.AppSettings["软件压缩包下载URL"] ?? "https://download.example/app/package.zip";
            软件使用协议URL = "https://www.agreement.example/terms.html";
        }


        /// <summary>
        /// InitializeComponent must run first, because the handlers attached below need the
        /// controls it creates.
        /// </summary>
        public 初始窗口()
        {
            InitializeComponent();
            Load += new EventHandler(OnFormLoaded);
            // Caching the resource images in fields lets the hover handlers swap backgrounds
            // without going back to the resources on each mouse event.
            gb1 = 蓝泡电竞加速器云安装程序.Properties.Resources.gb1;
            gb2 = 蓝泡电竞加速器云安装程序.Properties.Resources.gb2;
            ty1 = 蓝泡电竞加速器云安装程序.Properties.Resources.ty1;
            ty2 = 蓝泡电竞加速器云安装程序.Properties.Resources.ty2;
            ll1 = 蓝泡电竞加速器云安装程序.Properties.Resources.ll1;
            ll2 = 蓝泡电竞加速器云安装程序.Properties.Resources.ll2;
            fxkwx1 = 蓝泡电竞加速器云安装程序.Properties.Resources.fxkwx1;
            fxkwx2 = 蓝泡电竞加速器云安装程序.Properties.Resources.fxkwx2;
            fxkxz1 = 蓝泡电竞加速器云安装程序.Properties.Resources.fxkxz1;
            fxkxz2 = 蓝泡电竞加速器云安装程序.Properties.Resources.fxkxz2;
            图片关闭按钮.MouseLeave += new EventHandler(图片关闭按钮_MouseLeave);
            图片关闭按钮.MouseEnter += new EventHandler(图片关闭按钮_MouseEnter);
            立即运行按钮.MouseLeave += new EventHandler(立即运行按钮_MouseLeave);
            立即运行按钮.MouseEnter += new EventHandler(立即运行按钮_MouseEnter);
            极速安装按钮.MouseLeave += new EventHandler(极速安装按钮_MouseLeave);
            极速安装按钮.MouseEnter += new EventHandler(极速安装按钮_MouseEnter);
            浏览按钮.MouseLeave += new EventHandler(浏览按钮_MouseLeave);
            浏览按钮.MouseEnter += new EventHandler(浏览按钮_MouseEnter);
            图片选择框.MouseLeave += new EventHandler(图片选择框_MouseLeave);
            图片选择框.MouseEnter += new EventHandler(图片选择框_MouseEnter);
            使用协议标签.MouseLeave += new EventHandler(使用协议标签_MouseLeave);
            使用协议标签.MouseEnter += new EventHandler(使用协议标签_MouseEnter);
            // These fire only for presses on the form's own surface; clicks on child controls go
            // to those controls and do not start a drag.
            MouseDown += new MouseEventHandler(初始窗口_MouseDown);
            MouseMove += new MouseEventHandler(初始窗口_MouseMove);
            MouseUp += new MouseEventHandler(初始窗口_MouseUp);
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same drag logic as the form-level handlers, sharing isDragging and lastLocation with
        /// them.
        /// </summary>
        private void 窗口海报区图片背景_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // MousePosition is in screen coordinates, while e.X and e.Y from MouseDown are
                // relative to the control, which is why the offset is stored negated.
                Point currentPosition = MousePosition;
                int newX = currentPosition.X + lastLocation.X;
                int newY = currentPosition.Y + lastLocation.Y;
                DesktopLocation = new Point(newX, newY);
            }
        }

        private void 窗口海报区图片背景_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDragging = true;
                lastLocation = new Point(-e.X, -e.Y);
            }
        }

        private void 窗口海报区图片背景_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDragging = false;
            }
        }

        /// <summary>
        /// Only the left button starts a drag; other buttons leave isDragging unchanged.
        /// </summary>
        private void 初始窗口_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDragging = true;
                lastLocation = new Point(-e.X, -e.Y);
            }
        }

        private void 初始窗口_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                Point currentPosition = MousePosition;
                int newX = currentPosition.X + lastLocation.X;
                int newY = currentPosition.Y + lastLocation.Y;
                DesktopLocation = new Point(newX, newY);
            }
        }

        private void 初始窗口_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDragging = false;
            }
        }

        /// <summary>
        /// Restores the normal browse image; the null check keeps the designer image if the
        /// resource did not load.
        /// </summary>
        private void 浏览按钮_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Button && ll1 != null)
            {
                浏览按钮.BackgroundImage = ll1;
            }
        }

        private void 浏览按钮_MouseEnter(object sender, EventArgs e)
        {
            if (sender is Button && ll2 != null)
            {
                浏览按钮.BackgroundImage = ll2;
            }
        }

        /// <summary>
        /// Chooses the install folder, always ending the label with a backslash; the shortcut name
        /// is reused as the folder name, so OnFormLoaded must have run first.
        /// </summary>
        private void 浏览按钮_Click(object sender, System.EventArgs e)
        {

            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = "选择要保存文件夹";
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string folderPath = folderDialog.SelectedPath;
                // 在这里处理选择的文件夹路径
                Console.WriteLine("所选文件夹的保存路径为：" + folderPath);
                // A path already containing the product folder name is kept as chosen, for example
                // "D:\Games\蓝泡电竞加速器" becomes "D:\Games\蓝泡电竞加速器\".
                if (folderPath.Contains("蓝泡电竞加速器"))
                {
                    路径标签.Text = folderPath + @"\";
                    本地路径 = 路径标签.Text;
                }
                else
                {
                    folderPath = folderPath + @"\";
                    // A drive root such as "D:\" becomes "D:\\" after the backslash is appended;
                    // cutting at the first backslash (index 2) gives "D:", and the label becomes
                    // "D:\蓝泡电竞加速器\".
                    if (folderPath.Contains(@"\\"))
                    {
                        int index = folderPath.IndexOf('\\'); // 注意转义字符
                        string result = (index == -1) ? "" : folderPath.Substring(0, index);

                        路径标签.Text = result + @"\" + 创建的桌面快捷方式名称 + @"\";
                        本地路径 = 路径标签.Text;
                    }
                    else
                    {
                        // An ordinary folder gets the product folder appended, so "D:\Games"
                        // becomes "D:\Games\蓝泡电竞加速器\".
                        路径标签.Text = folderPath + 创建的桌面快捷方式名称 + @"\";
                        本地路径 = 路径标签.Text;
                    }

                }
            }
            // Runs on cancel too, where it just recomputes the same paths from the unchanged
            // label.
            刷新全部变量信息();

        }

        /// <summary>
        /// Builds a 200 by 160 text box at (10, 80) and adds it to the form's controls; each call
        /// adds a new box.
        /// </summary>
        private void hzwbk()
        {
            // 创建文本框
            TextBox textBox = new TextBox();
            textBox.Text = "这里显示您的巨作";
            textBox.ForeColor = Color.Blue;
            textBox.BackColor = Color.Yellow;
            textBox.WordWrap = true;
            textBox.TextAlign = HorizontalAlignment.Center;

            // 设置文本框的字体大小
            textBox.Font = new Font("Arial", 12, FontStyle.Regular);
            textBox.AutoSize = false;
            // 设置文本框的位置
            textBox.Location = new Point(10, 80);

            // 设置文本框的尺寸
            textBox.Size = new Size(200, 160);

            // 将文本框添加到窗体的控件集合中
            this.Controls.Add(textBox);

            // 设置文本框的锚点
            textBox.Dock = DockStyle.None;
        }

        /// <summary>
        /// The install and run buttons share the ty1 and ty2 images for their hover states.
        /// </summary>
        private void 极速安装按钮_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Button && ty1 != null)
            {
                极速安装按钮.BackgroundImage = ty1;
            }
        }

        private void 极速安装按钮_MouseEnter(object sender, EventArgs e)
        {
            if (sender is Button && ty2 != null)
            {
                极速安装按钮.BackgroundImage = ty2;
            }
        }

        /// <summary>
        /// Full install sequence; it runs only when the hidden checkbox toggled by 图片选择框 is
        /// checked.
        /// </summary>
        private async void 极速安装按钮_Click(object sender, EventArgs e)
        {
            if (协议选择框.Checked)
            {
                // The folder must exist before the FileStream below can create the zip inside it.
                if (!Directory.Exists(本地路径))
                {
                    Directory.CreateDirectory(本地路径);
                }
                // Setup controls are hidden and the progress bar shown for the duration of the
                // install; the finally block brings them back unless the install reached the end.
                图片选择框.Visible = false;
                协议选择框.Visible = false;
                使用协议标签.Visible = false;
                路径标签.Visible = false;
                浏览按钮.Visible = false;
                安装位置标签.Visible = false;
                安装下载进度条.Visible = true;
                极速安装按钮.Visible = false;
                string url = 软件压缩包下载URL;
                string savePath = 本地路径和压缩包文件名;
                try
                {
                    using (HttpClient httpClient = new HttpClient())
                    {
                        // 发送HEAD请求获取文件大小
                        var request = new HttpRequestMessage(HttpMethod.Head, url);
                        // The HEAD request is used only to read Content-Length, which the
                        // percentage needs as its denominator.
                        var response = await httpClient.SendAsync(request);
                        response.EnsureSuccessStatusCode();

                        long totalBytes = response.Content.Headers.ContentLength ?? 0;
                        // A server that sends no Content-Length gives 0 here; the method returns
                        // after the message, and finally restores the setup controls because the
                        // run button is still hidden.
                        if (totalBytes == 0)
                        {
                            MessageBox.Show("无法获取文件大小！");
                            return;
                        }

                        // Progress is shown in percent, so the bar runs from 0 to 100 whatever the
                        // file size.
                        安装下载进度条.Value = 0;
                        安装下载进度条.Maximum = 100;
                        下载进度标签.Text = "正在通过云安装中 · 请耐心等待!";
                        // 发送GET请求下载文件
                        using (Stream downloadStream = await httpClient.GetStreamAsync(url))
                        using (FileStream fileStream = new FileStream(savePath, FileMode.Create, FileAccess.Write, FileShare.None, 81920, true))
                        {
                            // 81920 bytes matches the FileStream buffer size given above.
                            byte[] buffer = new byte[81920];
                            long totalBytesRead = 0;
                            int bytesRead;

                            // Each await resumes on the UI thread, which is why the bar and label
                            // can be updated directly inside this loop.
                            while ((bytesRead = await downloadStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                await fileStream.WriteAsync(buffer, 0, bytesRead);
                                totalBytesRead += bytesRead;

                                // With 4,000,000 of 16,000,000 bytes read, this gives 25.0 and the
                                // label reads 25%.
                                double percentComplete = (totalBytesRead / (double)totalBytes) * 100;

                                安装下载进度条.Value = (int)percentComplete;
                                下载进度标签.Text = $"正在通过云安装中 {(int)percentComplete}% · 请耐心等待!";
                            }
                        }
                        下载进度标签.Text = "更新完成!正在安装请稍等!";
                    }
                    // The label text acts as the signal that the download loop ran to its end
                    // before installation steps start.
                    if (下载进度标签.Text == "更新完成!正在安装请稍等!")
                    {
                        // Order matters: files must be extracted before shortcuts point at the
                        // exe, and the registry entry and Uninstall.dat record the paths those
                        // steps used.
                        await 解压开始头(本地路径和压缩包文件名, 本地路径);
                        创建图标子代码();
                        创建主程序和卸载程序的快捷方式到开始菜单();
                        写到应用配置项2();
                        下载进度标签.Text = "安装完成!";
                        // Moves the label above the run button, which spans y 360 to 410 and would
                        // otherwise cover the label at y 373.
                        下载进度标签.Top = 300;
                        安装下载进度条.Visible = false;
                        极速安装按钮.Visible = false;
                        立即运行按钮.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    // Catches HTTP, file, extraction and Start menu shortcut errors; the desktop
                    // shortcut and registry steps handle their own.
                    MessageBox.Show("安装时发生错误: " + ex.Message);
                }
                finally
                {
                    // 没有装完时恢复安装选项，以便重新安装
                    if (!立即运行按钮.Visible)
                    {
                        // 协议选择框 is not restored because it stays invisible and only holds the
                        // state behind 图片选择框.
                        图片选择框.Visible = true;
                        使用协议标签.Visible = true;
                        路径标签.Visible = true;
                        浏览按钮.Visible = true;
                        安装位置标签.Visible = true;
                        安装下载进度条.Visible = false;
                        极速安装按钮.Visible = true;
                    }
                }
            }
            else
            {
                // Shown when the terms box is unchecked; nothing is created or downloaded.
                MessageBox.Show("请勾选使用协议后再安装！", "提醒");
            }
        }

        /// <summary>
        /// Uses the same ty1 and ty2 pair as 极速安装按钮, since both buttons sit at the same spot.
        /// </summary>
        private void 立即运行按钮_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Button && ty1 != null)
            {
                立即运行按钮.BackgroundImage = ty1;
            }
        }

        private void 立即运行按钮_MouseEnter(object sender, EventArgs e)
        {
            if (sender is Button && ty2 != null)
            {
                立即运行按钮.BackgroundImage = ty2;
            }
        }

        /// <summary>
        /// Hides the window, starts the installed exe on a pool thread, then closes the form once
        /// that attempt returns.
        /// </summary>
        private async void 立即运行按钮_Click(object sender, EventArgs e)
        {
            string exePath = 本地路径和主程序文件名;
            Hide();
            await Task.Run(() =>
            {
                try
                {
                    System.Diagnostics.Process.Start(exePath);
                }
                catch (Exception ex)
                {
                    // The error box is marshalled back to the UI thread with Invoke, since this
                    // code runs on a pool thread.
                    this.Invoke((Action)(() =>
                    {
                        System.Windows.Forms.MessageBox.Show($"无法启动程序：{ex.Message}", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }));
                }
            });
            Close();
        }

        /// <summary>
        /// Stores the extraction task in 解压结束标记 before awaiting it, so the field refers to the
        /// running extraction.
        /// </summary>
        public async Task 解压开始头(string zipFilePath, string extractPath)
        {
            解压结束标记 = 解压结束尾(zipFilePath, extractPath);
            await 解压结束标记;
        }

        /// <summary>
        /// Deletes every existing file the archive would write, then extracts; ExtractToDirectory
        /// without an overwrite flag throws IOException when a target file already exists.
        /// </summary>
        private async Task 解压结束尾(string zipFilePath, string extractPath)
        {
            Directory.CreateDirectory(extractPath);

            using (var archive = ZipFile.OpenRead(zipFilePath))
            {
                foreach (var entry in archive.Entries)
                {
                    // Directory entries end with a slash, so File.Exists is false for them and
                    // they are skipped.
                    string filePath = Path.Combine(extractPath, entry.FullName);

                    // 先关闭文件
                    if (File.Exists(filePath))
                    {
                        // Clearing attributes first lets File.Delete remove files marked
                        // read-only.
                        await Task.Run(() => File.SetAttributes(filePath, FileAttributes.Normal));
                        await Task.Run(() => File.Delete(filePath));
                    }
                }
            }
            // Extraction runs on a pool thread so the window keeps repainting during large
            // archives.
            await Task.Run(() => ZipFile.ExtractToDirectory(zipFilePath, extractPath));

            Console.WriteLine("解压和相关处理已完成");

        }

        /// <summary>
        /// Synchronous form of the extraction that uses the current path fields; a missing zip
        /// shows a message, and access or I/O errors end the method without any message.
        /// </summary>
        private void 解压开始()
        {
            string zipFilePath = 本地路径和压缩包文件名; // ZIP文件路径
            string extractPath = 本地路径; // 解压目录
            try
            {
                // 检查ZIP文件是否存在
                if (!File.Exists(zipFilePath))
                {
                    MessageBox.Show($"ZIP文件'{zipFilePath}'不存在。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                using (var archive = ZipFile.OpenRead(zipFilePath))
                {
                    foreach (var entry in archive.Entries)
                    {
                        string filePath = Path.Combine(extractPath, entry.FullName);
                        // 先关闭文件
                        if (File.Exists(filePath))
                        {
                            File.SetAttributes(filePath, FileAttributes.Normal);
                            File.Delete(filePath);
                        }
                    }
                }
                // Created after the delete pass; on a missing folder File.Exists is false for
                // every entry, so that pass deletes nothing.
                Directory.CreateDirectory(extractPath);
                ZipFile.ExtractToDirectory(zipFilePath, extractPath);
            }
            catch (UnauthorizedAccessException)
            {

            }
            catch (IOException)
            {

            }
        }

        /// <summary>
        /// Creates the desktop shortcut through Windows Script Host; any error is shown in a
        /// message box and not rethrown, so the install continues.
        /// </summary>
        private void 创建图标子代码()
        {
            string exePath = 本地路径和主程序文件名;
            string shortcutName = 创建的桌面快捷方式名称;

            try
            {
                // 获取桌面路径
                string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                // 创建 WshShell 对象
                WshShell shell = new WshShell();

                // 创建快捷方式对象
                IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(Path.Combine(desktopPath, shortcutName + ".lnk"));

                // 设置快捷方式的属性
                shortcut.TargetPath = exePath;
                // With the default path this gives "C:\蓝泡电竞加速器", so the program starts with its
                // install folder as its working directory.
                shortcut.WorkingDirectory = Path.GetDirectoryName(exePath);
                shortcut.Description = "Your Application Description";
                // 保存快捷方式
                shortcut.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show("创建快捷方式时出错: " + ex.Message);
            }
        }

        /// <summary>
        /// Creates three shortcuts: one directly under the Start menu Programs folder, and an
        /// uninstall shortcut plus a main shortcut inside a Programs subfolder named after the
        /// product; errors are not caught here and reach the install handler's catch.
        /// </summary>
        private void 创建主程序和卸载程序的快捷方式到开始菜单()
        {
            string exePath = 本地路径和主程序文件名;
            string exePath2 = 本地路径和卸载程序文件名;
            string shortcutName = 创建的桌面快捷方式名称;
            // The Programs subfolder is appended by hand, so every shortcut path below is built by
            // plain string concatenation on this prefix.
            string startMenuPath = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + @"\Programs\";

            // 创建 WshShell 对象
            WshShell shell = new WshShell();

            // 创建快捷方式对象
            IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(startMenuPath + shortcutName + ".lnk");

            // 设置快捷方式的属性
            shortcut.TargetPath = exePath;
            shortcut.Description = "我的应用程序";
            shortcut.WorkingDirectory = Path.GetDirectoryName(exePath);
            // Using the exe as icon location gives the shortcut the program's own icon.
            shortcut.IconLocation = exePath;
            // 保存快捷方式
            shortcut.Save();


            // This folder must exist before shortcut2 and shortcut3 can be saved inside it.
            string folderPath = startMenuPath + shortcutName;

            // 检查目录是否存在  
            if (!Directory.Exists(folderPath))
            {
                // 创建目录  
                Directory.CreateDirectory(folderPath);
            }

            // 创建快捷方式对象
            IWshShortcut shortcut2 = (IWshShortcut)shell.CreateShortcut(startMenuPath + shortcutName + "\\卸载" + shortcutName + ".lnk");

            // 设置快捷方式的属性
            shortcut2.TargetPath = exePath2;
            shortcut2.Description = "卸载我的应用程序";
            shortcut2.WorkingDirectory = Path.GetDirectoryName(exePath2);
            shortcut2.IconLocation = exePath2;
            // 保存快捷方式
            shortcut2.Save();

            // 创建快捷方式对象
            IWshShortcut shortcut3 = (IWshShortcut)shell.CreateShortcut(startMenuPath + shortcutName + @"\" + shortcutName + ".lnk");

            // 设置快捷方式的属性
            shortcut3.TargetPath = exePath;
            shortcut3.Description = "目录里我的应用程序";
            shortcut3.WorkingDirectory = Path.GetDirectoryName(exePath);
            shortcut3.IconLocation = exePath;
            // 保存快捷方式
            shortcut3.Save();
        }

        /// <summary>
        /// Returns the close image to its normal state when the cursor leaves.
        /// </summary>
        private void 图片关闭按钮_MouseLeave(object sender, EventArgs e)
        {
            if (sender is PictureBox && gb1 != null)
            {
                图片关闭按钮.BackgroundImage = gb1;
            }
        }

        private void 图片关闭按钮_MouseEnter(object sender, EventArgs e)
        {
            if (sender is PictureBox && gb2 != null)
            {
                图片关闭按钮.BackgroundImage = gb2;
            }
        }

        /// <summary>
        /// Closing this form from the close image is the only exit path in the setup screen.
        /// </summary>
        private void 图片关闭按钮_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Chooses the checked or unchecked normal image from the hidden checkbox state, so the
        /// picture keeps matching that state after hover.
        /// </summary>
        private void 图片选择框_MouseLeave(object sender, EventArgs e)
        {
            if (sender is PictureBox && gb1 != null)
            {
                if (协议选择框.Checked == true) 图片选择框.BackgroundImage = fxkxz1;
                else 图片选择框.BackgroundImage = fxkwx1;
            }
        }

        /// <summary>
        /// Same choice as on leave, but with the hover variants.
        /// </summary>
        private void 图片选择框_MouseEnter(object sender, EventArgs e)
        {
            if (sender is PictureBox && gb2 != null)
            {
                if (协议选择框.Checked == true) 图片选择框.BackgroundImage = fxkxz2;
                else 图片选择框.BackgroundImage = fxkwx2;
            }
        }

        /// <summary>
        /// Flips the hidden checkbox and shows the hover variant of the new state, since the cursor
        /// is still over the picture when it is clicked.
        /// </summary>
        private void 图片选择框_Click(object sender, EventArgs e)
        {
            if (协议选择框.Checked == true)
            {
                图片选择框.BackgroundImage = fxkwx2;
                协议选择框.Checked = false;
            }
            else
            {
                图片选择框.BackgroundImage = fxkxz2;
                协议选择框.Checked = true;
            }
        }

        /// <summary>
        /// Writes the Uninstall registry entry and Uninstall.dat; registry errors are reported in a
        /// message box, and the file uses StreamWriter's default UTF-8 encoding.
        /// </summary>
        private void 写到应用配置项1()
        {
            // 设置注册表
            try
            {
                // A key under HKEY_LOCAL_MACHINE needs an elevated process; without it
                // CreateSubKey throws, and the catch below shows that error.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + 创建的桌面快捷方式名称))
                {
                    if (key != null)
                    {
                        key.SetValue("DisplayName", 创建的桌面快捷方式名称);
                        key.SetValue("DisplayIcon", 本地路径和主程序文件名);
                        // DisplayName, DisplayIcon, DisplayVersion, Publisher and UninstallString
                        // are the values Windows shows and uses in its installed programs list.
                        key.SetValue("DisplayVersion", "2024");
                        key.SetValue("Publisher", "蓝泡论坛");
                        key.SetValue("UninstallString", 本地路径和卸载程序文件名);
                    }
                    else
                    {
                        throw new Exception(@"无法打开或创建注册表键: HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + 创建的桌面快捷方式名称);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("写入注册表时发生错误: " + ex.Message);
            }

            // 将信息写入文件
            try
            {
                // Uninstall.dat holds four entries in order: install folder, Start menu subfolder,
                // desktop shortcut path and exe name, with the last written without a trailing
                // newline.
                string filePath = 本地路径 + "Uninstall.dat";
                string 桌面路径 = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                using (FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                using (StreamWriter writer = new StreamWriter(fileStream))
                {
                    writer.WriteLine(本地路径);
                    writer.WriteLine(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + @"\Programs\" + 创建的桌面快捷方式名称);
                    writer.WriteLine(桌面路径 + "\\" + 创建的桌面快捷方式名称 + ".lnk");
                    writer.Write(主程序文件名);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("写入文件时发生错误: " + ex.Message);
            }
        }

        /// <summary>
        /// Same registry entry and data file as 写到应用配置项1, but registry failures are ignored without
        /// a message and the file is written in GBK.
        /// </summary>
        private void 写到应用配置项2()
        {
            // 设置注册表
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + 创建的桌面快捷方式名称))
                {
                    if (key != null)
                    {
                        key.SetValue("DisplayName", 创建的桌面快捷方式名称);
                        key.SetValue("DisplayIcon", 本地路径和主程序文件名);
                        key.SetValue("DisplayVersion", "2024");
                        key.SetValue("Publisher", "蓝泡论坛");
                        key.SetValue("UninstallString", 本地路径和卸载程序文件名);
                    }
                    else
                    {
                        throw new Exception(@"无法打开或创建注册表键: HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + 创建的桌面快捷方式名称);
                    }
                }
            }
            catch (Exception)
            {
            }

            // 将信息写入文件
            try
            {
                string filePath = 本地路径 + "Uninstall.dat";
                string 桌面路径 = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // FileShare.None keeps other processes from opening the file while it is written;
                // FileMode.Create replaces any earlier copy.
                using (FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
                using (StreamWriter writer = new StreamWriter(fileStream, Encoding.GetEncoding("GBK")))
                {

                    // Line order must match what reads Uninstall.dat: folder, Start menu
                    // subfolder, desktop shortcut, then exe name.
                    writer.WriteLine(本地路径);
                    writer.WriteLine(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + @"\Programs\" + 创建的桌面快捷方式名称);
                    writer.WriteLine(桌面路径 + @"\" + 创建的桌面快捷方式名称 + ".lnk");
                    writer.Write(主程序文件名);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("写入文件时发生错误: " + ex.Message);
            }
        }

        /// <summary>
        /// 192, 192, 192 is the same Silver that the designer sets, so leaving restores the
        /// starting color.
        /// </summary>
        private void 使用协议标签_MouseLeave(object sender, EventArgs e)
        {
            使用协议标签.ForeColor = Color.FromArgb(192, 192, 192);
        }

        /// <summary>
        /// Brightens the label while hovered, standing in for a link hover effect.
        /// </summary>
        private void 使用协议标签_MouseEnter(object sender, EventArgs e)
        {
            使用协议标签.ForeColor = Color.FromArgb(245, 245, 245);
        }

        /// <summary>
        /// Opens the terms page in the default browser through the shell.
        /// </summary>
        private void 使用协议标签_Click(object sender, EventArgs e)
        {
            // 指定要访问的URL
            string url = 软件使用协议URL; 
            if (!string.IsNullOrEmpty(url))
            {
                // 使用 Process.Start 方法打开指定的URL
                try
                {
                    // UseShellExecute must be true for a URL to be opened by its registered
                    // handler instead of being run as a file; a null result means no new process
                    // was reported.
                    var process = System.Diagnostics.Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                    if (process == null)
                    {
                        System.Windows.Forms.MessageBox.Show("无法启动浏览器打开链接", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show($"无法打开链接：{ex.Message}", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                // 如果URL为空或null，显示错误消息
                System.Windows.Forms.MessageBox.Show("URL 不能为空", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
