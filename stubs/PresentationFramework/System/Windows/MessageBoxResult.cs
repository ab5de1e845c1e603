// Stands in for System.Windows.MessageBoxResult of WPF's PresentationFramework (Mono lacks it).
namespace System.Windows
{
    /// <summary>Answer of a message box; the values match WinForms' DialogResult.</summary>
    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Yes = 6,
        No = 7
    }
}
