/*
 * Holds application-wide state in static properties, so every caller shares one copy of the
 * selected utility, the current exercise, its folders and save progress. Values persist until
 * reassigned.
 */
using FenteVo.Source.Constants;

namespace FenteVo.Source.Models
{
    public static class ApplicationModel
    {
        static ApplicationModel()
        {
        }

        #region Public Properties
        public static PritavikUtility Utility { get; set; }
        public static string ExerciseTitle { get; set; }
        public static string DocumentTempFolder { get; set; }
        public static string DocumentDynamicFolder { get; set; }
        public static ExerciseType ExerciseType { get; set; }
        public static Exercise Exercise { get; set; }

        /// <summary>
        /// True only when a utility is assigned and its Id is non-zero, so an object with Id 0
        /// counts as no selection.
        /// </summary>
        public static bool IsUtilitySelected
        {
            get { return Utility != null && Utility.Id != 0; }
        }

        #region Properties used to save
        public static bool IsSaveMode { get; set; }
        public static int SaveStep { get; set; }
        
        public static int ExerciseId { get; set; }
        #endregion

        public static bool FromExercise { get; set; }
        #endregion
    }
}
