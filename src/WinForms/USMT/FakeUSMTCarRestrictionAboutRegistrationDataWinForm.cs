/*
 * Declares an empty form class whose behavior all comes from its generic base form.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Operation.WinForms.USMT
{
    /// <summary>
    /// Adds no members, so the base form does all the work with this view type.
    /// </summary>
    public class FakeUSMTCarRestrictionAboutRegistrationDataWinForm : AbstractDataWinForm<USMTCarRestrictionAboutRegistrationView>
    {
    }
}
