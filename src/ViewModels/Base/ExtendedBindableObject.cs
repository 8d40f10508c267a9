/*
 * Adds change-notification helpers to Xamarin.Forms bindable objects. SetPropertyAndRaise assigns
 * a backing field and raises PropertyChanged only when the value differs. RaisePropertyChanged
 * takes the property name from a lambda such as () => ExpirationDate instead of a string.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Xamarin.Forms;

namespace Calrilio.Membership.ViewModels.Base
{
    public abstract class ExtendedBindableObject:BindableObject
    {
        public bool SetPropertyAndRaise<T>(ref T target, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // object.Equals treats two nulls as equal, so setting null over null returns false and
            // raises nothing.
            if (object.Equals(target, value))
                return false;

            target = value;
            this.OnPropertyChanged(propertyName);

            return true;
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var name = GetMemberInfo(property).Name;
            this.OnPropertyChanged(name);
        }

        private MemberInfo GetMemberInfo(Expression expression)
        {
            MemberExpression memberExpression;
            var lambdaExpression = (LambdaExpression)expression;

            // When the lambda body is a conversion node such as a boxing cast, the member access
            // sits in its operand.
            if (lambdaExpression.Body is UnaryExpression)
            {
                var unaryExpression = (UnaryExpression)lambdaExpression.Body;
                memberExpression = (MemberExpression)unaryExpression.Operand;
            }
            else
            {
                memberExpression = (MemberExpression)lambdaExpression.Body;
            }

            return memberExpression.Member;
        }
    }
}
