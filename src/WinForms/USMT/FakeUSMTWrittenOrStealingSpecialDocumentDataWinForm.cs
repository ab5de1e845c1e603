/*
 * Declares a form that adds no members of its own and takes all its behavior from the generic data
 * form base, bound to the USMTWrittenOrStealingSpecialDocumentView type.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Operation.WinForms.USMT
{
    public class FakeUSMTWrittenOrStealingSpecialDocumentDataWinForm : AbstractDataWinForm<USMTWrittenOrStealingSpecialDocumentView>
    {
        /// <summary>
        /// The empty body runs only the base class's parameterless constructor implicitly.
        /// </summary>
        public FakeUSMTWrittenOrStealingSpecialDocumentDataWinForm()
        {
        }
    }
}
