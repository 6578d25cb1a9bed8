/*
 * Holds the colour set for a skinned form: back colour, outer and inner border, caption for active
 * and inactive windows, caption text, and the control boxes in their normal, hover and pressed
 * states. The close box has its own hover and pressed colours. The two inner-border defaults carry
 * an alpha value (200 and 128), so they blend with whatever is drawn beneath.
 */
using System.ComponentModel;
using System.Drawing;

namespace Alnonex.Framework.HSControls.Skin
{
    /// <summary>
    /// SkinForm 的配色：标题栏、边框和控制按钮（最小化/最大化/关闭）
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SkinFormColorTable
    {
        public Color Back { get; set; } = Color.WhiteSmoke;
        public Color Border { get; set; } = Color.FromArgb(55, 126, 168);
        public Color InnerBorder { get; set; } = Color.FromArgb(200, 250, 250, 250);
        public Color CaptionActive { get; set; } = Color.FromArgb(98, 167, 233);
        public Color CaptionDeactive { get; set; } = Color.FromArgb(150, 190, 230);
        public Color CaptionText { get; set; } = Color.White;
        public Color ControlBoxActive { get; set; } = Color.FromArgb(51, 136, 204);
        public Color ControlBoxDeactive { get; set; } = Color.FromArgb(88, 172, 218);
        public Color ControlBoxHover { get; set; } = Color.FromArgb(37, 107, 151);
        public Color ControlBoxPressed { get; set; } = Color.FromArgb(27, 76, 111);
        public Color ControlCloseBoxHover { get; set; } = Color.FromArgb(213, 66, 22);
        public Color ControlCloseBoxPressed { get; set; } = Color.FromArgb(171, 53, 17);
        public Color ControlBoxInnerBorder { get; set; } = Color.FromArgb(128, 250, 250, 250);
    }
}
