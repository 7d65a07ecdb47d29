/*
 * Shows one window of embedded RDP client controls, with one tab for each enabled workstation. A
 * DictItem pairs each setup with its tab and a CRemoteDesktop control. A one-second timer connects
 * the tabs that should be connected and disconnects the rest. A tab change made by the user goes
 * to RemoteDesktopManager and on to the service. A selection coming from the service moves the tab
 * without being echoed back. The form stays hidden until Show is called, and the application exits
 * once the SDK is no longer available.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxMSTSCLib;
using Raltania.Integration.Utilities;
using MSTSCLib;
using Timer = System.Windows.Forms.Timer;

namespace Raltania.Addins.RemoteDesktop
{
    /// <summary>
    /// This RDP client control caches its last known connection state, so Connected can still
    /// answer when the underlying control is absent or throws.
    /// </summary>
    internal class CRemoteDesktop : AxMsTscAxNotSafeForScripting
    {
        private IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 33) base.Focus();
            base.WndProc(ref m);
        }

        /// <summary>
        /// The cached state is 1 after a Connect call that did not throw and 0 after Disconnect.
        /// Each read of Connected refreshes it from the base control while that control exists.
        /// </summary>
        short isConnected = 0;
        public override short Connected
        {
            get
            {
                // Errors raised while reading the base state are swallowed, and the cached value
                // is returned instead.
                try
                {
                    var oxc = GetOcx();
                    if (oxc != null)
                    {
                        isConnected = base.Connected;
                    }
                }
                catch {}
                return isConnected;
            }
        }

        /// <summary>
        /// Non-RDP setups are ignored. The desktop is one pixel smaller than the client area in
        /// each direction; for example, an 800x600 area gives 799x599. Any exception during setup
        /// or Connect ends in Disconnect instead of propagating.
        /// </summary>
        public void Connect(RemoteDesktopSetup setup)
        {
            if (setup.Protocol != RemoteDesktopProtocol.Rdp)
                return;
            try
            {
                Server = setup.Computer;
                UserName = setup.UserName;
                DesktopWidth = ClientRectangle.Width - 1;
                DesktopHeight = ClientRectangle.Height - 1;

                var advanced = AdvancedSettings as IMsRdpClientAdvancedSettings7;
                if (advanced != null)
                {
                    advanced.SmartSizing = false;
                    advanced.RDPPort = setup.Port;
                }

                // If the control does not expose this interface, n is null, the assignment throws,
                // and the catch below disconnects.
                var n = GetOcx() as IMsTscNonScriptable;
                n.ClearTextPassword = setup.Password;

                Connect();
                // The state is marked connected at once, and the next read of Connected replaces
                // it with the control's own value.
                isConnected = 1;
            }
            catch
            {
                Disconnect();
            }
        }

        /// <summary>
        /// The base Disconnect is called only while the control reports a connection, its errors
        /// are ignored, and the cached state is cleared in every case.
        /// </summary>
        public override void Disconnect()
        {
            try
            {
                try
                {
                    if (base.Connected != 0) base.Disconnect();
                }
                catch { }
            }
            finally
            {
                isConnected = 0;
            }
        }
    }

    /// <summary>
    /// InvokeEx runs a delegate on the control's UI thread. It calls the delegate directly when
    /// already on that thread and uses a blocking Invoke otherwise. Both Action overloads funnel
    /// into the Func overload.
    /// </summary>
    public static class FormExtensions
    {
        public static TResult InvokeEx<TControl, TResult>(this TControl control, Func<TControl, TResult> func)
            where TControl : Control
        {
            if (!control.InvokeRequired) return func(control);
            // Invoke blocks until the UI thread has run func, and it returns the result as object,
            // hence the cast.
            return (TResult)control.Invoke(func, control);
        }

        public static void InvokeEx<TControl>(this TControl control, Action<TControl> func)
            where TControl : Control
        {
            InvokeEx(control, c =>
            {
                func(c);
                return c;
            });
        }

        public static void InvokeEx<TControl>(this TControl control, Action action) where TControl : Control
        {
            InvokeEx(control, c =>
                {
                    action();
                });
        }
    }

    internal class RemoteDesktopViewer : Form
    {
        /// <summary>
        /// The constructor sets this so that RemoteDesktopManager.Setup can reach the form, and a
        /// later instance replaces it.
        /// </summary>
        public static RemoteDesktopViewer CurrentInstance;
        public SynchronizationContext SyncContext;

        /// <summary>
        /// Binds one setup to its tab page and the RDP control docked in that page. The page's Tag
        /// points back to the item, so tab events can find it.
        /// </summary>
        class DictItem : IDisposable
        {
            public DictItem(RemoteDesktopSetup rds, DevExpress.XtraTab.XtraTabPage tabPage)
            {
                TabPage = tabPage;
                Rds = rds;
                Panel = new CRemoteDesktop {Dock = DockStyle.Fill};
                TabPage.Controls.Add(Panel);
                TabPage.Tag = this;
            }
            public bool IsConnected
            {
                get
                {
                    try {
                        // A setup without a computer name never counts as connected, and any error
                        // while reading the state counts as not connected.
                        return !string.IsNullOrEmpty(Rds.Computer) && Panel.Connected != 0;
                    } catch {
                        return false;
                    }
                }
            }
            /// <summary>
            /// Reconnect always disconnects first. It connects again only when a computer name is
            /// set and ignores any connection error.
            /// </summary>
            public void Reconnect()
            {
                Panel.Disconnect();
                if (Rds != null && !string.IsNullOrEmpty(Rds.Computer))
                {
                    try
                    {
                        Panel.Connect(Rds);
                    }
                    catch {}
                }
            }
            public void Disconnect()
            {
                Panel.Disconnect();
            }
            public RemoteDesktopSetup Rds { get; private set; }
            public DevExpress.XtraTab.XtraTabPage TabPage { get; private set; }
            CRemoteDesktop Panel { get; set; }
            bool Disposed { get; set; }

            ~DictItem() {
                Dispose();
            }

            /// <summary>
            /// The cleanup runs once: Disposed is set even if cleanup throws, so later calls return
            /// at once. The control is removed from the page and the Tag is cleared, but the page
            /// itself is left for the caller to remove.
            /// </summary>
            public void Dispose()
            {
                if (Disposed) return;
                try
                {
                    if (Panel != null)
                        Panel.Disconnect();
                    TabPage.Controls.Remove(Panel);
                    TabPage.Tag = null;
                    Panel = null;
                } finally {
                    Disposed = true;
                }
            }
        }

        private IContainer components;
        private DevExpress.XtraTab.XtraTabControl tabs;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabs = new DevExpress.XtraTab.XtraTabControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).BeginInit();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 0);
            this.tabs.Name = "tabs";
            this.tabs.Size = new System.Drawing.Size(284, 262);
            this.tabs.TabIndex = 0;
            this.tabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabs_SelectedPageChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.RdpBossTimerTick);
            // 
            // RemoteDesktopViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.tabs);
            this.DoubleBuffered = true;
            this.Name = "RemoteDesktopViewer";
            this.ShowIcon = false;
            this.Text = "RemotingSecondaryWindow";
            this.Load += new System.EventHandler(this.RemoteDesktopViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// OnRemoteDesktopSelected treats an item's position in this list as its tab index.
        /// </summary>
        List<DictItem> items = new List<DictItem>();
        private System.Windows.Forms.Timer timer1;

        public RemoteDesktopViewer()
        {
            InitializeComponent();
            // InitializeComponent has already created controls, which installs the Windows Forms
            // context, so Current holds the UI-thread context used for later posts.
            SyncContext = SynchronizationContext.Current;
            CurrentInstance = this;
        }

        void RenamePages()
        {
            foreach(var it in items) {
                // The title uses Number plus one; for example, Number 0 on host X becomes
                // "Computer 1 - [X]", and an empty name shows n/a.
                it.TabPage.Text = string.Format("{0} {1} - [{2}]", "Computer", it.Rds.Number + 1, string.IsNullOrEmpty(it.Rds.Computer) ? "n/a" : it.Rds.Computer);
            }
        }

        /// <summary>
        /// Runs every second. It exits the application when Executable is false, then brings each
        /// tab to its wanted state. A tab should be connected when it is the selected tab or when
        /// background connections are kept.
        /// </summary>
        void RdpBossTimerTick(object sender, EventArgs e)
        {
            if (!Executable) Application.Exit();
            foreach(var it in items) {
                //  Check if should be connected/disconnected
                var shouldBeConnected = RemoteDesktopManager.Ref.KeepBackgroundRdpConnections || it.TabPage == tabs.SelectedTabPage;
                if (!it.IsConnected)
                {
                    if (shouldBeConnected)
                        it.Reconnect();
                }
                if (it.IsConnected && !shouldBeConnected)
                    it.Disconnect();
            }
        }

        void tabs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The handler ignores changes made by OnRemoteDesktopSelected, a page that already
            // matches the stored selection, and changes made while Init rebuilds the tabs with the
            // timer off.
            if (skipTabChange || RemoteDesktopManager.Ref.SelectedWorkstation == tabs.SelectedTabPageIndex || !timer1.Enabled) return;

            var it = e.Page.Tag as DictItem;
            if (it != null && it.Rds != null)
            {
                // Setting the manager's selection forwards the setup's Number, not the tab index,
                // to the service.
                RemoteDesktopManager.Ref.SelectedWorkstation = it.Rds.Number;
            }
        }

        void RemoteDesktopViewer_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// This stays false until Show() is called, so the first attempt by Application.Run to show
        /// the form leaves it hidden.
        /// </summary>
        bool showForm;
        protected override void SetVisibleCore(bool value)
        {
            // While showForm is false, every request to make the form visible is turned into a
            // request to hide it.
            base.SetVisibleCore(showForm ? value : showForm);
        }

        /// <summary>
        /// Rebuilds every tab from the manager's setups. The timer stays off during the rebuild, so
        /// neither the tick handler nor the tab-change handler acts on half-built state. Disabled
        /// setups are skipped, so indices count only enabled entries; for example, setups A, B
        /// (disabled) and C (selected) give tabs A and C, with index 1 selected.
        /// </summary>
        public void Init()
        {
            // A posted call can arrive after the form has been disposed, and in that case nothing
            // is rebuilt.
            if (IsDisposed) return;
            timer1.Enabled = false;
            foreach (var it in items)
            {
                it.Dispose();
            }
            items.Clear();

            tabs.TabPages.Clear();
            var selectedTab = 0;
            if (RemoteDesktopManager.Ref.DesktopSetups != null)
            {
                var i = 0;
                foreach (var rds in RemoteDesktopManager.Ref.DesktopSetups)
                {
                    if (rds.Disabled) continue;
                    AddRemoteDesktop(i++, rds);
                    if (rds.Selected)
                        selectedTab = i - 1;
                }
            }
            RenamePages();
            tabs.SelectedTabPageIndex = selectedTab;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Unlike Init, this leaves the tab pages in place and detaches the tick handler, so the
        /// timer no longer manages connections.
        /// </summary>
        public void Terminate()
        {
            foreach (var it in items)
            {
                it.Dispose();
            }
            items.Clear();
            timer1.Enabled = false;
            timer1.Tick -= RdpBossTimerTick;
        }

        public void UpdateLanguage()
        {
            RenamePages();
        }

        /// <summary>
        /// skipTabChange stops tabs_SelectedPageChanged from sending this change back to the
        /// service. The selected tab becomes the list index of the item whose Number matches, and
        /// without a match the selection stays as it is.
        /// </summary>
        public void OnRemoteDesktopSelected(int desktopNumber)
        {
            skipTabChange = true;
            if (tabs.TabPages.Count < 1)
            {
                skipTabChange = false;
                return;
            }
            for (var i = 0; i < items.Count; i++)
            {
                if (items[i].Rds.Number == desktopNumber)
                    tabs.SelectedTabPageIndex = i;
            }
            skipTabChange = false;
        }

        public void OnRemoteDesktopRemove(RemoteDesktopSetup rds)
        {
            // Items are matched by reference. The break ends the loop after the first match, so
            // the list is not enumerated further after it has been changed.
            foreach (var dictItem in items.Where(it => it.Rds == rds))
            {
                dictItem.Dispose();
                tabs.TabPages.Remove(dictItem.TabPage);
                items.Remove(dictItem);
                RenamePages();
                break;
            }
        }

        public void AddRemoteDesktop(int index, RemoteDesktopSetup rds)
        {
            var tabPage = new DevExpress.XtraTab.XtraTabPage();
            // An index at or past the end appends the tab instead of inserting it.
            if (index < tabs.TabPages.Count)
                tabs.TabPages.Insert(index, tabPage);
            else
                tabs.TabPages.Add(tabPage);
            // The item is appended to the list whatever the index is, and DictItem has already set
            // the Tag.
            var dictItem = new DictItem(rds, tabPage);
            tabPage.Tag = dictItem;
            items.Add(dictItem);
        }

        public void OnRemoteDesktopAdd(int index, RemoteDesktopSetup rds)
        {
            AddRemoteDesktop(index, rds);
            RenamePages();
        }

        /// <summary>
        /// Can be called from any thread, because each property is set on the UI thread. f is typed
        /// as this form, so the final call runs this class's Show(), which sets showForm and lets
        /// the form appear.
        /// </summary>
        public void Show(RemoteWindowSetup winsetup)
        {
            this.InvokeEx(f => f.StartPosition = winsetup.StartPostion);
            this.InvokeEx(f => f.WindowState = winsetup.State);
            this.InvokeEx(f => f.FormBorderStyle = winsetup.BorderStyle);
            this.InvokeEx(f => f.Location = new Point(winsetup.PositionX, winsetup.PositionY));
            this.InvokeEx(f => f.Size = new Size(winsetup.Width, winsetup.Height));
            this.InvokeEx(f => f.Text = winsetup.Title);
            this.InvokeEx(f => f.Show());
        }

        public void Show()
        {
            showForm = true;
            Visible = true;
        }

        /// <summary>
        /// Clears showForm first, so the form stays hidden until the next Show.
        /// </summary>
        public void Hide()
        {
            showForm = false;
            this.Visible = false;
        }

        private bool skipTabChange;

        /// <summary>
        /// Checked on every timer tick, and a false value makes the application exit.
        /// </summary>
        public bool Executable
        {
            get { return SdkUtils.IsSdkAvailable; }
        }
    }
}
