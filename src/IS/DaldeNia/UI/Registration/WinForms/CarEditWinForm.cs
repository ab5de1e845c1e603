/*
 * Shows one machine in a modal dialog of read-only text boxes built when Execute runs; each
 * AddField puts a caption and a box at the height in _top and moves it one row down.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The car card in its plainest form: the machine's data, read-only.
    /// </summary>
    public class CarEditWinForm : AbstractWinForm, IExecutableForm<CarView>
    {
        /// <summary>
        /// Top of the next row; seven fields 30 pixels apart put the last at 192, inside the
        /// 230-pixel client height.
        /// </summary>
        private int _top = 12;

        public CarEditWinForm()
        {
            Text = "Карточка ТС";
            ClientSize = new Size(420, 230);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        /// <summary>Shows the machine; the kind of opening and the callback do not matter for a read-only card.</summary>
        public void Execute(ExecuteType executeType, CarView item = null, AfterExecuteAction<CarView> after = null, params object[] properties)
        {
            // With no machine nothing is added and no dialog opens.
            if (item == null)
            {
                return;
            }
            AddField("Марка", item.Mark);
            AddField("Заводской номер", item.FactoryNumber);
            AddField("Гос. номер", item.RegistrationNumber);
            AddField("Дата регистрации", item.RegistrationDate.HasValue ? item.RegistrationDate.Value.ToShortDateString() : null);
            AddField("Зарегистрирована", item.IsActive ? "да" : "нет");
            AddField("В угоне", item.IsStolen ? "да" : "нет");
            AddField("ПСМ/СВР выбракован", item.IsPsmSvrDiscarded ? "да" : "нет");
            // The after callback and the properties are never used, so the caller gets nothing
            // back.
            ShowDialog();
        }

        public void Execute()
        {
        }

        /// <summary>
        /// _top is never reset, so a second Execute on the same form adds its rows below the first
        /// ones.
        /// </summary>
        private void AddField(string caption, string value)
        {
            Controls.Add(new LabelControl { Text = caption + ":", Location = new Point(12, _top + 3), AutoSize = true });
            TextEdit edit = new TextEdit { Location = new Point(160, _top), Width = 240, Name = caption };
            edit.Properties.ReadOnly = true;
            edit.EditValue = value;
            Controls.Add(edit);
            _top += 30;
        }
    }
}
