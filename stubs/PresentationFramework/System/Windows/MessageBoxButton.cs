// Stands in for System.Windows.MessageBoxButton of WPF's PresentationFramework (Mono lacks it).
namespace System.Windows
{
    /// <summary>Buttons of a message box; the values match WinForms' MessageBoxButtons.</summary>
    public enum MessageBoxButton
    {
        OK = 0,
        YesNo = 4
    }
}
