// Stands in for System.Windows.MessageBoxImage of WPF's PresentationFramework (Mono lacks it).
namespace System.Windows
{
    /// <summary>Icon of a message box; the values match WinForms' MessageBoxIcon.</summary>
    public enum MessageBoxImage
    {
        Hand = 16,
        Stop = 16,
        Error = 16,
        Question = 32,
        Exclamation = 48,
        Warning = 48,
        Asterisk = 64,
        Information = 64
    }
}
