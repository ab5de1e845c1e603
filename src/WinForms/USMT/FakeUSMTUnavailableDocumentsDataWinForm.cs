using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Operation.WinForms.USMT
{
    /// <summary>
    /// Форма данных для Список документов, которые оформляются в ГПС
    /// </summary>
    public class FakeUSMTUnavailableDocumentsDataWinForm : AbstractDataWinForm<USMTUnavailableDocumentsView>
    {
        /// <summary>
        /// The form adds nothing of its own; all behaviour comes from the base data form for
        /// USMTUnavailableDocumentsView.
        /// </summary>
        public FakeUSMTUnavailableDocumentsDataWinForm()
        {
        }
    }
}
