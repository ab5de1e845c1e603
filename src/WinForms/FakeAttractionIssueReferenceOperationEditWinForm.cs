namespace IS.DaldeNia.UI.Operation.WinForms
{
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.UI.Common.WinForms;

    /// <summary>
    /// Форма редактирования Реквизиты выдачи справки о состоянии расчетов с бюджетом
    /// </summary>
    public class FakeAttractionIssueReferenceOperationEditWinForm : AbstractEditWinForm<AttractionIssueReferenceOperation>
    {
        /// <summary>
        /// Adds nothing to the base constructor; all editing behaviour comes from
        /// AbstractEditWinForm for AttractionIssueReferenceOperation.
        /// </summary>
        public FakeAttractionIssueReferenceOperationEditWinForm()
        {
        }
    }
}
