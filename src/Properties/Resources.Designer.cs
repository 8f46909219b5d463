using System.Drawing;
using System.Resources;

namespace 蓝泡电竞加速器云安装程序.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("蓝泡电竞加速器云安装程序.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap gb1
        {
            get { return (Bitmap)ResourceManager.GetObject("gb1"); }
        }

        internal static Bitmap gb2
        {
            get { return (Bitmap)ResourceManager.GetObject("gb2"); }
        }

        internal static Bitmap ty1
        {
            get { return (Bitmap)ResourceManager.GetObject("ty1"); }
        }

        internal static Bitmap ty2
        {
            get { return (Bitmap)ResourceManager.GetObject("ty2"); }
        }

        internal static Bitmap ll1
        {
            get { return (Bitmap)ResourceManager.GetObject("ll1"); }
        }

        internal static Bitmap ll2
        {
            get { return (Bitmap)ResourceManager.GetObject("ll2"); }
        }

        internal static Bitmap fxkwx1
        {
            get { return (Bitmap)ResourceManager.GetObject("fxkwx1"); }
        }

        internal static Bitmap fxkwx2
        {
            get { return (Bitmap)ResourceManager.GetObject("fxkwx2"); }
        }

        internal static Bitmap fxkxz1
        {
            get { return (Bitmap)ResourceManager.GetObject("fxkxz1"); }
        }

        internal static Bitmap fxkxz2
        {
            get { return (Bitmap)ResourceManager.GetObject("fxkxz2"); }
        }
    }
}
