using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.SMEV.ViewModel
{
    /// <summary>
    /// Интерфейс для связи представления и заявок в СМЭВ
    /// Такое разделение интерфейса вызвано тем, чтобы снизить зависимости между представлениями (в данном случае между классами реализующими этот интерейс)
    /// </summary>
    public interface IDataSMEV : IDataView<SMEVQuestion>
    {
        /// <summary>
        /// Возвращает номер заявки
        /// </summary>
        string GetNumber { get; } 

        /// <summary>
        /// Отправка запроса в Росздравадзор
        /// </summary>
        string[] GetFederalLicenseParammetrs(string inn, string ogrn);

        /// <summary>
        /// Показать форму запроса СМЭВ
        /// </summary>
        /// <param name="item">Запрос СМЭВ</param>
        void ShowQuery(SMEVQuestion item);

        /// <summary>
        /// Returns the address data used for a request to the register.
        /// </summary>
        Core.Data.RosRegisterAddress GetRosRegisterAddress();
    }
}
