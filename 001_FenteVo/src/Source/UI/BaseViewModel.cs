/*
 * Base for view models that collect validation results. FluentValidation failures become
 * ModelError entries in the Errors collection, and ErrorsVisibility maps whether any exist to
 * Visible or Collapsed for binding.
 */
using System;
using System.Collections.ObjectModel;

using FluentValidation;
using FluentValidation.Results;

using FenteVo.Source.Utilities;

namespace FenteVo.Source.UI
{
    public abstract class BaseViewModel : ObservableObject
    {
        #region Keeping track of data

        public BaseViewModel()
        {
            // Initialize the errors property
            Errors = new ObservableCollection<ModelError>();
        }

        #endregion

        #region Validation

        public void Validate<T, V>(object[] validatorArgs, T obj)
            where V : AbstractValidator<T>
        {
            // validatorArgs must match one of V's constructors, or Activator.CreateInstance throws
            // MissingMethodException.
            var validator = (AbstractValidator<T>) Activator.CreateInstance(typeof (V), validatorArgs);
            Validate(validator, obj);
        }

        public void Validate<T, V>(T obj)
            where V : AbstractValidator<T>
        {
            // Requires V to have a public parameterless constructor.
            var validator = (V) Activator.CreateInstance(typeof (V));
            Validate(validator, obj);
        }

        /// <summary>
        /// Failures are appended here and never cleared, so validating twice without ClearErrors
        /// lists each failure twice. A valid result changes nothing, including an existing error
        /// list.
        /// </summary>
        public void Validate<T>(AbstractValidator<T> validator, T obj)
        {
            var result = validator.Validate(obj);

            // Only ErrorsVisibility is announced, and HasErrors gets no notice of its own. The
            // Errors collection reports its additions through its own events.
            if (!result.IsValid)
            {
                // Add all failures
                foreach (var error in result.Errors)
                    Errors.Add(new ModelError(error.PropertyName, error.ErrorMessage, ModelErrorType.Validation));

                // Need to notify that the errors property changed
                NotifyPropertyChanged("ErrorsVisibility");
            }
        }

        public ObservableCollection<ModelError> Errors { get; set; }

        public void ClearErrors()
        {
            // Clear the errors
            Errors.Clear();

            // Notify that the errors property changed
            NotifyPropertyChanged("ErrorsVisibility");
        }

        public bool HasErrors
        {
            get { return Errors.Count > 0; }
        }

        /// <summary>
        ///     A way to expose this to a data-binding
        /// </summary>
        public System.Windows.Visibility ErrorsVisibility
        {
            get { return HasErrors ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; }
        }

        #endregion
    }
}
