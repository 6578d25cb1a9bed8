/*
 * Drop-down menu for choosing the UI theme. Clicking a visible sub-item checks it, unchecks the
 * others, and makes its theme current through BaseTheme.Theme.SetThemeAsCurrent using a Chinese
 * theme name. At construction, the item whose text matches BaseTheme.CurrentStyle is checked. That
 * match accepts either the Chinese name or its English equivalent, because the menu texts come
 * from localised resources. Three of the seven sub-items are hidden.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIn;

using Microsoft.Win32;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 皮肤
    /// </summary>
    [AddInToolStripItem("SkinToolStripItem")]
    public class SkinToolStripItem : ToolStripMenuItem
    {
        /// <summary>
        /// 全局容器
        /// </summary>
        private IAddInContainer addInContainer;

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }

        #region 组件设计器生成的代码
        private IContainer components;
        private ToolStripMenuItem tsmiDefault;
        private ToolStripMenuItem tsmiRomantic;
        private ToolStripMenuItem tsmiGreen;
        private ToolStripMenuItem tsmiViolet;
        private ToolStripMenuItem tsmiWhite;
        private ToolStripMenuItem tsmiBlue;
        private ToolStripMenuItem tsmiBrown;

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SkinToolStripItem));
            this.tsmiDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRomantic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViolet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWhite = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBlue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrown = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // tsmiDefault
            // 
            this.tsmiDefault.Name = "tsmiDefault";
            resources.ApplyResources(this.tsmiDefault, "tsmiDefault");
            //  
            // tsmiRomantic
            // 
            this.tsmiRomantic.Name = "tsmiRomantic";
            resources.ApplyResources(this.tsmiRomantic, "tsmiRomantic");
            // 
            // tsmiGreen
            // 
            this.tsmiGreen.Name = "tsmiGreen";
            resources.ApplyResources(this.tsmiGreen, "tsmiGreen");
            // 
            // tsmiViolet
            // 
            this.tsmiViolet.Name = "tsmiViolet";
            resources.ApplyResources(this.tsmiViolet, "tsmiViolet");
            // 
            // tsmiWhite
            // 
            this.tsmiWhite.Name = "tsmiWhite";
            resources.ApplyResources(this.tsmiWhite, "tsmiWhite");
            // 
            // tsmiBlue
            // 
            this.tsmiBlue.Name = "tsmiBlue";
            resources.ApplyResources(this.tsmiBlue, "tsmiBlue");
            //
            // tsmiBrown
            //
            this.tsmiBrown.Name = "tsmiBrown";
            resources.ApplyResources(this.tsmiBrown, "tsmiBrown");
            // 
            // SkinToolStripItem
            // 
            this.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmiDefault,
            tsmiBrown,
            tsmiRomantic,
            tsmiGreen,
            tsmiViolet,
            tsmiWhite,
            tsmiBlue});
            resources.ApplyResources(this, "$this");

        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public SkinToolStripItem()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since the sub-items and their resource texts are
            // created there.
            IsSelected(BaseTheme.CurrentStyle);

            // Hidden items stay in DropDownItems, so both IsSelected overloads still uncheck them
            // along with the rest.
            tsmiGreen.Visible = false;
            tsmiViolet.Visible = false;
            tsmiWhite.Visible = false;

            #region 事件处理

            //默认
            tsmiDefault.Click += (sender, e) =>
            {
                // sender is the clicked sub-item, so only it ends up checked.
                IsSelected(sender as ToolStripMenuItem);
                BaseTheme.Theme.SetThemeAsCurrent("默认");
            };

            //浪漫
            tsmiRomantic.Click += (sender, e) =>
            {
                IsSelected(sender as ToolStripMenuItem);
                BaseTheme.Theme.SetThemeAsCurrent("浪漫");
            };

            //浅蓝
            tsmiBlue.Click += (sender, e) =>
            {
                IsSelected(sender as ToolStripMenuItem);
                BaseTheme.Theme.SetThemeAsCurrent("浅蓝");
            };

            //棕色
            tsmiBrown.Click += (sender, e) =>
            {
                IsSelected(sender as ToolStripMenuItem);
                BaseTheme.Theme.SetThemeAsCurrent("棕色");
            };

            //浅绿
            tsmiGreen.Click += (sender, e) =>
            {
                IsSelected(sender as ToolStripMenuItem);
                BaseTheme.Theme.SetThemeAsCurrent("浪漫");
            };

            //紫色
            tsmiViolet.Click += (sender, e) =>
            {
                IsSelected(sender as ToolStripMenuItem);
                BaseTheme.Theme.SetThemeAsCurrent("浪漫");
            };

            //高级
            tsmiWhite.Click += (sender, e) =>
            {
                IsSelected(sender as ToolStripMenuItem);
                BaseTheme.Theme.SetThemeAsCurrent("浪漫");
            };
            #endregion

        }
        /// <summary>
        /// 选中标志
        /// </summary>
        /// <param name="name"></param>
        private void IsSelected(string name)
        {
            // Every drop-down item is cast to ToolStripMenuItem, so adding a separator or other
            // item type to this menu would throw InvalidCastException here.
            foreach (ToolStripMenuItem item in DropDownItems)
            {
                // Example: with CurrentStyle "棕色", the item whose text is "棕色" or "Brown" is
                // checked and all others are unchecked. A name that matches no item leaves every
                // item unchecked.
                if(item.Text.Equals(name) || item.Text.Equals(ReplaceName(name)))
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        private string ReplaceName(string name)
        {
            // Only the four visible theme names are mapped; any other name, including an English
            // one, is returned unchanged.
            switch(name)
            {
                case "默认": name = "Default"; break;
                case "浪漫": name = "Romantic"; break;
                case "棕色": name = "Brown"; break;
                case "浅蓝": name = "Blue"; break;
            }

            return name;
        }

        /// <summary>
        /// 某个资源被选中
        /// </summary>
        /// <param name="item"></param>
        private void IsSelected(ToolStripMenuItem item)
        {
            // Compares by reference, so exactly one item ends up checked when the given item
            // belongs to this menu.
            foreach (ToolStripMenuItem menu in DropDownItems)
            {
                if(menu.Equals(item))
                {
                    menu.Checked = true;
                }
                else
                {
                    menu.Checked = false;
                }
            }
        }
    }
}
