using System.Windows.Input;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.SMEV.ViewModel
{
    /// <summary>
    /// The requests of the SMEV queries screen that the first part calls but does not hold: administrative violations,
    /// payments and Rosreestr.
    /// </summary>
    public partial class SMEVQuestionDataViewModel
    {
        public ICommand RosRegisterCommand
        {
            get { return new RelayCommand(GetRosRegister); }
        }

        private void GetAdmViolation()
        {
            try
            {
                _view.SetWaitCursor();
                AdministrateViolation = new SMEVAgent().AdministrativeViolationRequest(_person_INN, _inspector_Id, _person_Id);
            }
            finally
            {
                _view.SetDefaultCursor();
            }
        }

        private void GetPayment()
        {
            try
            {
                _view.SetWaitCursor();
                Payments = new SMEVAgent().BalanceRequest(_person_INN, _inspector_Id, _person_Id);
            }
            finally
            {
                _view.SetDefaultCursor();
            }
        }

        private void GetRosRegister()
        {
            // A cancelled dialog gives no address and sends nothing.
            var address = _view.GetRosRegisterAddress();
            if (address != null)
            {
                try
                {
                    _view.SetWaitCursor();
                    RosRegister = new SMEVAgent().RosRegisterRequest(address, _inspector_Id, _person_Id);
                }
                finally
                {
                    _view.SetDefaultCursor();
                }
            }
        }
    }
}
