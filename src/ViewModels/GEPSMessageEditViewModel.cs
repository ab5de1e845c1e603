/*
 * Edit view model for a GEPS message that can open the SMEV request the message refers to.
 */
using System;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class GEPSMessageEditViewModel : AbstractEditViewModel<GEPSMessageView, GEPSMessageViewDAO, IGEPSMessageEditView>
    {
        public GEPSMessageEditViewModel(ExecuteType executeType, GEPSMessageView item, IGEPSMessageEditView view) : base(executeType, item, view)
        {
        }

        public void ShowSmevQuestion()
        {
            try
            {
                // A message without a request id fails here. The catch below wraps this error as
                // well, so callers always get the outer ApplicationException, with the cause as
                // its inner exception.
                if (!Model.SMEVQuestion_Id.HasValue)
                    throw new ApplicationException("Отсутствует запрос СМЭВ!");

                var question = GetDAO<SMEVQuestionDAO>().GetById(Model.SMEVQuestion_Id.Value);

                _view.ShowSmevQuestionForm(question);
            }
            catch (Exception e)
            {
                throw new ApplicationException("Ошибка при просмотре запроса СМЭВ!", e);
            }
        }
    }
}
