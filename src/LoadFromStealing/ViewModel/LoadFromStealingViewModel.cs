/*
 * Holds the choice between the two stealing sources and the two data view models a result can be
 * sent to, and fetches each list through CarViewDAO. The form reads LoadStealingRegisterOrPsm to
 * pick both the fetch method and the target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.LoadFromStealing;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Operation.LoadFromStealing.ViewModel
{
    public class LoadFromStealingViewModel : AbstractViewModel
    {
        IView _view;

        System.Boolean loadStealingRegisterOrPsm;
        /// <summary>
        /// True selects GetStealing and LoadStealing; false selects GetPsmStealing and
        /// LoadStealingPsmSvr.
        /// </summary>
        public bool LoadStealingRegisterOrPsm
        {
            get { return loadStealingRegisterOrPsm; }
            set { loadStealingRegisterOrPsm = value; }
        }

        StealingRegisterDiscardPsmSvrDataViewModel loadStealingPsmSvr;
        /// <summary>
        /// Must be set by the caller before a load with the flag false, because the form refreshes
        /// it directly.
        /// </summary>
        public StealingRegisterDiscardPsmSvrDataViewModel LoadStealingPsmSvr
        {
            get { return loadStealingPsmSvr; }
            set { loadStealingPsmSvr = value; }
        }

        StealingRegisterDataViewModel loadStealing;
        public StealingRegisterDataViewModel LoadStealing
        {
            get { return loadStealing; }
            set { loadStealing = value; }
        }
                 
        public LoadFromStealingViewModel(IView view)
        {
            _view = view;
        }

        /// <summary>
        /// Runs on the form's loader thread and returns the DAO's list unchanged.
        /// </summary>
        public IList GetPsmStealing()
        {
          return this.GetDAO<CarViewDAO>().GetStealingRegisterDiscardPsmSvrCar();

        }

        public IList GetStealing()
        {
          return this.GetDAO<CarViewDAO>().GetStealingRegisterCar();

        }


    }
}
