using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Operation.USMT
{
    /// <summary>
    /// Найденная карточка учета в регионе
    /// </summary>
    public class FakeUSMTCarFoundDataWinForm : AbstractDataWinForm<CarView>
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public FakeUSMTCarFoundDataWinForm()
        {

        }
    }
}
