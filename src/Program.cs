/*
 * Starts the Windows Forms message loop with the 初始窗口 window.
 */
using System;
using System.Windows.Forms;

namespace 蓝泡电竞加速器云安装程序
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new 初始窗口());
        }
    }
}
