using System.Collections.ObjectModel;
using Calrilio.Membership.ViewModels.Base;

namespace Calrilio.Membership.Validations
{
    /// <summary>
    /// A value typed into a form and the errors found in it; a change to the errors is raised as a
    /// change of Errors, so a label bound to the first error follows.
    /// </summary>
    public class ValidatableObject<T> : ExtendedBindableObject
    {
        private T _value;

        public ValidatableObject()
        {
            Errors.CollectionChanged += (sender, e) => OnPropertyChanged(nameof(Errors));
        }

        public T Value
        {
            get => _value;
            set => SetPropertyAndRaise(ref _value, value);
        }

        public ObservableCollection<string> Errors { get; } = new ObservableCollection<string>();

        public void Clear()
        {
            Errors.Clear();
        }
    }
}
