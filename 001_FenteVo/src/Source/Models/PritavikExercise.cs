/*
 * Maps a PRITAVIK_EXERCISE row to a LightSpeed entity holding one required name and a read-only
 * collection of the PritavikExerciseType rows that point to it. The name is read and written
 * through Get and Set with its field-name constant.
 */
using System;
using System.Diagnostics;
using FluentValidation;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using System.ComponentModel;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity for PRITAVIK_EXERCISE, keyed by EXERCISE_ID.
	/// </summary>
	[global::System.Serializable, global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0"), global::System.ComponentModel.DataObject]
	[Table("PRITAVIK_EXERCISE", IdColumnName="EXERCISE_ID")]
	public class PritavikExercise : Entity<Int32>
	{
	    #region Fields and properties

		public const string ExerciseNameField = "ExerciseName";
 
		[DebuggerNonUserCode]
		public string ExerciseName
		{
			get { return Get(ref this._exerciseName, PritavikExercise.ExerciseNameField); }
			set { Set(ref this._exerciseName, value, PritavikExercise.ExerciseNameField); }
		}
        
        /// <summary>
        /// ValidatePresence fails on a missing or empty name and ValidateLength caps it at 100
        /// characters, so a valid name has 1 to 100 characters.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidatePresenceAttribute, global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.ColumnAttribute("EXERCISE_NAME")] private string _exerciseName;


 
		[DebuggerNonUserCode]
		public EntityCollection<PritavikExerciseType> PritavikExerciseTypes
		{
			get { return Get(this._pritavikExerciseTypes); }
		}
        
        /// <summary>
        /// Read-only collection filled through the Exercise association on PritavikExerciseType; it has
        /// no setter.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("Exercise")] private readonly EntityCollection<PritavikExerciseType> _pritavikExerciseTypes = new EntityCollection<PritavikExerciseType>();

	    #endregion
	}
}
