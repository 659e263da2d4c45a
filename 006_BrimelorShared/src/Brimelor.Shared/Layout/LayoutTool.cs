/*
 * Enumerations used by layout processing. Neither enum assigns explicit numbers, so each member's
 * value is its declaration position, and inserting a member shifts every later value.
 */
using System;

namespace Brimelor.Shared.Layout
{
	public enum LayoutDataType
	{
		Unknown,
		String,
		Integer,
		Boolean,
		Decimal,
		DateTime,
		Date,
		Array,
		Null
	}

	public enum LayoutResultType
	{
		Unknown,
		TableMissing,
		ColumnDuplicated,
		ColumnNotFound,
		UnexpectedError,
		RowIgnored,
		RowError,
		ValueAmbiguous,
		ValueMissing,
		ValueInvalid,
		ValueError,
        CustomError,
		// names 013 uses
		ValidationFaild,
		ConvertFailed,
		RowSkiped,
		RowFailed,
		TableNotFound,
		ValueFailed
	}
}
