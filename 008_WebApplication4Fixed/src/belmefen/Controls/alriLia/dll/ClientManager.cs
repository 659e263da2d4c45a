/*
 * Keeps three keyed registries, for inline scripts, script file paths and style file paths.
 * Registering a key that already exists replaces the earlier entry, so the last registration wins
 * and each key appears once.
 */
using System.Collections;
using System.Web;

namespace DrameTec {
	internal class ClientManager {

        internal Hashtable Scripts {
            get { return _Scripts; }
            set { _Scripts = value; }
        }
		internal Hashtable ScriptFiles {
			get { return _ScriptFiles; }
			set { _ScriptFiles = value; }
		}
		internal Hashtable StyleFiles {
			get { return _StyleFiles; }
			set { _StyleFiles = value; }
		}
        
		/// <summary>
		/// The existing entry is removed first because Hashtable.Add throws on a duplicate key.
		/// </summary>
		public void RegisterScript(string ScriptKey, string Script) {
            if (Scripts.ContainsKey(ScriptKey)) {
                Scripts.Remove(ScriptKey);
            }

            Scripts.Add(ScriptKey, Script);
        }

		public void RegisterScriptFile(string ScriptFileKey, string ScriptFilePath) {
			if (ScriptFiles.ContainsKey(ScriptFileKey)) {
				ScriptFiles.Remove(ScriptFileKey);
			}

			ScriptFiles.Add(ScriptFileKey, ScriptFilePath);
		}
		
		public void RegisterStyleFile(string StyleFileKey, string StyleFilePath) {
			if (StyleFiles.ContainsKey(StyleFileKey)) {
				StyleFiles.Remove(StyleFileKey);
			}

			StyleFiles.Add(StyleFileKey, StyleFilePath);
		}


        private Hashtable _Scripts = new Hashtable();
		private Hashtable _ScriptFiles = new Hashtable();
		private Hashtable _StyleFiles = new Hashtable();
	}
}
