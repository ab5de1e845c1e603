/*
 * A notification list view that also exposes a typed edit form for Notification entities.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.Views
{
    /// <summary>
    /// Интерфейс представления оповещений
    /// </summary>
    public interface IRegisterNotificationDataView : IDataView<Notification>
    {
        IExecutableForm<Notification> AddNotificationEditForm { get; }
    }
}
