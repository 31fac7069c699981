using System;
using System.ComponentModel;

using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity for the PRITAVIK_FFS_CCS_DETAIL_COMPLAIN table. Its id column is named
	/// FFS_CCS_DETAIL_COMPLAIN, with no _ID suffix, and this name must match the table schema.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	/// <summary>
	/// No documentation was provided for this table.
	/// </summary>
	[global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_FFS_CCS_DETAIL_COMPLAIN", IdColumnName="FFS_CCS_DETAIL_COMPLAIN")]
	[global::System.Serializable()]
	[DataObject]
	public class PritavikFfsCcsDetailComplain : Entity<int>
	{
		/// <summary>
		/// Defines the field name for the <see cref="ComplainNumber" /> property.
		/// </summary>
		public const string ComplainNumberField = "ComplainNumber";
		
		/// <summary>
		/// Defines the field name for the <see cref="Problem" /> property.
		/// </summary>
		public const string ProblemField = "Problem";
		
		/// <summary>
		/// Defines the field name for the <see cref="Location" /> property.
		/// </summary>
		public const string LocationField = "Location";
		
		/// <summary>
		/// Defines the field name for the <see cref="Time" /> property.
		/// </summary>
		public const string TimeField = "Time";
		
		/// <summary>
		/// Defines the field name for the <see cref="FfsCcsDetailId" /> property.
		/// </summary>
		public const string FfsCcsDetailIdField = "FfsCcsDetailId";
		
		/// <summary>
		/// Paired by name with the PritavikFfsCcsDetailComplains collection on PritavikFfsCcsDetail.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this association.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsCcsDetailComplains")]
		private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikFfsCcsDetail> _ffsCcsDetail = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikFfsCcsDetail>();

		/// <summary>
		/// Runs before each save and drops the date from Time. For example, 9 Oct 08:00:59 becomes
		/// 1 Jan 1900 08:00:59. Milliseconds are lost, and a null value is left untouched.
		/// </summary>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// Assigning through the property marks the change for tracking, so the normalised
			// value is what gets saved.
			if (Time != null) Time = new DateTime(1900, 1, 1, Time.Value.Hour, Time.Value.Minute, Time.Value.Second);

			// The base validation runs after the normalisation, so it sees the stored value.
			base.OnValidating(e);
		}

		#region Public Properties

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::FenteVo.Source.Models.PritavikFfsCcsDetail FfsCcsDetail
		{
			get { return Get(_ffsCcsDetail); }
			set { Set(_ffsCcsDetail, value); }
		}


		/// <summary>
		/// Non-nullable. It stays 0 until it is assigned.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Int16 @ComplainNumber
		{
			get { return Get(ref _complainNumber, "ComplainNumber"); }
			set { Set(ref _complainNumber, value, "ComplainNumber"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @Problem
		{
			get { return Get(ref _problem, "Problem"); }
			set { Set(ref _problem, value, "Problem"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @Location
		{
			get { return Get(ref _location, "Location"); }
			set { Set(ref _location, value, "Location"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Nullable<System.DateTime> Time
		{
			get { return Get(ref _time, "Time"); }
			set { Set(ref _time, value, "Time"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Int32 @FfsCcsDetailId
		{
			get { return Get(ref _ffsCcsDetailId, "FfsCcsDetailId"); }
			set { Set(ref _ffsCcsDetailId, value, "FfsCcsDetailId"); }
		}
		#endregion

		#region Column Mappings

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("COMPLAIN_NUMBER")]
		private System.Int16 _complainNumber;

		/// <summary>
		/// Mapped by naming convention, since there is no Column attribute. Validation allows up to
		/// 500 characters.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 500)]
		private System.String _problem;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
		private System.String _location;

		/// <summary>
		/// Mapped by convention. After validation, only the time of day is kept.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		private System.Nullable<System.DateTime> _time;

		/// <summary>
		/// Foreign key that mirrors the FfsCcsDetail association.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("FFS_CCS_DETAIL_ID")]
		private System.Int32 _ffsCcsDetailId;
		#endregion
	}
}
