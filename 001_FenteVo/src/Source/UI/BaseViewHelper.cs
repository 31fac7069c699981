/*
 * Generic base for view helpers. It holds a view and a model, raises change notifications through
 * ObservableObject whenever either is set, and offers an empty virtual Dispose for subclasses to
 * override.
 */
namespace FenteVo.Source.UI
{
    using System;
    using Utilities;

    public abstract class BaseViewHelper<TView, TModel> : ObservableObject, IDisposable
    {
        #region Fields

        private TView view;
        private TModel model;

        #endregion

        #region Constructors

        /// <summary>
        /// The shorter constructors chain to the two-argument one and pass default values, such as
        /// null for reference types.
        /// </summary>
        public BaseViewHelper(TView view)
            : this(view, default(TModel))
        {
        }

        public BaseViewHelper()
            : this(default(TView), default(TModel))
        {
        }

        public BaseViewHelper(TView view, TModel model)
        {
            this.View = view;
            this.Model = model;
        }

        #endregion

        #region Properties

        public TView View
        {
            get
            {
                return view;
            }
            // The notification is raised on every set, even when the value is unchanged.
            set
            {
                view = value;
                NotifyPropertyChanged("View");
            }
        }

        public TModel Model
        {
            get
            {
                return model;
            }

            set
            {
                model = value;
                NotifyPropertyChanged("Model");
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Method for cleaning up resources that for view implementation
        /// which are not able to Close() or Hide() such as embedded views
        /// </summary>
        public virtual void Dispose()
        {
        }
        #endregion
    }
}
