using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// How the registers open a person's card: the program sets <see cref="CallbackEventHandler"/>
    /// at start; it gets the person and the page of the card to open.
    /// </summary>
    public static class ShowPersonCallback
    {
        public static Action<PersonView, PersonOperationPage> CallbackEventHandler { get; set; }
    }
}
