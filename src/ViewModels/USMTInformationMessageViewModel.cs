/*
 * Edits one information message and adds a print command that reads the message again by its Id
 * and hands it to USMTBlankWordManager for printing on a blank.
 */
using System;
using System.Data;
using System.IO.Compression;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using DataTable = System.Data.DataTable;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// Модель представления.
    /// </summary>
    public class USMTInformationMessageViewModel : AbstractEditViewModel<USMTInformationMessage, USMTInformationMessageDAO, IEditView>
    {
        public USMTInformationMessageViewModel(ExecuteType execType, USMTInformationMessage item, IEditView view)
            : base(execType, item, view)
        {
        }

        #region Команды

        /// <summary>
        /// Команда для печати информационного сообщения на бланке
        /// </summary>
        public ICommand PrintUSMTInformationMessageCommand
        {
            // A new RelayCommand is created on every read, each running PrintMessage.
            get { return new RelayCommand(new Action(PrintMessage)); }
        }

        #endregion

        /// <summary>
        /// Печатает сообщение на бланке
        /// </summary>
        public void PrintMessage()
        {
            // The message is read again through the DAO by the Id of Model rather than printed
            // from Model itself.
            var model = GetDAO<USMTInformationMessageDAO>().GetById(Model.Id);
            USMTBlankWordManager.PrintMessage(model);
        }

       
    }
}
