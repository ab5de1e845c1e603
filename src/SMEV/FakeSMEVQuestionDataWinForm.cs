/*
 * Specializes AbstractDataWinForm for SMEVQuestion without adding members, so all behavior is
 * inherited.
 */
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Operation.SMEV
{
    public class FakeSMEVQuestionDataWinForm : AbstractDataWinForm<SMEVQuestion>
    {
        /// <summary>
        /// Adds no setup beyond the implicit call to the parameterless base constructor.
        /// </summary>
        public FakeSMEVQuestionDataWinForm()
        {
        }
    }   
}
