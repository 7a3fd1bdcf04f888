// Stand-in for the DevExpress WinForms library (not the real product): the members AccountSystem
// calls, built on plain WinForms controls so that clicks, check states, captions, colours,
// images and tab changes really happen.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        /// <summary>
        /// Setting Font or ForeColor in this stub changes the control at once, whatever UseFont and
        /// UseForeColor say. In DevExpress, these appearance values take effect only when the
        /// matching Use option is true.
        /// </summary>
        public bool UseForeColor { get; set; }
    }

    /// <summary>Font and colour of a control, or kept for a part (a tab header) that has none.</summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        private Font font;
        private Color foreColor;

        public AppearanceObject(Control owner) { this.owner = owner; Options = new AppearanceOptions(); }

        public AppearanceOptions Options { get; private set; }

        public Font Font
        {
            get { return owner != null ? owner.Font : font; }
            set { if (owner != null) owner.Font = value; else font = value; }
        }

        public Color ForeColor
        {
            get { return owner != null ? owner.ForeColor : foreColor; }
            set { if (owner != null) owner.ForeColor = value; else foreColor = value; }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// Stored and never read in this stub. In DevExpress, false makes the control follow its
        /// own LookAndFeel settings instead of the application default.
        /// </summary>
        public bool UseDefaultLookAndFeel { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>Only the namespace is used (by using directives); this type keeps it in the assembly.</summary>
    public static class NamespaceAnchor { }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : ISupportInitialize
    {
        private readonly Control owner;
        public RepositoryItemCheckEdit(Control owner) { this.owner = owner; }
        public string Caption { get { return owner.Text; } set { owner.Text = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            LookAndFeel = new UserLookAndFeel();
            ImageAlign = ContentAlignment.MiddleLeft;
        }
        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;

    public class XtraTabPage : TabPage { }

    /// <summary>
    /// Carries no data in this stub, unlike DevExpress, whose arguments give the new and the
    /// previous page.
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs { }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class PageAppearance
    {
        public PageAppearance() { Header = new AppearanceObject(null); }
        public AppearanceObject Header { get; private set; }
    }

    public class XtraTabPageCollection
    {
        private readonly TabControl owner;
        public XtraTabPageCollection(TabControl owner) { this.owner = owner; }
        public void AddRange(XtraTabPage[] pages) { owner.TabPages.AddRange(pages); }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            LookAndFeel = new UserLookAndFeel();
            AppearancePage = new PageAppearance();
        }

        public new XtraTabPageCollection TabPages { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public PageAppearance AppearancePage { get; private set; }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
