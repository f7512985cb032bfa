using System.Drawing;
using System.Windows.Forms;
using LorveNex.Properties;

namespace LorveNex
{
    /// <summary>
    /// A small window showing a help text in FrmGMSystem.Lan's language. Closing only hides it,
    /// since FrmGMSystem keeps the panel and shows it again.
    /// </summary>
    public class HelpPanel : Form
    {
        public HelpPanel(string title, string english, string simplified, string traditional)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 340);
            TextBox text = new TextBox { Name = "tbHelp", Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9F) };
            if (FrmGMSystem.Lan == "zh-CN")
                text.Text = simplified;
            else if (FrmGMSystem.Lan == "zh-TW")
                text.Text = traditional;
            else
                text.Text = english;
            text.Text = text.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            this.Controls.Add(text);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }

    /// <summary>
    /// G-code words the editor accepts.
    /// </summary>
    public class GCodeEditHelpPanel : HelpPanel
    {
        public GCodeEditHelpPanel()
            : base("G-code Help", Resources.strGCodeHint, Resources.strGCodeHintCH, Resources.strGCodeHintTW)
        {
        }
    }

    /// <summary>
    /// Commands the terminal sends to the G-code system.
    /// </summary>
    public class GMSystemCmdHelpPanel : HelpPanel
    {
        public GMSystemCmdHelpPanel()
            : base("Command Help", Resources.strGALDALORCmdHelpContent, Resources.strGALDALORCmdHelpContentCH, Resources.strGALDALORCmdHelpContentTW)
        {
        }
    }
}
