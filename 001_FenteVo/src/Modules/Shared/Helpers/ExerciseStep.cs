/*
 * Holds one exercise step: id, label, an arbitrary step object, display state (current, completed,
 * visible, level) and eight Boolean options. Display state raises change notifications through
 * ObservableObject on each set; the options can only be set inside the class. Every constructor
 * ends in the seven-argument one, which supplies defaults.
 */
using System;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Shared.Helpers {
    public class ExerciseStep : ObservableObject {

        #region Private members

        private Int32 id;
		/// <summary>
		/// The friendly name of the step.
		/// </summary>
		private String label;
		private Boolean isCompleted;
		private Boolean isVisible;
		private Boolean isCurrent;
		private Object step;
        private Int32 level;

        #endregion

        #region Constructors

        /// <summary>
        /// The parameterless form gives id 0 and a null label and step; through the chain, the step
        /// starts not current, not completed, visible, at level 1.
        /// </summary>
        public ExerciseStep() : this(0, null, null) { }

        public ExerciseStep(String label, Object step) : this(0, label, step) { }

        public ExerciseStep(Int32 id, String label, Object step) : this(id, label, step, false, false, true, 1) { }

        public ExerciseStep(Int32 id, String label, Object step, Int32 level) : this(id, label, step, false, false, true, level) { }

        /// <summary>
        /// A call with one positional Boolean after step resolves here rather than to the
        /// named-options constructor, because C# prefers the overload that needs no default
        /// arguments; passing true makes the step current.
        /// </summary>
        public ExerciseStep(Int32 id, String label, Object step, Boolean isCurrent) : this(id, label, step, isCurrent, false, true, 1) { }

        public ExerciseStep(Int32 id, String label, Object step, Boolean isCurrent, Boolean isCompleted, Boolean isVisible) : this(id, label, step, isCurrent, isCompleted, isVisible, 1) { }
		
        /// <summary>
        /// Takes the step's options by name; each one left out keeps its usual value.
        /// </summary>
        public ExerciseStep(Int32 id, String label, Object step, Boolean hasResources = false, Boolean hasIdentification = true, Boolean hasNavigation = true,
            Boolean saveOnExit = false, Boolean canGoBack = true, Boolean canGoForward = true, Boolean canProceed = true, Boolean enableReporting = true)
            : this(id, label, step) {
            // The chained constructor has already set six options to true; these lines overwrite
            // all eight with the caller's values, so only named arguments change what a caller
            // leaves out.
            HasResources = hasResources;
            HasIdentification = hasIdentification;
            HasNavigation = hasNavigation;
            SaveOnExit = saveOnExit;
            CanGoBack = canGoBack;
            CanGoForward = canGoForward;
            CanProceed = canProceed;
            EnableReporting = enableReporting;
        }

        public ExerciseStep(Int32 id, String label, Object step, Boolean isCurrent, Boolean isCompleted, Boolean isVisible, Int32 level) {
            
            this.id = id;
            this.label = label;
            this.step = step;
            this.isCurrent = isCurrent;
            this.isCompleted = isCompleted;
            this.isVisible = isVisible;
            this.level = level;
            // HasResources and SaveOnExit are not assigned and stay false, so every positional
            // constructor leaves those two false and the other six true.
            HasIdentification = HasNavigation = CanGoBack = CanGoForward = CanProceed = EnableReporting = true;

		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Each setter raises the notification on every assignment, even when the value is
		/// unchanged; the same holds for the properties below.
		/// </summary>
		public Int32 Id
		{
			get { return id; }
			set
			{
				id = value;
				NotifyPropertyChanged("Id");
			}
		}

		/// <summary>
		/// The friendly title/label of the exercise step.
		/// </summary>
		public String Label
		{
			get { return label; }
			set
			{
				label = value;
				NotifyPropertyChanged("Label");
			}
		}

		public Boolean IsCompleted
		{
			get { return isCompleted; }
			set
			{
				isCompleted = value;
				NotifyPropertyChanged("IsCompleted");
			}
		}

		public Boolean IsVisible
		{
			get { return isVisible; }
			set
			{
				isVisible = value;
				NotifyPropertyChanged("IsVisible");
			}
		}

		public Boolean IsCurrent
		{
			get { return isCurrent; }
			set
			{
				isCurrent = value;
				NotifyPropertyChanged("IsCurrent");
			}
		}

		public Object Step
		{
			get { return step; }
			set
			{
				step = value;
				NotifyPropertyChanged("Step");
			}
		}

        public Int32 Level {
            get { return level; }
            set
            {
                level = value;
                NotifyPropertyChanged("Level");
            }
        }

        /// <summary>
        /// The step's options, given by name to the constructor.
        /// </summary>
        public Boolean HasResources { get; private set; }
        /// <summary>
        /// Like HasResources, these raise no change notification when set.
        /// </summary>
        public Boolean HasIdentification { get; private set; }
        public Boolean HasNavigation { get; private set; }
        public Boolean SaveOnExit { get; private set; }
        public Boolean CanGoBack { get; private set; }
        public Boolean CanGoForward { get; private set; }
        public Boolean CanProceed { get; private set; }
        public Boolean EnableReporting { get; private set; }

		#endregion

    }

}
