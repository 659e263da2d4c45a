/*
 * Checks that every .resx resource under DirectoryPath is localized and that each localized set
 * defines the same keys. Run walks the tree and groups files by base name, then validate_resources
 * counts untranslated sets and keys missing from some files of a set, and ends by throwing
 * FailException or InconclusiveException when either count is nonzero.
 */
using System.Collections.Generic;

using System.IO;

using System.Text.RegularExpressions;
using System.Xml;

namespace Brimelor.Shared.UnitTests
{
	
    public class ValidateResources : AbstractUnitTestProcess {
		
		public string DirectoryPath;
		
		public override void Run()
		{
			Dictionary<string, List<string>> resourceFiles= new Dictionary<string, List<string>>();
			search_resx(new DirectoryInfo(DirectoryPath), resourceFiles);
			validate_resources(resourceFiles);
		}

		void search_resx(DirectoryInfo dir, Dictionary<string, List<string>> resourceFiles){
			foreach(var fileInfo in dir.GetFiles("*.resx"))
			{
				string full_name = fileInfo.FullName;
				// Strips an optional culture suffix together with the extension, so Strings.resx
				// and Strings.it-IT.resx group under the same path ending in Strings.
				string base_name = Regex.Replace(full_name, @"(\.\w+(-\w+)?)?\.resx$", "");
				
				if(!resourceFiles.ContainsKey(base_name))
				{
					resourceFiles.Add(base_name, new List<string>());
				} 
				
				resourceFiles[base_name].Add(full_name);
			}
			foreach(var subDirInfo in dir.GetDirectories())
			{
				search_resx(subDirInfo, resourceFiles);
			}
		}
		
		void validate_resources(Dictionary<string, List<string>> resourceFiles)
		{
			int noLocalizedCount = 0;
			int noDataCount      = 0;
			
			foreach(var sourceData in resourceFiles)
			{
				string resource_name = sourceData.Key;
				List<string> locales = sourceData.Value;
				
				WriteLine("working with resource: {0}", resource_name);

				// A set with a single file has no translations; it is only counted, not checked
				// for keys.
				if(locales.Count == 1)
				{
					WriteLine("- not localized file: {0}", locales[0]);
					noLocalizedCount++;
				}
				else 
				{
					var noLocalizedData = new Dictionary<string , int>();
					
					foreach(var fileName in locales)
					{
						var doc = new XmlDocument();
						WriteLine("- examined file: {0}", fileName);
						
						using(var file = File.OpenRead(fileName))
						{
							doc.Load(file);
						}
						
						foreach(XmlElement node in doc.DocumentElement.GetElementsByTagName("data"))
						{
							// Entries with a type attribute are skipped, as are names starting
							// with ">>", so only untyped entries are compared.
							if(node.Attributes["type"] == null)
							{
								var key = node.Attributes["name"].Value;
								
								if(!key.StartsWith(">>"))
								{
									if(noLocalizedData.ContainsKey(key))
									{
										noLocalizedData[key]++;
									}
									else
									{
										noLocalizedData.Add(key, 1);
									}
								}
							}
						}
						
						
						
					}
					
					
					foreach(var item in noLocalizedData)
					{
						// A key must be counted once per file of the set: with Strings.resx and
						// Strings.it.resx, a key found only in the first has count 1 against 2 and
						// is reported.
						if(item.Value != locales.Count)
						{
							WriteLine("- missing localization: {0}", item.Key);
							noDataCount++;
						}
							
					}
				}
			}
			
			// Missing keys take precedence; untranslated sets alone only make the result
			// inconclusive.
			if(noDataCount > 0 )
			{
				throw new FailException ("There are {0} missing localizations and {1} no localized files.", noDataCount, noLocalizedCount);
			}
			
			if(noLocalizedCount > 0 )
			{
				throw new InconclusiveException ("There are {0} no localized files.", noLocalizedCount);
			}
		}
	}
}
