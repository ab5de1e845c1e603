// Stands in for the namespace System.Windows.Controls of WPF's PresentationFramework: some of the program's files
// import it (using System.Windows.Controls;) but use none of its types, so the namespace only has to exist.
namespace System.Windows.Controls
{
    /// <summary>
    /// Makes the namespace exist for the files that import it.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
