using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using DependencyProperty = System.Windows.DependencyProperty;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Base of the view models: change notification, and a unit of work the view model's DAOs
    /// share. Subclasses may keep values of registered dependency properties on it
    /// (<see cref="GetValue"/>, <see cref="SetValue"/>). It is not a WPF DependencyObject: Mono's
    /// one throws from GetHashCode, which WinForms data binding calls on the bound view model.
    /// </summary>
    public abstract class AbstractViewModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>The unit of work of this view model; disposed with it.</summary>
        protected UnitOfWork _context;

        private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

        protected AbstractViewModel()
        {
            _context = new UnitOfWork();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>A DAO of the given type over this view model's unit of work.</summary>
        protected T GetDAO<T>()
            where T : class
        {
            return (T)Activator.CreateInstance(typeof(T), _context);
        }

        /// <summary>
        /// Whether the signed-in inspector holds the right ("IN" add, "UP" edit, "DL" delete) on records of
        /// type T; rights are kept per inspector and action, the same for every type.
        /// </summary>
        protected bool UserHasRights<T>(string right)
        {
            return Current.HasRight(right);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(GetMemberName(property.Body));
        }

        /// <summary>The name of the property or field the expression reads.</summary>
        private protected static string GetMemberName(Expression body)
        {
            var unary = body as UnaryExpression;
            if (unary != null)
            {
                body = unary.Operand;
            }
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>Whether the record belongs to an inspectorate other than the user's (by its Inspectorate_Id, if it has one).</summary>
        private protected static bool IsOfOtherInspectorate(DomainObject item)
        {
            PropertyDescriptor property = item == null ? null : TypeDescriptor.GetProperties(item)["Inspectorate_Id"];
            object value = property == null ? null : property.GetValue(item);
            return value != null && Convert.ToInt64(value) != Current.Inspectorate_Id;
        }

        /// <summary>The value of a dependency property on this view model, or its default value.</summary>
        public object GetValue(DependencyProperty property)
        {
            object value;
            return _values.TryGetValue(property, out value) ? value
                : property.DefaultMetadata == null ? null : property.DefaultMetadata.DefaultValue;
        }

        public void SetValue(DependencyProperty property, object value)
        {
            _values[property] = value;
        }

        public virtual void Dispose()
        {
            _context.Dispose();
        }
    }
}
