// Stand-in for the phone's UI toolkit (MeizuSDK), which can't be had here: a class library on
// Windows Forms with only the members that src/ calls. A window is a 480x720 phone screen.
using System.Drawing;

namespace MeizuSDK.Drawing
{
    public enum AnimationType { Up, Down, Left, Right }
}

namespace MeizuSDK.Presentation
{
    public class Form : System.Windows.Forms.Form
    {
        public Form()
        {
            this.Size = new Size(480, 720);
        }

        /// <summary>How the window slides in and out; windows here appear without animation.</summary>
        public MeizuSDK.Drawing.AnimationType AnimationIn { get; set; }
        public MeizuSDK.Drawing.AnimationType AnimationOut { get; set; }

        /// <summary>The phone's own window messages; none come here.</summary>
        protected virtual void OnMzCommand(uint wParam, uint lParam)
        {
        }
    }
}

namespace MeizuSDK.Core
{
    public static class Application
    {
        public static string StartupPath
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'); }
        }

        public static void Run(System.Windows.Forms.Form form)
        {
            System.Windows.Forms.Application.Run(form);
        }

        public static void Exit()
        {
            System.Windows.Forms.Application.Exit();
        }
    }
}
