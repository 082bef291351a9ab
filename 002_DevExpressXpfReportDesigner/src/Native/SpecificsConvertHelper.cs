/*
 * Converts between the data-browsing TypeSpecifics enum and the designer's FieldListNodeSpecifics
 * using two hand-kept lookup tables. It also tells whether a node kind stands for a report control
 * rather than data. The two tables are mirror images: each of the 17 shared kinds appears once in
 * both, so a value converted one way and back returns itself. The control kinds listed in
 * controlSpecifics are in neither table.
 */
using DevExpress.Data.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Printing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Printing.Core;
using DevExpress.Data.Browsing.Design;


namespace DevExpress.Xpf.ReportDesigner.Native {
	public static class SpecificsConvertHelper {
		/// <summary>
		/// Adding a kind to either enum needs an entry here and a matching entry in the reverse
		/// table. If a key is missing, the indexer in ToFieldListNodeSpecifics throws
		/// KeyNotFoundException.
		/// </summary>
		static readonly Dictionary<TypeSpecifics, FieldListNodeSpecifics> dictionaryByTypeSpecifics = new Dictionary<TypeSpecifics, FieldListNodeSpecifics> {
			{ TypeSpecifics.None, FieldListNodeSpecifics.None },
			{ TypeSpecifics.List, FieldListNodeSpecifics.List },
			{ TypeSpecifics.ListSource, FieldListNodeSpecifics.ListSource },
			{ TypeSpecifics.Parameters, FieldListNodeSpecifics.Parameters },
			{ TypeSpecifics.Default, FieldListNodeSpecifics.Default },
			{ TypeSpecifics.String, FieldListNodeSpecifics.String },
			{ TypeSpecifics.Int, FieldListNodeSpecifics.Int },
			{ TypeSpecifics.Float, FieldListNodeSpecifics.Float },
			{ TypeSpecifics.DateTime, FieldListNodeSpecifics.DateTime },
			{ TypeSpecifics.Bool, FieldListNodeSpecifics.Bool },
			{ TypeSpecifics.Array, FieldListNodeSpecifics.Array },
			{ TypeSpecifics.CalcDefault, FieldListNodeSpecifics.CalcDefault },
			{ TypeSpecifics.CalcString, FieldListNodeSpecifics.CalcString },
			{ TypeSpecifics.CalcInt, FieldListNodeSpecifics.CalcInt },
			{ TypeSpecifics.CalcFloat, FieldListNodeSpecifics.CalcFloat },
			{ TypeSpecifics.CalcDateTime, FieldListNodeSpecifics.CalcDateTime },
			{ TypeSpecifics.CalcBool, FieldListNodeSpecifics.CalcBool }
		};
		static readonly Dictionary<FieldListNodeSpecifics, TypeSpecifics> dictionaryByFieldListSpecifics = new Dictionary<FieldListNodeSpecifics, TypeSpecifics> {
			{ FieldListNodeSpecifics.None, TypeSpecifics.None },
			{ FieldListNodeSpecifics.List, TypeSpecifics.List },
			{ FieldListNodeSpecifics.ListSource, TypeSpecifics.ListSource },
			{ FieldListNodeSpecifics.Parameters, TypeSpecifics.Parameters },
			{ FieldListNodeSpecifics.Default, TypeSpecifics.Default },
			{ FieldListNodeSpecifics.String, TypeSpecifics.String },
			{ FieldListNodeSpecifics.Int, TypeSpecifics.Int },
			{ FieldListNodeSpecifics.Float, TypeSpecifics.Float },
			{ FieldListNodeSpecifics.DateTime, TypeSpecifics.DateTime },
			{ FieldListNodeSpecifics.Bool, TypeSpecifics.Bool },
			{ FieldListNodeSpecifics.Array, TypeSpecifics.Array },
			{  FieldListNodeSpecifics.CalcDefault, TypeSpecifics.CalcDefault },
			{  FieldListNodeSpecifics.CalcString, TypeSpecifics.CalcString },
			{  FieldListNodeSpecifics.CalcInt, TypeSpecifics.CalcInt },
			{  FieldListNodeSpecifics.CalcFloat, TypeSpecifics.CalcFloat },
			{  FieldListNodeSpecifics.CalcDateTime, TypeSpecifics.CalcDateTime },
			{  FieldListNodeSpecifics.CalcBool, TypeSpecifics.CalcBool },
		};
		/// <summary>
		/// The five node kinds that IsControl treats as report controls. None of them is a key in
		/// dictionaryByFieldListSpecifics, so ToTypeSpecifics throws for them.
		/// </summary>
		static readonly FieldListNodeSpecifics[] controlSpecifics = new[]{

			FieldListNodeSpecifics.XRLabel,
			FieldListNodeSpecifics.XRCheckBox,
			FieldListNodeSpecifics.XRLine,
			FieldListNodeSpecifics.XRPictureBox,
			FieldListNodeSpecifics.XRShape
		};


		/// <summary>
		/// A linear search over the five control kinds. Every other value, including None and all
		/// data kinds, gives false.
		/// </summary>
		public static bool IsControl(this FieldListNodeSpecifics specifics) {
			return controlSpecifics.Contains(specifics);
		}

		/// <summary>
		/// Throws KeyNotFoundException for any value that is not in the table; it does not fall
		/// back to a default.
		/// </summary>
		public static FieldListNodeSpecifics ToFieldListNodeSpecifics(this TypeSpecifics specifics) {
			return dictionaryByTypeSpecifics[specifics];
		}
		/// <summary>
		/// Throws for the control kinds and for any other value that has no entry.
		/// </summary>
		public static TypeSpecifics ToTypeSpecifics(this FieldListNodeSpecifics specifics) {
			return dictionaryByFieldListSpecifics[specifics];
		}
	}
}
