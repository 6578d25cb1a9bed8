/*
 * Extends the DevExpress navigation bar so the most recently clicked link is drawn with a
 * selected-state image. A click first raises the base event and then records the link as
 * SelectedItem. The SelectedItem setter invalidates both the old link and the new one so each
 * repaints. An extra "H3" explorer-bar view supplies a link painter, which reads the owning
 * control's SelectedItem when drawing each link background.
 */
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using Alnonex.Framework.AddIns.Properties;


namespace Alnonex.Framework.AddIns
{
    public class MyNavBarControl : NavBarControl
    {
        public NavBarItemLink SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // Re-selecting the same link returns early, which skips a needless repaint.
                if (_selectedItem == value) return;
                NavBarItemLink prev = _selectedItem;
                _selectedItem = value;
                if (prev != null)
                {
                    // The previous link must also be invalidated, or it would keep showing the
                    // selected background.
                    base.ViewInfo.InvalidateLink(prev);
                }
                if (_selectedItem != null)
                {
                    base.ViewInfo.InvalidateLink(_selectedItem);
                }
            }
        }

        private NavBarItemLink _selectedItem = null;

        public MyNavBarControl()
            : base()
        {

        }

        protected override void RegisterAvailableNavBarViews()
        {
            base.RegisterAvailableNavBarViews();
            // Adds the "H3" view alongside the built-in views; only this view's registrator
            // creates the custom link painter.
            this.AvailableNavBarViews.Add(new H3StandardSkinExplorerBarViewInfoRegistrator("H3"));
        }

        protected override void RaiseLinkClicked(NavBarItemLink link)
        {
            base.RaiseLinkClicked(link);
            // Base click handlers run before the selection changes, so they still see the previous
            // SelectedItem.
            this.SelectedItem = link;
        }
    }

    public class H3StandardSkinExplorerBarViewInfoRegistrator : StandardSkinExplorerBarViewInfoRegistrator
    {
        public H3StandardSkinExplorerBarViewInfoRegistrator(string skinName)
            : base(skinName)
        {

        }
        public override BaseNavLinkPainter CreateLinkPainter(NavBarControl navBar)
        {
            return new H3SkinExplorerBarNavLinkPainter(navBar);
        }
    }

    public class H3SkinExplorerBarNavLinkPainter : SkinExplorerBarNavLinkPainter
    {
        MyNavBarControl _h3Bar = null;

        public H3SkinExplorerBarNavLinkPainter(DevExpress.XtraNavBar.NavBarControl navBar)
            : base(navBar)
        {
            // The as-cast gives null on a plain NavBarControl; in that case every link falls back
            // to the default background.
            _h3Bar = navBar as MyNavBarControl;
        }
        protected override void DrawLinkBackground(NavLinkInfoArgs linkInfo)
        {
            // The link is compared by reference, so only the exact selected link gets the image,
            // stretched over that link's bounds.
            if (_h3Bar != null && _h3Bar.SelectedItem == linkInfo.Link)
            {
                linkInfo.Paint.DrawImage(linkInfo.Graphics, Resources.选中, linkInfo.Bounds);
            }
            else
            {
                base.DrawLinkBackground(linkInfo);
            }
        }
    }
}
