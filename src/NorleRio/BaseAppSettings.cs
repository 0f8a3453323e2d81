/*
 * Keeps string settings in a hashtable filled from the `add` elements of an XML config file and
 * writes them back as an appSettings document when Save is called. Every typed getter reads
 * through the string GetKeyDefault, which stores the default under a missing key, so reading can
 * add entries that a later Save persists. Conversion failures are swallowed and yield the default,
 * zero or DateTime.MinValue, depending on the getter. Base64 helpers convert text through UTF-8.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace NorleRio
{
	public abstract class BaseAppSettings
    {
		Hashtable _list = new Hashtable();
		string _filePath = string.Empty;

		#region Ctor/Dtor
		public BaseAppSettings()
		{
			ReadConfig(null);
		}

		public BaseAppSettings(string path)
		{
			ReadConfig(path);
		}
		#endregion

		#region Public methods
		public void ChangeKey(string key, object value)
		{
			_list[key] = value;
		}
        
        public void RemoveKey(string key)
		{
			_list.Remove(key);
		}

		public bool ContainsKey(string key)
		{
			return _list.ContainsKey(key);
		}

		public string GetKeyDefault(string key, string defValue)
		{
			// Hashtable returns null for a missing key, and also for a key loaded without a value
			// attribute; both cases get the default stored.
			object oValue = _list[key];
			if (oValue == null)
			{
				ChangeKey(key, defValue);
				return defValue;
			}
			return oValue.ToString();
		}

        public bool GetKeyDefault(string key, bool defValue)
        {
            bool retVal = false;
            try {
                // Any stored text other than "true" in any case gives false, so "yes" or "1" read
                // as false.
                retVal = (GetKeyDefault(key, (defValue ? "True" : "False")).ToLower() == "true");
            }
            catch {
                ChangeKey(key, defValue);
                retVal = defValue;
            }
            return retVal;
        }

        public DateTime GetKeyDefault(string key, DateTime defValue)
		{
			DateTime retval = DateTime.MinValue;
			try
			{
				// A missing key is stored as an empty string by GetKey, Parse then throws, and the
				// catch overwrites it with defValue.
				retval = DateTime.Parse(GetKey(key));
			}
			catch
			{
				ChangeKey(key, defValue);
				retval = defValue;
			}
			return retval;
		}

        public string GetKey(string key) { return GetKeyDefault(key, string.Empty); }

        public int GetKeyInt(string key)
        {
            int retVal = 0;
            try { retVal = Convert.ToInt32(GetKeyDefault(key, "0")); } catch { }
            return retVal;
        }

        public long GetKeyInt64(string key)
        {
            long retVal = 0;
            try { retVal = Convert.ToInt64(GetKeyDefault(key, "0")); } catch { }
            return retVal;
        }

        public DateTime GetKeyDateTime(string key)
        {
            DateTime retVal = DateTime.MinValue;
            // Expects text such as "240131_235959" with a two-digit year; anything else returns
            // DateTime.MinValue.
            try { retVal = DateTime.ParseExact(GetKey(key), "yyMMdd_HHmmss", null); } catch { }
            return retVal;
        }

        public int GetKeyDefault(string key, int defValue)
        {
            int retVal = 0;
            // Stored text that is not an integer gives 0, not defValue.
            try { retVal = Convert.ToInt32(GetKeyDefault(key, defValue.ToString())); } catch { }
            return retVal;
        }

        public double GetKeyDefault(string key, double defValue)
        {
            double retVal = 0;
            try { retVal = Convert.ToDouble(GetKeyDefault(key, defValue.ToString())); }
            catch { }
            return retVal;
        }
		#endregion

		#region Private methods
		private void ReadConfig(string filePath)
		{
			// CodeBase is a file URI, so it is turned into a local path before ".config" is
			// appended.
			string defaultFile = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath + ".config";
			if (filePath == null) filePath = defaultFile;
			_filePath = filePath;
			// Clearing first means a reload replaces the settings rather than merging into them.
			_list.Clear();

			if (File.Exists(filePath))
			{
				XmlTextReader xmlReader = new XmlTextReader(filePath);
				try
				{
					while (xmlReader.Read())
					{
						if (xmlReader.NodeType == XmlNodeType.Element)
						{
							if (xmlReader.Name == "add")
							{
								// Any element named add counts, wherever it sits, and a repeated
								// key keeps its last value.
								_list[xmlReader.GetAttribute("key")] = xmlReader.GetAttribute("value");
							}
						}
					}
					xmlReader.Close();
				}
				catch
				{
					try
					{
						xmlReader.Close();
						// If reading throws, the file is deleted; keys read before the error stay
						// in the list.
						File.Delete(filePath);
					}
					catch
					{
					}
				}
			}
		}

		private void WriteConfig(string filePath)
		{
			// CreateText overwrites any existing file at this path.
			using (StreamWriter sw = File.CreateText(filePath))
			{
				sw.WriteLine("<configuration>");
				sw.WriteLine("\t<appSettings>");
				IDictionaryEnumerator el = _list.GetEnumerator();
				while (el.MoveNext())
				{
					// Escape turns characters such as < & and quotes into entities, and a null
					// value is written as an empty string.
					sw.WriteLine("\t\t<add key=\"{0}\" value=\"{1}\" />", SecurityElement.Escape(el.Key.ToString()), SecurityElement.Escape(Convert.ToString(el.Value)));
				}
				sw.WriteLine("\t</appSettings>");
				sw.WriteLine("</configuration>");
				sw.Close();
			}
		}
		#endregion

		#region Public properties
		public void Save()
		{
			WriteConfig(_filePath);
		}

		public string this[string propertyName]
		{
			get { return GetKeyDefault(propertyName, string.Empty); }
			set { ChangeKey(propertyName, value); }
		}
				
		#endregion
		
		public string ToBase64(string value)
        {
            byte[] encbuff = System.Text.UTF8Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(encbuff);
        }

        public string FromBase64(string base64)
        {
            string value = string.Empty;
            // Empty input and input that is not valid Base64 both give an empty string.
            if (base64.Length > 0)
            {
                try
                {
                    byte[] data = Convert.FromBase64String(base64);
                    value = Encoding.UTF8.GetString(data, 0, data.Length);
                }
                catch { }
            }
            return value;
        }
	}
}
