// Stand-in for DevExpress DevExpress.XtraEditors.Repository.RepositoryItemDateEdit (commercial, not served): settings of a
// date editor; MinValue is the earliest date it takes.
using System;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private DateTime _minValue;

        public DateTime MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                OnChanged();
            }
        }

        /// <summary>Settings of the time part's editor (its buttons only).</summary>
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
    }
}
