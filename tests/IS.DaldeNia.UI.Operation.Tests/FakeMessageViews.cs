using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// A list or card view of notifications and messages without a window: records the messages shown, the record
    /// the edit form was opened on, the SMEV query asked for, and whether the view was closed.
    /// </summary>
    public class FakeMessageView<T> : IDataView<T>, IExecutableForm<T>, IGEPSMessageEditView
    {
        public readonly List<string> Messages = new List<string>();
        public ExecuteType? OpenedAs;
        public T OpenedOn;
        public SMEVQuestion ShownQuery;
        public bool Closed;

        public IExecutableForm<T> EditForm
        {
            get { return this; }
        }

        public void Execute(ExecuteType executeType, T item = default(T), AfterExecuteAction<T> after = null, params object[] properties)
        {
            OpenedAs = executeType;
            OpenedOn = item;
        }

        public void Execute()
        {
        }

        public void ShowSmevQuestionForm(SMEVQuestion smev)
        {
            ShownQuery = smev;
        }

        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            return ShowMessage(message, null, button, image);
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.OK;
        }

        public void SetWaitCursor()
        {
        }

        public void SetDefaultCursor()
        {
        }

        public void VisibleLoadForm(bool visible)
        {
        }

        public void SetLoadTexttWithNewLine(string text)
        {
        }

        public void Close()
        {
            Closed = true;
        }
    }
}
