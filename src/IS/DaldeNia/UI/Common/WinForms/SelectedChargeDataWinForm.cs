using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// Choice of a GIS GMP charge (IEditOperationView.SelectedChargeDataForm). Nothing in this build
    /// opens it, so it is the bare platform list form.
    /// </summary>
    public class SelectedChargeDataWinForm : AbstractDataWinForm<GISGMPChargeView>
    {
    }
}
