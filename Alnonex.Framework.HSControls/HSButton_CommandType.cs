/*
 * Defines the command types for buttons and tool strip items and draws a small icon for each one.
 * GetImage rejects the no-command values and undefined numbers, then returns a cached Image,
 * drawing it with Draw under a lock on first request. Draw gives close-like commands a cross, move
 * commands a triangle, save commands a box and OK a tick. Every other command gets a filled circle
 * with its first letter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 按钮/工具栏项的命令类型；设置 CommandType 时项目取对应的图标（GetImage）
    /// </summary>
    public enum HSButton_CommandType
    {
        /// <summary>
        /// Members carry explicit numbers, so inserting a member does not renumber the others;
        /// None, NULL and hsButtonNone get no icon.
        /// </summary>
        None = 0,
        NULL = 1,
        Open = 2,
        Save = 3,
        Close = 4,
        All = 5,
        CloseAll = 6,
        DisabledIfNoValue = 7,
        CloseDocument = 8,
        CloseAndOpenDocument = 9,
        Tools = 10,
        WorkSpace = 11,
        OK = 12,
        NewPage = 13,
        Lock = 14,
        MoveUp = 15,
        MoveDown = 16,
        MoveLeft = 17,
        MoveRight = 18,
        Reimbursement = 19,
        Cancel = 20,
        subscribe = 21,
        temp2 = 22,
        CmdOpen = 23,
        CmdSaveFile = 24,
        CmdExit = 25,
        CmdSYHYY = 26,
        CmdZjcy = 27,
        ConfigConfig = 28,
        Command__GeneralButton = 29,
        Command__ScaleToolStripMenuButton = 30,
        DATAGRIDVIEW_EXPORT = 31,
        hsButtonNone = 32,
        hsButtonOpen = 33,
        hsButtonSave = 34,
        hsButtonClose = 35,
        hsButtonFavorite = 36,
        hsButtonGoNext = 37,
        hsButtonGoPre = 38,
        hsButtonScale = 39,
        hsButtonAlarmForBJ = 40,
        ToolStripItem_Workspaceview_FuncSettings = 41,
        ToolStripItem_Workspaceview_LaunchAddIn = 42
    }

    /// <summary>
    /// 命令图标：按命令类型画 16x16 的小图标（箭头、关闭叉、保存盘等），同一命令只画一次
    /// </summary>
    public static class CommandImages
    {
        /// <summary>
        /// Shared by all callers for the life of the process; entries are never removed.
        /// </summary>
        private static readonly Dictionary<HSButton_CommandType, Image> cache = new Dictionary<HSButton_CommandType, Image>();

        public static Image GetImage(HSButton_CommandType commandType)
        {
            if (commandType == HSButton_CommandType.None || commandType == HSButton_CommandType.NULL
                || commandType == HSButton_CommandType.hsButtonNone || !Enum.IsDefined(typeof(HSButton_CommandType), commandType))
            {
                // Also covers casts of numbers with no member, such as (HSButton_CommandType)99.
                return null;
            }
            // The lock makes concurrent first requests for one command draw it only once and keeps
            // access to the Dictionary single-threaded.
            lock (cache)
            {
                Image image;
                if (!cache.TryGetValue(commandType, out image))
                {
                    image = Draw(commandType);
                    cache[commandType] = image;
                }
                // Every caller gets the same Image instance, so a caller that disposes it breaks
                // the icon for all the others.
                return image;
            }
        }

        private static Image Draw(HSButton_CommandType commandType)
        {
            // The bitmap is cleared to transparent below so the icon sits on any button
            // background. Antialiasing applies to lines, polygons and the circle alike.
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen pen = new Pen(Color.FromArgb(40, 111, 152), 2f))
            using (Brush brush = new SolidBrush(Color.FromArgb(40, 111, 152)))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);
                switch (commandType)
                {
                    case HSButton_CommandType.Close:
                    case HSButton_CommandType.CloseAll:
                    case HSButton_CommandType.CloseDocument:
                    case HSButton_CommandType.hsButtonClose:
                    case HSButton_CommandType.CmdExit:
                    case HSButton_CommandType.Cancel:
                        // Two diagonals, from (4,4) to (12,12) and from (12,4) to (4,12), form the
                        // cross, inset so the 2-pixel pen stays inside the 16x16 bitmap.
                        g.DrawLine(pen, 4, 4, 12, 12);
                        g.DrawLine(pen, 12, 4, 4, 12);
                        break;
                    case HSButton_CommandType.MoveUp:
                        g.FillPolygon(brush, new[] { new Point(8, 3), new Point(13, 11), new Point(3, 11) });
                        break;
                    case HSButton_CommandType.MoveDown:
                        g.FillPolygon(brush, new[] { new Point(3, 5), new Point(13, 5), new Point(8, 13) });
                        break;
                    case HSButton_CommandType.MoveLeft:
                    case HSButton_CommandType.hsButtonGoPre:
                        g.FillPolygon(brush, new[] { new Point(11, 3), new Point(11, 13), new Point(4, 8) });
                        break;
                    case HSButton_CommandType.MoveRight:
                    case HSButton_CommandType.hsButtonGoNext:
                        g.FillPolygon(brush, new[] { new Point(5, 3), new Point(12, 8), new Point(5, 13) });
                        break;
                    case HSButton_CommandType.Save:
                    case HSButton_CommandType.hsButtonSave:
                    case HSButton_CommandType.CmdSaveFile:
                        g.DrawRectangle(pen, 3, 3, 10, 10);
                        // An outlined square with a filled strip along its top edge.
                        g.FillRectangle(brush, 5, 3, 6, 4);
                        break;
                    case HSButton_CommandType.OK:
                        // Three points draw a tick: down to (7,12), then up to (13,4).
                        g.DrawLines(pen, new[] { new Point(3, 8), new Point(7, 12), new Point(13, 4) });
                        break;
                    default:
                        // 其他命令：圆角方块上写命令名的首字母
                        g.FillEllipse(brush, 2, 2, 12, 12);
                        // The strings "hsButton" and "Cmd" are removed anywhere in the name before
                        // the first letter is taken. So hsButtonFavorite gives "F", CmdZjcy gives
                        // "Z", and subscribe gives "S" after upper-casing.
                        string name = commandType.ToString().Replace("hsButton", "").Replace("Cmd", "");
                        // "?" is used only if nothing is left after the removals.
                        string letter = name.Length > 0 ? name.Substring(0, 1).ToUpperInvariant() : "?";
                        using (Font font = new Font(FontFamily.GenericSansSerif, 6.5f, FontStyle.Bold))
                        {
                            StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                            // White text is centered in the same 12x12 rectangle as the circle.
                            g.DrawString(letter, font, Brushes.White, new RectangleF(2, 2, 12, 12), sf);
                        }
                        break;
                }
            }
            return bmp;
        }
    }
}
