/*
 * A base class that raises PropertyChanged with a name taken from a lambda such as () => Name, so
 * the compiler checks the name. SetField stores a value and raises the event only when
 * EqualityComparer<T>.Default finds it different, so assigning the same value raises nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace ALVITIA.Atlas.XStreamConnect.Common.Utils
{
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged<T>(Expression<Func<T>> selectorExpression)
        {
            // The handler is copied before the null check, so a subscriber that leaves between the
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (selectorExpression == null)
            {
                throw new ArgumentNullException("selectorExpression");
            }

            MemberExpression body = selectorExpression.Body as MemberExpression;
            if (body == null)
            {
                throw new ArgumentException("The body must be amember expression");
            }
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(body.Member.Name));
            }
        }

        /// <summary>
        /// The field is assigned before the selector is checked, so a selector that is not a member
        /// access throws only after the new value is already stored.
        /// </summary>
        protected void SetField<T>(ref T field, T value, Expression<Func<T>> selectorExpression)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                OnPropertyChanged(selectorExpression);
            }
        }
    }
}
