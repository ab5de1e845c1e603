using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>
    /// Edit form of a portal statement of a person, as the person register opens it: properties are the service
    /// type's Id, whether the person is physical, [a flag,] and the person (last). The statement is saved for the
    /// person and the service type in the user's inspectorate. An operation's form opens its statement (T of the kind) without
    /// properties.
    /// </summary>
    public class EPGUStatementEditWinForm<T> : FieldsEditWinForm<T>
        where T : EPGUStatement, new()
    {
        private readonly string _caption;

        public EPGUStatementEditWinForm(string caption)
        {
            _caption = caption;
        }

        protected override IAbstractEditViewModel<T> CreateViewModel(ExecuteType executeType, T item, object[] properties)
        {
            long serviceTypeId = item != null ? item.EPGUServiceType_Id : (long)properties[0];
            PersonView person = properties?.OfType<PersonView>().LastOrDefault();
            var viewModel = new FieldsEditViewModel<T>(executeType, item, this, x =>
            {
                x.Person_Id = person.Id;
                x.EPGUServiceType_Id = serviceTypeId;
                x.IsPhysical = (bool)properties[1];
                x.StatementDate = DateTime.Today;
                x.Inspectorate_Id = Current.Inspectorate_Id;
                x.Inspector_Id = Current.Inspector_Id;
            });
            using (var unitOfWork = new UnitOfWork(false))
            {
                Text = string.Format("Заявление ЕПГУ «{0}»: {1} — {2}", _caption,
                    new EPGUServiceTypeDAO(unitOfWork).GetById(serviceTypeId).ShortDescription, person != null ? person.Name : item.Number);
            }
            return viewModel;
        }

        protected override void AddEditors(IAbstractEditViewModel<T> viewModel)
        {
            AddText("Номер заявления", "Number");
            AddDate("Дата заявления", "StatementDate");
            AddText("Примечание", "Note");
        }
    }
}
