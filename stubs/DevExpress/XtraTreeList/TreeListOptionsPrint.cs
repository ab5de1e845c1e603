// Stand-in for DevExpress DevExpress.XtraTreeList.TreeListOptionsPrint (commercial, not served): print options (cosmetic).
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsPrint
    {
        public bool UsePrintStyles { get; set; }
    }
}
