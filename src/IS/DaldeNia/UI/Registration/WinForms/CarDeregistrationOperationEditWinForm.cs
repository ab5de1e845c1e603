using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Edit form of the deregistration of a person's machine. Properties of a new one: operation type, the owner
    /// (PersonView), the machine's Id, the machine (CarView), an unused value and whether it comes from an information
    /// message. <see cref="GetCreatedId"/> gives the Id of the saved operation (0 when none was saved); saving takes the
    /// machine off the register.
    /// </summary>
    public class CarDeregistrationOperationEditWinForm : FieldsEditWinForm<CarDeregistrationOperation>
    {
        private long _createdId;

        public long GetCreatedId()
        {
            return _createdId;
        }

        protected override IAbstractEditViewModel<CarDeregistrationOperation> CreateViewModel(ExecuteType executeType, CarDeregistrationOperation item,
            object[] properties)
        {
            var person = (PersonView)properties[1];
            var car = (CarView)properties[3];
            Text = "Снятие с учёта — " + person.Name + ", " + car.Mark + " № " + car.FactoryNumber;
            var viewModel = new FieldsEditViewModel<CarDeregistrationOperation>(executeType, item, this, x =>
            {
                x.OperationType_Id = (long)properties[0];
                x.Person_Id = person.Id;
                x.Car_Id = (long?)properties[2];
                x.Inspectorate_Id = Current.Inspectorate_Id;
                x.Inspector_Id = Current.Inspector_Id;
                x.OperationDate = DateTime.Today;
                x.IsFromInformationMessage = properties.Length > 5 && Equals(properties[5], true);
            });
            viewModel.ExecutionFinished += x =>
            {
                _createdId = x.Id;
                new DAL.Common.UnitOfWork().ExecuteCommand("update dbo.CarSet set IsActive = false where Id = {0}", x.Car_Id);
            };
            return viewModel;
        }

        protected override void AddEditors(IAbstractEditViewModel<CarDeregistrationOperation> viewModel)
        {
            AddDate("Дата снятия", "OperationDate");
            AddText("Причина", "Reason");
        }
    }
}
