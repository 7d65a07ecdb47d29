// Stand-in for FastReport's environment settings (FastReport .NET, not served): the component a form drops
// on itself to set how the designer and the preview look. Setting its parts makes them the settings in use
// (Config); the preview window takes its title and icon from Config.PreviewSettings.
using System.ComponentModel;
using System.Drawing;

namespace FastReport
{
    public static class Config
    {
        public static Design.DesignerSettings DesignerSettings = new Design.DesignerSettings();
        public static Export.Email.EmailSettings EmailSettings = new Export.Email.EmailSettings();
        public static PreviewSettings PreviewSettings = new PreviewSettings();
        public static ReportSettings ReportSettings = new ReportSettings();
        public static Utils.UIStyle UIStyle = Utils.UIStyle.Office2007Blue;
    }

    public class EnvironmentSettings : Component
    {
        public Design.DesignerSettings DesignerSettings
        {
            get { return Config.DesignerSettings; }
            set { Config.DesignerSettings = value; }
        }

        public Export.Email.EmailSettings EmailSettings
        {
            get { return Config.EmailSettings; }
            set { Config.EmailSettings = value; }
        }

        public PreviewSettings PreviewSettings
        {
            get { return Config.PreviewSettings; }
            set { Config.PreviewSettings = value; }
        }

        public ReportSettings ReportSettings
        {
            get { return Config.ReportSettings; }
            set { Config.ReportSettings = value; }
        }

        public Utils.UIStyle UIStyle
        {
            get { return Config.UIStyle; }
            set { Config.UIStyle = value; }
        }
    }

    public class PreviewSettings
    {
        public Icon Icon { get; set; }
        public string Text { get; set; } = "";
    }

    /// <summary>
    /// Empty in this stub; FastReport's ReportSettings carries members such as ShowProgress and the
    /// DatabaseLogin event.
    /// </summary>
    public class ReportSettings
    {
    }
}

namespace FastReport.Design
{
    public class DesignerSettings
    {
        public object ApplicationConnection { get; set; }
        public Font DefaultFont { get; set; }
        public Icon Icon { get; set; }
        public DesignerRestrictions Restrictions { get; set; } = new DesignerRestrictions();
        public string Text { get; set; } = "";
    }

    /// <summary>
    /// Empty in this stub; FastReport's DesignerRestrictions holds flags such as DontCreateData
    /// that limit what the designer allows.
    /// </summary>
    public class DesignerRestrictions
    {
    }
}

namespace FastReport.Export.Email
{
    public class EmailSettings
    {
        public string Address { get; set; } = "";
        public string Host { get; set; } = "";
        public string MessageTemplate { get; set; } = "";
        public string Name { get; set; } = "";
        public string Password { get; set; } = "";
        public string UserName { get; set; } = "";
    }
}

namespace FastReport.Utils
{
    public enum UIStyle
    {
        Office2003,
        Office2007Blue,
        Office2007Silver,
        Office2007Black,
        VisualStudio2005,
        VistaGlass
    }
}
