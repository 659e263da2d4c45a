/*
 * Holds a set of search criteria for processing-file records as plain get/set properties, with no
 * logic of its own. Most criteria use nullable types, so null can mark a criterion that was left
 * unset. IdProcessingFile and IdTableByProcessType are plain ints that start at 0. Several fields
 * come in From/To pairs that bound a range on data length, size in KB and modification time. Two
 * fields get defaults at construction: the upper modification-time bound and the culture string.
 */
using System;

namespace SupplyTrack.Objects
{
	public class ProcessingFilesFinder
	{
		#region Miembros de ProcessingFilesFinder

		/// <summary>
		/// The backing fields are protected rather than private, so a subclass can read or set any
		/// criterion directly without going through its property.
		/// </summary>
		protected int idProcessingFile;
		public int IdProcessingFile
		{
			get { return idProcessingFile; }
			set { idProcessingFile = value; }
		}

		protected int? idProcessType;
		public int? IdProcessType
		{
			get { return idProcessType; }
			set { idProcessType = value; }
		}

		protected string processType;
		public string ProcessType
		{
			get { return processType; }
			set { processType = value; }
		}

		protected string processStatusType;
		public string ProcessStatusType
		{
			get { return processStatusType; }
			set { processStatusType = value; }
		}

		protected int? idCompany;
		public int? IdCompany
		{
			get { return idCompany; }
			set { idCompany = value; }
		}

		protected long? dataLengthFrom;
		public long? DataLengthFrom
		{
			get { return dataLengthFrom; }
			set { dataLengthFrom = value; }
		}

		protected long? dataLengthTo;
		public long? DataLengthTo
		{
			get { return dataLengthTo; }
			set { dataLengthTo = value; }
		}

		protected string uploaderUser;
		public string UploaderUser
		{
			get { return uploaderUser; }
			set { uploaderUser = value; }
		}

		protected DateTime? modificationTimeFrom;
		public DateTime? ModificationTimeFrom
		{
			get { return modificationTimeFrom; }
			set { modificationTimeFrom = value; }
		}

		/// <summary>
		/// This default is captured once, when the instance is constructed, not when the property
		/// is read. An object built at 10:00 and used at 10:05 still holds 10:00 unless the
		/// property is reassigned. Assigning null clears the default.
		/// </summary>
		protected DateTime? modificationTimeTo = DateTime.UtcNow;
		public DateTime? ModificationTimeTo
		{
			get { return modificationTimeTo; }
			set { modificationTimeTo = value; }
		}

		/// <summary>
		/// Each status flag has three states (true, false or null), and each is stored on its own.
		/// Several flags can therefore be set at once on one object, and nothing here makes them
		/// exclude each other.
		/// </summary>
		protected bool? isCompleted;
		public bool? IsCompleted
		{
			get { return isCompleted; }
			set { isCompleted = value; }
		}

		protected bool? isProcessing;
		public bool? IsProcessing
		{
			get { return isProcessing; }
			set { isProcessing = value; }
		}

		protected bool? isPaused;
		public bool? IsPaused
		{
			get { return isPaused; }
			set { isPaused = value; }
		}

		protected bool? isQueued;
		public bool? IsQueued
		{
			get { return isQueued; }
			set { isQueued = value; }
		}

		protected bool? isNotStarted;
		public bool? IsNotStarted
		{
			get { return isNotStarted; }
			set { isNotStarted = value; }
		}

		protected bool? isCancelled;
		public bool? IsCancelled
		{
			get { return isCancelled; }
			set { isCancelled = value; }
		}

		/// <summary>
		/// The culture name defaults to en-US, so a caller must overwrite it to carry any other
		/// culture.
		/// </summary>
		protected string culture = "en-US";
		public string Culture
		{
			get { return culture; }
			set { culture = value; }
		}

		/// <summary>
		/// This KB pair is stored separately from DataLengthFrom and DataLengthTo above, and
		/// nothing in this class keeps the two pairs consistent with each other.
		/// </summary>
		protected long? processingFileLengthKBFrom;
		public long? ProcessingFileLengthKBFrom
		{
			get { return processingFileLengthKBFrom; }
			set { processingFileLengthKBFrom = value; }
		}

		protected long? processingFileLengthKBTo;
		public long? ProcessingFileLengthKBTo
		{
			get { return processingFileLengthKBTo; }
			set { processingFileLengthKBTo = value; }
		}

		protected string tableName;
		public string TableName
		{
			get { return tableName; }
			set { tableName = value; }
		}

		protected string userName;
		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		protected string numeroEntidad;
		public string NumeroEntidad
		{
			get { return numeroEntidad; }
			set { numeroEntidad = value; }
		}

		protected string nombreCorto;
		public string NombreCorto
		{
			get { return nombreCorto; }
			set { nombreCorto = value; }
		}

		protected string processStatusSTR;
		public string ProcessStatusSTR
		{
			get { return processStatusSTR; }
			set { processStatusSTR = value; }
		}

		protected DateTime? lastModificationDateUTC;
		public DateTime? LastModificationDateUTC
		{
			get { return lastModificationDateUTC; }
			set { lastModificationDateUTC = value; }
		}

		protected int? idProcessParent;
		public int? IdProcessParent
		{
			get { return idProcessParent; }
			set { idProcessParent = value; }
		}

		/// <summary>
		/// This field is not nullable, so an unset value reads as 0 rather than null, unlike
		/// IdProcessType.
		/// </summary>
		protected int idTableByProcessType;
		public int IdTableByProcessType
		{
			get { return idTableByProcessType; }
			set { idTableByProcessType = value; }
		}
		#endregion
	}
}
