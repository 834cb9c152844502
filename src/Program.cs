/*
 * Runs MainWindow as the main window until it closes.
 */
using MeizuSDK.Core;
namespace Book
{
    static class Program
    {
        internal static void Main()
        {
            Application.Run(new MainWindow());
        }
    }
}
