/*
 * Asks the user for the number of a certificate or declaration to query, and hands it back to the
 * caller through a callback. The constructor records whether a certificate or a declaration is
 * wanted and hides the format explanation. Choosing a form in comboBox1 runs GetMask, which uses
 * that choice and IsCertificate to pick one of four format hints and regular-expression input
 * masks for teNumber. Pressing OK checks that text was entered, calls GetNumberMethod (which can
 * read the value through NumberCertificate) and closes the window with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Operation.SMEV.WinForms
{
    /// <summary>
    /// Окно для запроса сертификата в Росаккредитации
    /// </summary>
    public partial class RosAccreditationQueryWinForm : UI.Common.WinForms.AbstractWinForm
    {
        /// <summary>
        /// Делегат метода, вызываемого при подтверждении номера
        /// </summary>
        public delegate void GetNumber();

        /// <summary>
        /// Метод, который вызываем при подтверждении номера перед закрытием окна
        /// </summary>
        public GetNumber GetNumberMethod;
        /// <summary>
        /// Признак, что запрашивается сертификат (иначе декларация)
        /// </summary>
        private bool IsCertificate;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="isCertificate"></param>
        public RosAccreditationQueryWinForm(bool isCertificate)
        {
            // The designer controls are created here, so this call must come before the lines
            // below that touch labelControl3 and labelControl4.
            InitializeComponent();
            IsCertificate = isCertificate;

            // Replaces the designer's sample number with the bare prefix and hides the
            // explanation, so no format is suggested and no mask is set until a form is picked in
            // comboBox1.
            labelControl3.Text = "Номер документа имеет вид";
            labelControl4.Visible = false;
        }

        /// <summary>
        /// Chooses the input format from the combo text and IsCertificate. Each of the four
        /// branches sets the sample line, a RegEx mask on teNumber and the field-by-field
        /// explanation, then shows the explanation, clears the entered number and returns.
        /// </summary>
        public void GetMask()
        {
            // Matches the exact item strings added in the designer; any other text, such as
            // something typed into the combo, reaches the error message at the end.
            if (comboBox1.Text == "ТАМОЖЕННОГО СОЮЗА")
            {
                if (IsCertificate)
                {
                    labelControl3.Text = "Номер документа имеет вид ТС RU С-UZ.ДМ94.А.02112";
                    // Two alternatives: the plain number, or the same number followed by a slash
                    // and two digits. For example, ТС RU С-UZ.ДМ94.А.02112 matches the first and
                    // ТС RU С-UZ.ДМ94.А.02112/01 the second.
                    teNumber.Properties.Mask.EditMask =
                                "([Т]{1}[С]{1} [A-Z]{2} [С]{1}-[A-Z]{2}\\.[А-Я]{2}[0-9]{2}\\.[А,В]{1}\\.[0-9]{5})|" +
                                "([Т]{1}[С]{1} [A-Z]{2} [С]{1}-[A-Z]{2}\\.[А-Я]{2}[0-9]{2}\\.[А,В]{1}\\.[0-9]{5}\\/[0-9]{2})";
                    teNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    labelControl4.Text = "Где ТС - Таможенный союз (кириллица)"
                                      + Environment.NewLine +
                                         "RU - Код государства (латиница)"
                                      + Environment.NewLine +
                                         "С-пренадлежность к сертификату (кириллица)"
                                      + Environment.NewLine +
                                         "UZ - код страны расположения организации (латиница)"
                                      + Environment.NewLine +
                                         "ДМ94 - код органа (кириллица)"
                                      + Environment.NewLine +
                                         "А - код типа объекта сертификации (кириллица)"
                                      + Environment.NewLine +
                                         "02112 - порядковый номер (от 00001 до 99999)";
                    labelControl4.Visible = true;
                    // Clears the field because text entered under the previous mask may not fit
                    // the new one.
                    teNumber.Text = string.Empty;
                    return;
                }
                // Declarations of this form differ from certificates by the Latin N after ТС and
                // by Д in place of С.
                labelControl3.Text = "Номер документа имеет вид ТС N RU Д-CN.АВ24.В.01050";
                teNumber.Properties.Mask.EditMask =
                            "([Т]{1}[С]{1} [N]{1} [A-Z]{2} [Д]{1}-[A-Z]{2}\\.[А-Я]{2}[0-9]{2}\\.[А,В]{1}\\.[0-9]{5})|" +
                            "([Т]{1}[С]{1} [N]{1} [A-Z]{2} [Д]{1}-[A-Z]{2}\\.[А-Я]{2}[0-9]{2}\\.[А,В]{1}\\.[0-9]{5}\\/[0-9]{2})";
                teNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                labelControl4.Text = "Где ТС - Таможенный союз (кириллица)"
                                  + Environment.NewLine +
                                     "Символ N (латиница)"
                                  + Environment.NewLine +
                                     "RU - Код государства (латиница)"
                                  + Environment.NewLine +
                                     "Д-принадлежности номера к декларации (кириллица)"
                                  + Environment.NewLine +
                                     "CN - код страны расположения организации (латиница)"
                                  + Environment.NewLine +
                                     "АВ24 - код органа (кириллица)"
                                  + Environment.NewLine +
                                     "В - код типа объекта сертификации (кириллица)"
                                  + Environment.NewLine +
                                     "01050 - порядковый номер (от 00001 до 99999)";
                labelControl4.Visible = true;
                teNumber.Text = string.Empty;
                return;
            }
            else if (comboBox1.Text == "ТЕХНИЧЕСКИХ РЕГЛАМЕНТОВ РФ")
            {
                if (IsCertificate)
                {
                    labelControl3.Text = "Номер документа имеет вид С-CN.АИ14.А.06059";
                    // Without the customs union prefix the number starts directly with С, as in
                    // С-CN.АИ14.А.06059 or, with a suffix, С-CN.АИ14.А.06059/02.
                    teNumber.Properties.Mask.EditMask =
                           "([С]{1}-[A-Z]{2}\\.[А-Я]{2}[0-9]{2}\\.[А,В]{1}\\.[0-9]{5})|([С]{1}-[A-Z]{2}\\.[А-Я]{2}[0-9]{2}\\.[А,В]{1}\\.[0-9]{5}\\/[0-9]{2})";
                    teNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    labelControl4.Text = "Где С-пренадлежность к сертификату (кириллица)"
                                      + Environment.NewLine +
                                         "CN - код страны расположения организации (латиница)"
                                      + Environment.NewLine +
                                         "АИ14 - код органа (кириллица)"
                                      + Environment.NewLine +
                                         "А - код типа объекта сертификации (кириллица)"
                                      + Environment.NewLine +
                                         "06059 - порядковый номер (от 00001 до 99999)";
                    labelControl4.Visible = true;
                    teNumber.Text = string.Empty;
                    return;
                }
                // Same pattern as the certificate branch above with Д as the first letter, for
                // example Д-CN.ПБ71.В.01407.
                labelControl3.Text = "Номер документа имеет вид Д-CN.ПБ71.В.01407";
                teNumber.Properties.Mask.EditMask =
                       "([Д]{1}-[A-Z]{2}\\.[А-Я]{2}[0-9]{2}\\.[А,В]{1}\\.[0-9]{5})|([Д]{1}-[A-Z]{2}\\.[А-Я]{2}[0-9]{2}\\.[А,В]{1}\\.[0-9]{5}\\/[0-9]{2})";
                teNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                labelControl4.Text = "Где Д-принадлежности номера к декларации (кириллица)"
                                  + Environment.NewLine +
                                     "CN - код страны расположения организации (латиница)"
                                  + Environment.NewLine +
                                     "ПБ71 - код органа (кириллица)"
                                  + Environment.NewLine +
                                     "В - код типа объекта декларирования (кириллица)"
                                  + Environment.NewLine +
                                     "01407 - порядковый номер (от 00001 до 99999)";
                labelControl4.Visible = true;
                teNumber.Text = string.Empty;
                return;
            }
            else
            {
                // Only shows a message; the previous mask, hint and entered text stay as they
                // were.
                UI.Common.MdiManager.ShowMessage("Неверный тип", "Ошибка при выборе формата", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
            }
        }

        /// <summary>
        /// Номер сертификата
        /// </summary>
        public string NumberCertificate
        {
            get { return teNumber.Text; }
        }

        /// <summary>
        /// Обработчик сщбытия нажатия кнопки ОК
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty; the window stays open and the callback is not
            // run.
            if (string.IsNullOrWhiteSpace(NumberCertificate))
            {
                ShowMessage("Для выполнения запроса необходимо указать номер.",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                return;
            }
            // The caller must assign GetNumberMethod before OK is pressed, since invoking an
            // unassigned delegate throws a NullReferenceException. It runs while the window is
            // still open, so it can read NumberCertificate from teNumber.
            GetNumberMethod.Invoke();

            // Setting DialogResult before Close lets a caller that opened the window with
            // ShowDialog see OK once it returns.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Обработчик смены формы сертификата
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetMask();
        }
    }

}
