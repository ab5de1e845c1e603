// Stand-in for DevExpress DevExpress.XtraEditors.Repository.RepositoryItem (commercial, not served): the settings
// ("Properties") of an editor; a change made outside BeginInit/EndInit is applied to the editor at once.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        private int _initCount;

        public string Name { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                OnChanged();
            }
        }

        /// <summary>Set by the owning editor: applies the settings to it.</summary>
        internal Action Changed { get; set; }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0 && --_initCount == 0)
            {
                OnChanged();
            }
        }

        protected void OnChanged()
        {
            if (_initCount == 0)
            {
                Changed?.Invoke();
            }
        }
    }
}
