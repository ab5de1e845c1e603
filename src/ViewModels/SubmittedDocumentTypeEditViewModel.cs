/*
 * Edit model for one SubmittedDocumentType. Whenever it fills, it replaces Model with the database
 * row whose Id matches the item it was given.
 */
using System;

using IS.DaldeNia.Core.Data;
using System.Diagnostics;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Linq;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class SubmittedDocumentTypeEditViewModel : AbstractEditViewModel<SubmittedDocumentType, SubmittedDocumentTypeDAO, 
                                                                                          IEditView>
    {
        public SubmittedDocumentTypeEditViewModel(ExecuteType executeType, SubmittedDocumentType item, IEditView view)
            : base(executeType, item, view)
        {
        }

        protected override void ReloadAndFill(SubmittedDocumentType item)
        {
            // A null item fails the assertion with the server-not-found message.
            Trace.Assert(item != null, "На сервере не найдена запрошенная запись.");

            // Single throws InvalidOperationException if no row, or more than one row, has this
            // Id.
            Model = _context.DbSet<SubmittedDocumentType>().Where(x => x.Id == item.Id).Single();
        }
    }
}
