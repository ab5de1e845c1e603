/*
 * Builds the editors of an outgoing USMT request from the request itself: CreateViewModel titles
 * the form with its Caption, and AddEditors adds one editor for each entry of the model's Fields.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;

namespace IS.DaldeNia.UI.Operation.USMT
{
    /// <summary>
    /// The form of an outgoing request to the USMT register: it asks for the fields of the request's kind.
    /// </summary>
    public class USMTQueryEditWinForm : FieldsEditWinForm<USMTQuery>
    {
        protected override IAbstractEditViewModel<USMTQuery> CreateViewModel(ExecuteType executeType, USMTQuery item, object[] properties)
        {
            Text = item.Caption;
            return new USMTQueryEditViewModel(item, this);
        }

        protected override void AddEditors(IAbstractEditViewModel<USMTQuery> viewModel)
        {
            foreach (var field in viewModel.Model.Fields)
            {
                // Each field key must name a USMTQuery property; only a DateTime? property gets a
                // date editor, and anything else gets a text editor.
                if (typeof(USMTQuery).GetProperty(field.Key).PropertyType == typeof(DateTime?))
                {
                    AddDate(field.Value, field.Key);
                }
                else
                {
                    AddText(field.Value, field.Key);
                }
            }
        }
    }
}
