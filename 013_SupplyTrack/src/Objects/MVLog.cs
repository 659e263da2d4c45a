/*
 * Holds one log entry as a data object deriving from Generic: two ids, a confirming user and three
 * timestamps. Each timestamp field takes DateTime.Now in local time when the object is
 * constructed, so any timestamp never assigned carries the creation time. IdMVLog is the only
 * member marked with KeyProperty.
 */
using System;

namespace SupplyTrack.Objects {
 public class MVLog : Generic {
  #region Variables
  /// <summary>
  /// Private, unlike the timestamp fields, so derived classes reach these values only through the
  /// properties.
  /// </summary>
  private int idMVLog = -1;
			private int idNManifestacionValor = -1;
			private string confirmationUser = null;
			/// <summary>
			/// Each initializer calls DateTime.Now on its own, so the three timestamps of a fresh
			/// object can differ by a few ticks.
			/// </summary>
			protected DateTime confirmationDate = DateTime.Now;
			
					protected DateTime createdDateML = DateTime.Now;
					protected DateTime modifiedDateML = DateTime.Now;
					 #endregion
   #region Getter/Setters
  [KeyProperty]
  public int IdMVLog {
   get {
     return idMVLog;
   }
   set {
    idMVLog = value;
   }
  }
	
				public int IdNManifestacionValor {
		get {
			return idNManifestacionValor;
		}
		set {
			idNManifestacionValor = value;
		}
	}
				public string ConfirmationUser {
		get {
			return confirmationUser;
		}
		set {
			confirmationUser = value;
		}
	}
	public DateTime ConfirmationDate {
		get {
			return confirmationDate;
		}
		set {
			confirmationDate = value;
		}
	}
			
							public DateTime CreatedDateML {
    get {
     return createdDateML;
    }
    set {
     createdDateML = value;
    }
   }
   public DateTime ModifiedDateML {
    get {
     return modifiedDateML;
    }
    set {
     modifiedDateML = value;
    }
   }
	#endregion
 }
}
