/*
 * The view model under test calls this fake, and tests then read its fields back. ShowMessage
 * records every message. It answers OK to OK-only boxes and Answer to any other box. The four edit
 * and print forms are RecordingForm instances that keep the arguments of the last Execute. The
 * remaining forms return null.
 */
using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// A person register view without a window: records the messages and the forms the view model opens,
    /// and answers every question with <see cref="Answer"/>.
    /// </summary>
    public class FakePersonDataView : IPersonDataView
    {
        /// <summary>
        /// Returned only for boxes with buttons other than OK. A test sets No to take the refusing
        /// branch.
        /// </summary>
        public MessageBoxResult Answer = MessageBoxResult.Yes;
        public readonly List<string> Messages = new List<string>();
        public readonly RecordingForm<PhysicalPerson> Physical = new RecordingForm<PhysicalPerson>();
        public readonly RecordingForm<JuridicalPerson> Juridical = new RecordingForm<JuridicalPerson>();
        public readonly RecordingForm<PaymentDocument> PaymentOrder = new RecordingForm<PaymentDocument>();
        public readonly RecordingForm<PaymentDocument> Receipt = new RecordingForm<PaymentDocument>();

        public IExecutableForm<PhysicalPerson> PhysicalPersonEditForm { get { return Physical; } }
        public IExecutableForm<JuridicalPerson> JuridicalPersonEditForm { get { return Juridical; } }
        public IExecutableForm<PaymentDocument> PrintPaymentPP { get { return PaymentOrder; } }
        public IExecutableForm<PaymentDocument> PrintPaymentKV { get { return Receipt; } }
        public IExecutableForm<PersonView> PersonOperationForm { get { return null; } }
        public IExecutableForm<PersonView> EditForm { get { return null; } }
        public IExecutableDataForm LoadFromExcelPhysicalPerson { get { return null; } }
        public IExecutableDataForm<GuardControl> LoadFormGeneralNotesForGControl { get { return null; } }
        public IExecutableDataForm<SMEVQuestion> SMEVQuestionDataForm { get { return null; } }
        /// <summary>
        /// A new empty list on each call, so the view never reports visible rows and additions to
        /// it are lost.
        /// </summary>
        public List<PersonView> VisibleRows { get { return new List<PersonView>(); } }

        public IExecutableForm<GuardControl> SetGuardControl(PersonView personView = null)
        {
            return null;
        }

        public void UpdateDataTable()
        {
        }

        /// <summary>
        /// Passes a null caption, so both overloads record into the same list.
        /// </summary>
        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            return ShowMessage(message, null, button, image);
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // For example, YesNo with Answer set to No gives No, while OK always gives OK.
            return button == MessageBoxButton.OK ? MessageBoxResult.OK : Answer;
        }

        public void SetWaitCursor()
        {
        }

        public void SetDefaultCursor()
        {
        }

        /// <summary>An edit form that only records how it was last opened.</summary>
        public class RecordingForm<T> : IExecutableForm<T>
        {
            /// <summary>
            /// Null until the first Execute. Each later call overwrites all three fields.
            /// </summary>
            public ExecuteType? Type;
            public T Item;
            public object[] Properties;

            public void Execute(ExecuteType executeType, T item = default(T), AfterExecuteAction<T> after = null, params object[] properties)
            {
                Type = executeType;
                Item = item;
                // With no extra arguments, params gives an empty array here, not null.
                Properties = properties;
            }

            /// <summary>
            /// Records nothing, so the last opening stays as it was.
            /// </summary>
            public void Execute()
            {
            }
        }
    }
}
