/*
 * Plays the USMT list form for its view model in tests. It serves as its own
 * InformationMessageEditForm and USMTCarFoundDataWinForm, so opening the message card stores the
 * message in ShownMessage, and opening the found-cars list stores its params in CarSearch. Neither
 * of these runs its after callback. Messages are recorded and answered with Answer. UpdateGrid,
 * SaveForm and the cursor calls do nothing, and EditForm is null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>A USMT list form as its view model sees it: answers questions with <see cref="Answer"/>, records the message card and the found-cars list it opens.</summary>
    public class FakeUSMTView<T> : IUSMTOperationDataView<T>, IExecutableForm<USMTInformationMessage>,
        IExecutableDataForm<CarView>
        where T : IDataErrorInfo
    {
        public readonly List<string> Messages = new List<string>();
        public MessageBoxResult Answer = MessageBoxResult.Yes;
        public USMTInformationMessage ShownMessage;
        /// <summary>
        /// The params array of the last found-cars call; its DataFormExecuteType is not kept.
        /// </summary>
        public object[] CarSearch;

        public IExecutableForm<T> EditForm
        {
            get { return null; }
        }

        public IExecutableForm<USMTInformationMessage> InformationMessageEditForm
        {
            get { return this; }
        }

        public IExecutableDataForm<CarView> USMTCarFoundDataWinForm
        {
            get { return this; }
        }

        public void Execute(ExecuteType executeType, USMTInformationMessage item = null, AfterExecuteAction<USMTInformationMessage> after = null,
            params object[] properties)
        {
            // Each call replaces the message stored before; the ExecuteType is not kept.
            ShownMessage = item;
        }

        public void Execute()
        {
        }

        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<CarView> after, params object[] properties)
        {
            CarSearch = properties;
        }

        public void UpdateGrid()
        {
        }

        public void SaveForm()
        {
        }

        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return Answer;
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            // This overload forwards to the three-argument one, which does the recording; the
            // caption is dropped.
            return ShowMessage(message, button, image);
        }

        public void SetWaitCursor()
        {
        }

        public void SetDefaultCursor()
        {
        }
    }
}
