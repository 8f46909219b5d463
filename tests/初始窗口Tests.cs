using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace 蓝泡电竞加速器云安装程序.Tests
{
    public class 初始窗口Tests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static T Get<T>(object form, string name) => (T)form.GetType().GetField(name, Private).GetValue(form);

        private static void Call(object form, string name, params object[] args) => form.GetType().GetMethod(name, Private).Invoke(form, args);

        // Raises a control's event the way Windows Forms does, through its protected On… method.
        private static void Raise(Control control, string onEvent, EventArgs e = null) =>
            typeof(Control).GetMethod(onEvent, Private).Invoke(control, new object[] { e ?? EventArgs.Empty });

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
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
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
                foreach (var (chosen, label) in new[] { ("/tmp/x", @"/tmp/x\蓝泡电竞加速器\"), ("/tmp/蓝泡电竞加速器", @"/tmp/蓝泡电竞加速器\") })
                {
                    Answer(dialog =>
                    {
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
            Raise(Get<PictureBox>(form, "图片关闭按钮"), "OnClick");
            Assert.True(form.IsDisposed);
        }
    }
}
