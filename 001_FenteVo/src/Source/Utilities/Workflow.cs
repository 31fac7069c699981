/*
 * Keeps an ordered list of steps and a cursor index for stepping forward and back. Predicate
 * lookups take the first match. Inserts and removals leave the cursor index unchanged, so it then
 * names whatever step sits at that position.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
namespace FenteVo.Source.Utilities {

    public class Workflow<T> {

        private Int32 current;
        private ObservableCollection<T> items;

        public Workflow() {
            items = new ObservableCollection<T>();
            current = 0;
        }

        public void AddStep(T s) {
            items.Add(s);
        }

        public void InsertStep(int index, T s) {
            items.Insert(index, s);
        }

        public Boolean ContainsStep(Func<T, Boolean> predicate) {
            return GetStep(predicate) != null;
        }

        public void RemoveStep(T s) {
            items.Remove(s);
        }

        public void RemoveStep(Func<T, Boolean> predicate) {
            items.Remove(GetStep(predicate));
        }

        public T GetStep(Func<T, Boolean> predicate) {
            return items.FirstOrDefault(predicate);
        }

        public Int32 GetIndexOf(Func<T, Boolean> predicate) {
            return items.IndexOf(GetStep(predicate));
        }

        public T GetStep(Int32 index) {
            return items[index];
        }

        public T GetCurrentStep() {
            // Throws when the list is empty, since the cursor starts at 0.
            return items[current];
        }

        public void SetCurrentStep(T item) {
            // An item not in the list sets the cursor to -1; GetCurrentStep then throws, while
            // NextStep moves to the first step because -1 + 1 < StepCount.
            current = items.IndexOf(item);
        }

        public void SetCurrentStep(Func<T, Boolean> predicate) {
            SetCurrentStep(items.FirstOrDefault(predicate));
        }

        public T NextStep() {
            // Pre-increment moves the cursor before indexing: with three steps at cursor 1, this
            // returns items[2] and leaves cursor 2, after which IsNextStepAvailable is false.
            if (IsNextStepAvailable)
                return items[++current];
            throw new Exception("Next step is not available.");
        }

        public T PreviousStep() {
            if (IsPreviousStepAvailable)
                return items[--current];
            throw new Exception("Previous step is not available.");
        }

        #region Public properties

        public Boolean IsNextStepAvailable
        {
            get { return current + 1 < items.Count; }
        }

        public Boolean IsPreviousStepAvailable
        {
            get { return current - 1 >= 0; }
        }

        public Int32 CurrentStep
        {
            get { return current; }
            // The setter does no range check; a value outside the list makes GetCurrentStep throw.
            set { current = value; }
        }

        public Int32 StepCount
        {
            get { return items.Count; }
        }

        public IEnumerable<T> Steps
        {
            get { return items.AsEnumerable(); }
        }

        #endregion

    }

}
