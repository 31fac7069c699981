using System;
using System.ComponentModel;

using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity for the PRITAVIK_FFS_PHS_DETAIL_COMPLAIN table, keyed by FFS_PHS_DETAIL_COMPLAIN_ID. Each
	/// row is one complaint under a PritavikFfsPhsDetail.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	/// <summary>
	/// No documentation was provided for this table.
	/// </summary>
	[global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_FFS_PHS_DETAIL_COMPLAIN", IdColumnName="FFS_PHS_DETAIL_COMPLAIN_ID")]
	[global::System.Serializable()]
	[DataObject]
	public class PritavikFfsPhsDetailComplain : Entity<int>
	{
		/// <summary>
		/// Defines the field name for the <see cref="CaseNumber" /> property.
		/// </summary>
		public const string CaseNumberField = "CaseNumber";
		
		/// <summary>
		/// Defines the field name for the <see cref="Symptom" /> property.
		/// </summary>
		public const string SymptomField = "Symptom";
		
		/// <summary>
		/// Defines the field name for the <see cref="Location" /> property.
		/// </summary>
		public const string LocationField = "Location";
		
		/// <summary>
		/// Defines the field name for the <see cref="Time" /> property.
		/// </summary>
		public const string TimeField = "Time";
		
		/// <summary>
		/// Defines the field name for the <see cref="FfsPhsDetailId" /> property.
		/// </summary>
		public const string FfsPhsDetailIdField = "FfsPhsDetailId";
		
		/// <summary>
		/// Paired by name with the PritavikFfsPhsDetailComplains collection on PritavikFfsPhsDetail.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this association.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsPhsDetailComplains")]
		private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikFfsPhsDetail> _ffsPhsDetail = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikFfsPhsDetail>();

		/// <summary>
		/// Runs before each save and keeps only the time of day in Time. For example, 2 Jun
		/// 17:45:10.250 becomes 1 Jan 1900 17:45:10. A null value is skipped.
		/// </summary>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// Assigning through the property means the change is tracked, so the normalised value
			// is the one that gets saved.
			if (Time != null) Time = new DateTime(1900, 1, 1, Time.Value.Hour, Time.Value.Minute, Time.Value.Second);

			// The base validation has to run after the normalisation, so that it checks the stored
			// form.
			base.OnValidating(e);
		}

		#region Public Properties

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::FenteVo.Source.Models.PritavikFfsPhsDetail FfsPhsDetail
		{
			get { return Get(_ffsPhsDetail); }
			set { Set(_ffsPhsDetail, value); }
		}


		/// <summary>
		/// Non-nullable, so an unset value defaults to 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Int16 @CaseNumber
		{
			get { return Get(ref _caseNumber, "CaseNumber"); }
			set { Set(ref _caseNumber, value, "CaseNumber"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @Symptom
		{
			get { return Get(ref _symptom, "Symptom"); }
			set { Set(ref _symptom, value, "Symptom"); }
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
		public System.Int32 @FfsPhsDetailId
		{
			get { return Get(ref _ffsPhsDetailId, "FfsPhsDetailId"); }
			set { Set(ref _ffsPhsDetailId, value, "FfsPhsDetailId"); }
		}
		#endregion

		#region Column Mappings

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("CASE_NUMBER")]
		private System.Int16 _caseNumber;

		/// <summary>
		/// There is no Column attribute, so the column is mapped by naming convention. Validation
		/// allows up to 500 characters.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 500)]
		private System.String _symptom;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
		private System.String _location;

		/// <summary>
		/// Mapped by naming convention. Only the time-of-day part survives validation.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		private System.Nullable<System.DateTime> _time;

		/// <summary>
		/// Foreign key that mirrors the FfsPhsDetail association.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("FFS_PHS_DETAIL_ID")]
		private System.Int32 _ffsPhsDetailId;
		#endregion
	}
}
