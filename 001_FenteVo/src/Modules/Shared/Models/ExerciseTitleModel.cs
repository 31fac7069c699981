/*
 * Form state for naming a new exercise: a title plus a list of exercise types whose IsChecked
 * flags mark the choice. Only ExerciseTypeList raises a change notification.
 */
using System.Collections.Generic;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Models
{
    public class ExerciseTitleModel : BaseViewModel
    {
        public ExerciseTitleModel()
        {
        }

        public string Title { get; set; }

        private List<PritavikExerciseType> exerciseTypeList;

        public List<PritavikExerciseType> ExerciseTypeList
        {
            get { return exerciseTypeList; }
            set
            {
                exerciseTypeList = value;
                NotifyPropertyChanged("ExerciseTypeList");
            }
        }
    }
}
