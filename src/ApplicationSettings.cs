namespace oduklient
{
	using System;
	using System.IO;
	using System.Text;
	using System.Xml;

	/// <summary>
	/// Poskytuje pomocné funkce pro ukládání a načítání nastavení v
	/// XML formátu.
	/// Hlavním cílem je oddělit funkcionalitu:
	/// jednak od Macros (aby mohly existovat ještě jiné věci než makra),
	/// jednak od zbytku Programu (aby byla ukládací/načítací funkce propojená,
	/// nedostala se do nesouladu a aby bylo ukládání a načítání poměrně
	/// zapouzdřené).
	/// </summary>
	public static class ApplicationSettings
	{
		// — Ukládání —

		enum ActionAfter { saveOffline, saveOnline, noAction };

		/// <summary>
		/// Uloží nastavení do souboru i na server, podle toho, zda online.
		/// </summary>
		/// <returns>true při úspěchu v obou uloženích, jinak false.</returns>
		public static bool saveSettings()
		{
			string xml = generateSettings();

			bool isSavedOnline = true;
			// Pokud jsme online, uložit ji i na server.
			if (Program.online) isSavedOnline = saveSettingsToServer(xml);
			bool isSavedOffline = saveOfflineSettings(xml);
			// Both stores are written even when the server save fails. Offline, the server part
			// counts as done, so only the local save decides the result.
			return isSavedOnline && isSavedOffline;
		}

		/// <summary>
		/// Skládá soubor s nastavením – ukládá v něm to, co se učí ponechávat
		/// persistentně.
		/// </summary>
		/// <returns>Nastavení v podobě XML.</returns>
		static string generateSettings()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement settings = doc.CreateElement("settings");
			doc.AppendChild(settings);
			settings.AppendChild(Macros.saveMacros(doc));
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings xws = new XmlWriterSettings();
			// Abych se vyhnul tomu, že v každém souboru s nastavením bude
			// na začátku řádek <?xml version="1.0"?>:
			xws.OmitXmlDeclaration = true;
			// Writing the document without the declaration means the stored string starts directly
			// with the settings element.
			doc.Save(XmlWriter.Create(sb, xws));
			return sb.ToString();
		}

		/// <summary>
		/// Uloží data nastavení na server.
		/// </summary>
		/// <param name="xml">Řetězec s daty nastavení a makra jako XML.</param>
		/// <returns>true v případě, že se vše uložilo, jinak false.</returns>
		static bool saveSettingsToServer(string xml)
		{
			string r;

			try
			{
				r = Program.oduserver.settingsPut(Program.login, Program.password, xml);
			}
			catch (Exception e)
			{
				r = e.Message;
			}

			// Only the exact reply "ok" counts as success. Any other reply, including an exception
			// message, is shown to the user and yields false.
			if (r == "ok") return true;
			Program.err(T.tErrCannotSaveSettings + "\n" + T.tInfErrMsg + "\n" + r);
			return false;
		}

		/// <summary>
		/// Uloží data nastavení do souboru.
		/// </summary>
		/// <param name="xml">Řetězec s daty nastavení a makra jako XML.</param>
		/// <returns>true v případě, že se vše uložilo, jinak false.</returns>
		static bool saveOfflineSettings(string xml)
		{
			Properties.Settings.Default.userSettings = xml;
			// The stored value is read back and compared before Save, so a false result means the
			// in-memory setting did not hold the string and nothing is persisted.
			if (loadOfflineSettings() == xml)
			{
				Properties.Settings.Default.Save();
				return true;
			}
			return false;
		}


		// — Načítání —

		/// <summary>
		/// Přečte nastavení ze serveru, je-li připojeno, jinak z disku.
		/// - Načítá se to, co se učí ponechávat persistentně – makra.
		/// - Načte se ze serveru, pokud není přihlášen k síti, načítá
		///   se z disku. Pokud se nepovede ze serveru načíst, načítá se také
		///   z disku.
		/// - Po načtení se nastavení uloží i do druhého místa, jehož obsah
		///   by mohl být zastaralý.
		/// </summary>
		public static void loadSettings()
		{
			ActionAfter actionAfter;
			string xml;
			if (Program.online)
			{
				// načíst nastavení ze serveru
				xml = loadSettingsFromServer();
				// Both null, the failure value of loadSettingsFromServer, and an empty reply fall
				// back to local storage, and the local copy is later pushed to the server.
				if (xml != null && xml != "")
				{
					// načtení ze serveru se povedlo – uložit nastavení do
					// souboru, protože dosavadní obsah souboru by mohl být
					// zastaralý
					actionAfter = ActionAfter.saveOffline;
				}
				else
				{
					// načtení ze serveru se nepovedlo – načíst i z disku a
					// později se nastavení pokusit uložit na server – dosavadní
					// obsah serveru by mohl být zastaralý
					xml = loadOfflineSettings();
					actionAfter = ActionAfter.saveOnline;
				}
			}
			else
			{
				// načíst nastavení z disku
				xml = loadOfflineSettings();
				// není třeba nic ukládat – obsah souboru je aktuální:
				actionAfter = ActionAfter.noAction;
			}
			// An empty string skips parsing, so no macros are loaded and nothing is written back.
			// A null from either store is not caught here and reaches LoadXml.
			if (xml == "") return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XmlNodeList macrosNodes = doc.GetElementsByTagName("macros");
			// More than one macros element is reported as corrupted and nothing is loaded. No
			// macros element at all is accepted silently.
			if (macrosNodes.Count == 1)
			{
				Macros.loadMacros((XmlElement)macrosNodes.Item(0));
			}
			else if (macrosNodes.Count != 0)
			{
				Program.err(T.tErrCannotLoadMacro + " " +
					T.tErrFileCorrupted);
			}

			// Write-back uses the raw XML as read, not a regenerated document, so the second store
			// receives the same string the first one held.
			switch (actionAfter)
			{
				case ActionAfter.noAction:
					break;
				case ActionAfter.saveOffline:
					saveOfflineSettings(xml);
					break;
				case ActionAfter.saveOnline:
					saveSettingsToServer(xml);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Načte ze serveru uložené nastavení.
		/// </summary>
		/// <returns>Nastavení v podobě XML.</returns>
		static string loadSettingsFromServer()
		{
			string r;

			string xml = null;
			try
			{
				r = Program.oduserver.settingsGet(
				Program.login, Program.password, out xml);
			}
			catch (Exception e)
			{
				r = e.Message;
			}

			// A reply of "ok" with no xml is still a failure, so callers get either real XML or
			// null.
			if (r == "ok" && xml != null) return xml;
			Program.err(T.tErrCannotLoadSettings + "\n" +
				T.tInfErrMsg + "\n" + r);
			return null;
		}

		/// <summary>
		/// Načte z počítače uložené nastavení.
		/// </summary>
		/// <returns>Nastavení v podobě XML.</returns>
		static string loadOfflineSettings()
		{
			return Properties.Settings.Default.userSettings;
		}


		// — Pomocné funkce —

		public static string nbool2string(bool? boolItem)
		{
			// bool? – můžu uložit null
			switch (boolItem)
			{
				case false:
					return "0";
				case true:
					return "1";
				case null:
					return "null";
				default:
					break;
			}
			return null;
		}

		public static string bool2string(bool boolItem)
		{
			switch (boolItem)
			{
				case false:
					return "0";
				case true:
					return "1";
				default:
					break;
			}
			return null;
		}

		public static bool? string2nbool(string stringItem)
		{
			// bool? – můžu uložit null
			switch (stringItem)
			{
				case "1":
					return true;
				case "0":
					return false;
				case "null":
					return null;
				default:
					break;
			}
			// Any value other than "1", "0" or "null" is reported to the user and read as null, so
			// loading continues instead of throwing.
			Program.err(T.tErrCannotLoadSettings + " " +
				T.tErrFileCorrupted + " " + T.tErrCheckYourSettings);
			return null;
		}

		public static bool string2bool(string stringItem)
		{
			switch (stringItem)
			{
				case "1":
					return true;
				case "0":
					return false;
				default:
					break;
			}
			// An unknown value is reported to the user and read as false.
			Program.err(T.tErrCannotLoadSettings + " " +
				T.tErrFileCorrupted + " " + T.tErrCheckYourSettings);
			return false;
		}
	}
}
