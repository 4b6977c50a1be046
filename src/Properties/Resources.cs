/*
 * Exposes the program's named bitmaps to the UI as static properties. Every property goes through
 * Blank, so each read builds and returns a new Bitmap instead of a cached one. Two reads of the
 * same name give two different objects, and whoever reads a property owns the bitmap it gets.
 */
using System.Drawing;

namespace PLC.Dispensing.Properties
{
    /// <summary>
    /// The program's images. Their pictures are not part of the sources: each is a blank,
    /// transparent 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Because this is a method and not a field, it runs on every property read, so this class
        /// neither shares a bitmap between callers nor keeps one.
        /// </summary>
        private static Bitmap Blank()
        {
            // The returned Bitmap wraps a GDI+ image and is IDisposable. Since each read makes a
            // new one, disposing it affects no other reader.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Each property is expression-bodied, so every access calls Blank again. Code that
        /// compares two reads by reference, or assigns one read to several controls, gets separate
        /// bitmaps each time.
        /// </summary>
        internal static Bitmap AddIcon => Blank();
        internal static Bitmap All_enable => Blank();
        internal static Bitmap Cancel_all => Blank();
        internal static Bitmap Confirm => Blank();
        internal static Bitmap Ctrl => Blank();
        internal static Bitmap DeleteIcon => Blank();
        internal static Bitmap HoldIcon => Blank();
        internal static Bitmap LoadFile => Blank();
        internal static Bitmap MenuGroupIcon => Blank();
        internal static Bitmap OtherItemIcon => Blank();
        internal static Bitmap Revert => Blank();
        internal static Bitmap ToolIcon3 => Blank();
        internal static Bitmap ToolIcon4 => Blank();
        internal static Bitmap ToolIcon5 => Blank();
        internal static Bitmap ToolIcon6 => Blank();
        internal static Bitmap ToolIcon7 => Blank();
        internal static Bitmap ToolIcon9 => Blank();
        internal static Bitmap ZoomIn => Blank();
        internal static Bitmap ZoomOut => Blank();
        internal static Bitmap edit => Blank();
        /// <summary>
        /// The names below are used exactly as written and callers must spell them the same way.
        /// Each is a separate property, and nothing maps one name to another.
        /// </summary>
        internal static Bitmap 保存 => Blank();
        internal static Bitmap 保存文件 => Blank();
        internal static Bitmap 停止 => Blank();
        internal static Bitmap 初始化 => Blank();
        internal static Bitmap 删除 => Blank();
        internal static Bitmap 删除文件 => Blank();
        internal static Bitmap 动作 => Blank();
        internal static Bitmap 参数开关 => Blank();
        internal static Bitmap 另存为 => Blank();
        internal static Bitmap 右移 => Blank();
        internal static Bitmap 同步运行 => Blank();
        internal static Bitmap 启用 => Blank();
        internal static Bitmap 复制 => Blank();
        internal static Bitmap 子程序 => Blank();
        internal static Bitmap 子程序结束 => Blank();
        internal static Bitmap 定位拍照 => Blank();
        internal static Bitmap 定位计算 => Blank();
        internal static Bitmap 左移 => Blank();
        internal static Bitmap 延时 => Blank();
        internal static Bitmap 弹出 => Blank();
        internal static Bitmap 急停臂 => Blank();
        internal static Bitmap 打开 => Blank();
        internal static Bitmap 折叠 => Blank();
        internal static Bitmap 搜索 => Blank();
        internal static Bitmap 播放 => Blank();
        internal static Bitmap 收回 => Blank();
        internal static Bitmap 新建 => Blank();
        internal static Bitmap 暂停 => Blank();
        internal static Bitmap 曲线 => Blank();
        internal static Bitmap 标签 => Blank();
        internal static Bitmap 测高 => Blank();
        internal static Bitmap 添加 => Blank();
        internal static Bitmap 清洁 => Blank();
        internal static Bitmap 点涂 => Blank();
        internal static Bitmap 点涂参数 => Blank();
        internal static Bitmap 电机 => Blank();
        internal static Bitmap 直线 => Blank();
        internal static Bitmap 移动 => Blank();
        internal static Bitmap 移动选择 => Blank();
        internal static Bitmap 程序结束 => Blank();
        internal static Bitmap 粘贴 => Blank();
        internal static Bitmap 线段参数 => Blank();
        internal static Bitmap 线段速度 => Blank();
        internal static Bitmap 组合直线 => Blank();
        internal static Bitmap 结束点 => Blank();
        internal static Bitmap 自适应 => Blank();
        internal static Bitmap 菜单 => Blank();
        internal static Bitmap 视觉检测 => Blank();
        internal static Bitmap 调用子程序 => Blank();
        internal static Bitmap 起始点 => Blank();
        internal static Bitmap 跳转 => Blank();
        internal static Bitmap 转速 => Blank();
        internal static Bitmap 轴状态等待 => Blank();
        internal static Bitmap 轴运行 => Blank();
        internal static Bitmap 输入等待 => Blank();
        internal static Bitmap 输出 => Blank();
        internal static Bitmap 输出信号 => Blank();
        internal static Bitmap 阵列 => Blank();
        internal static Bitmap 阵列元素 => Blank();
        internal static Bitmap 阵列结束 => Blank();
        /// <summary>
        /// Any image added to the list follows this same form and so also returns a new bitmap from
        /// Blank on each read.
        /// </summary>
        internal static Bitmap 驱动 => Blank();
    }
}
