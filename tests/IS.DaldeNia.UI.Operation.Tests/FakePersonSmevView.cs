/*
 * Stands in for the SMEV persons view so its view model can run in tests. It also implements
 * IExecutableForm<PersonView> and gives itself as PersonOperationForm, so opening a person card
 * only stores the person and the extra properties passed with it. ShowQuery stores the question it
 * gets. Both ShowMessage overloads record the text and return Answer. The other forms are null.
 */
using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.SMEV;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The SMEV persons view without a window: answers questions with <see cref="Answer"/>, records the messages, the
    /// query shown, and the person card opened with its page.
    /// </summary>
    public class FakePersonSmevView : IPersonSmevView, IExecutableForm<PersonView>
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Returned for every message. It is Yes by default; a test sets another result to make the
        /// view model take its refusing path.
        /// </summary>
        public MessageBoxResult Answer = MessageBoxResult.Yes;
        public SMEVQuestion ShownQuery;
        public PersonView CardPerson;
        /// <summary>
        /// The params array passed with the last card opened. Each Execute replaces it, as it
        /// replaces CardPerson.
        /// </summary>
        public object[] CardProperties;

        public IExecutableForm<PersonSmevView> EditForm
        {
            get { return null; }
        }

        public IExecutableForm<PhysicalPerson> PhysicalPersonEditForm
        {
            get { return null; }
        }

        public IExecutableForm<JuridicalPerson> JuridicalPersonEditForm
        {
            get { return null; }
        }

        public IExecutableForm<PersonView> PersonOperationForm
        {
            get { return this; }
        }

        public IExecutableDataForm<SMEVQuestion> SMEVQuestionDataForm
        {
            get { return null; }
        }

        public void Execute(ExecuteType executeType, PersonView item = null, AfterExecuteAction<PersonView> after = null, params object[] properties)
        {
            // The ExecuteType and the after callback are dropped, so the callback never runs.
            CardPerson = item;
            CardProperties = properties;
        }

        public void Execute()
        {
        }

        public void ShowQuery(SMEVQuestion item)
        {
            ShownQuery = item;
        }

        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            // A null caption is passed on, so both overloads record and answer alike.
            return ShowMessage(message, null, button, image);
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return Answer;
        }

        public void SetWaitCursor()
        {
        }

        public void SetDefaultCursor()
        {
        }
    }
}
