using System;
using System.Windows.Forms;

namespace PrileVex.Finance.Statement.PlugInterface
{
    /// <summary>
    /// 插件界面接口：宿主把插件界面放到自己的窗口中
    /// </summary>
    public interface IIPlugInterface
    {
        /// <summary>
        /// 插件界面初始化
        /// </summary>
        /// <param name="cParent">界面放置对象</param>
        /// <param name="sTitle">要初始化的界面标题</param>
        bool ShowControlWindows(Control cParent, string sTitle, DateTime dt);
    }
}
