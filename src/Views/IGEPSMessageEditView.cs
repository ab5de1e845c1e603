/*
 * Edit view that can also open the form for an SMEV question.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.Views
{
    public interface IGEPSMessageEditView : IEditView
    {
        void ShowSmevQuestionForm(SMEVQuestion smev);
    }    
}
