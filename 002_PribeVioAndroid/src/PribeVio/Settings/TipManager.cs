/*
 * Keeps named boolean tips in an XML file whose path is fixed at construction. AllTips loads the
 * file on first use, creating it with an empty root when it is missing, and caches the list in
 * _settings. SetTip and the AllTips setter change that cached list and rewrite the whole file
 * through SaveTips.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Schema;

namespace PribeVio.Settings
{
	public class TipsManager
	{
	    private string _fp;
	    private AppTips _settings;
	    private const string ROOT_ELEMENT = "TipDialog";

	    public TipsManager(string filepath) {
	        _fp = filepath;
	    }

		/// <summary>
		/// Only the file is removed; the cached list stays, so AllTips keeps returning it until a
		/// new manager is made.
		/// </summary>
		public void DeleteTipsFile()
		{
			if(File.Exists(_fp))
			{
				File.Delete(_fp);
			}
		}

	    #region save/get/decay settings
	    /// <summary>
	    /// Writes each tip as a child element named after the tip, with the text True or False; for
	    /// example, an off tip named Welcome becomes &lt;Welcome&gt;False&lt;/Welcome&gt;. Names
	    /// must be valid XML element names for the file to load again.
	    /// </summary>
	    private void SaveTips()
	    {
	        var doc = new XmlDocument();
	        var sb = new StringBuilder();

	        //create root node
	        sb.Append("<" + ROOT_ELEMENT + ">\n");
	        string xml = string.Empty;

            foreach (Tip t in _settings)
            {
                sb.Append("\t<" + t.Name);
                sb.Append(">" + t.State.ToString() + "</");
                sb.Append(t.Name + ">\n");
            }

	        //close root node
	        sb.Append("</" + ROOT_ELEMENT + ">");
	        xml = sb.ToString();

	        File.WriteAllText(_fp, xml);
	    }

	    /// <summary>
	    /// Throws when no path was given. Otherwise it reads every child of a TipDialog root as a
	    /// name and a boolean; Boolean.Parse accepts True or False in any letter case. A root with
	    /// any other name gives an empty list.
	    /// </summary>
	    private AppTips GetUserSettings()
	    {
            AppTips uSettings = new AppTips();

	        if (!string.IsNullOrEmpty(_fp))
	        {
	            var doc = new XmlDocument();
	            // A null resolver stops the loader from fetching external resources the file
	            // refers to.
	            doc.XmlResolver = null;
	            if (!File.Exists(_fp))
	            {
	                _settings = new AppTips();
	                SaveTips();
	            }

	            doc.Load(_fp);

	            var xmlroot = doc.DocumentElement;
	            if ((xmlroot != null) && (xmlroot.Name == ROOT_ELEMENT))
	            {
	                foreach (XmlElement ele in xmlroot)
	                {
	                    string n = ele.Name;
	                    string v = ele.InnerText;
	                    uSettings.Add(n,Boolean.Parse(v));						
	                }
	            }
	        }
	        else
	        {
	            throw new Exception("File path not specified for SettingsManager.");
	        }
	        return uSettings;
	    }

        public AppTips AllTips
	    {
	        get
	        {
                if (_settings == null)
	            {
	                _settings = GetUserSettings();
	            }
	            return _settings;
	        }
	        private set
	        {
	            _settings = value;
	            SaveTips();
	        }
	    }

	    public void ClearAllSettings()
	    {
            // Goes through the private setter so the emptied list is also written to disk.
            AllTips = new AppTips();
	    }

	    public bool GetTipState(string Name)
	    {
            Tip userTip = this.GetTip(Name);
            // A tip that is absent counts as off.
            return userTip != null && userTip.State;
	    }

        public Tip GetTip(string Name)
        {
            foreach (Tip tip in this.AllTips)
            {
                if (tip.Name == Name)
                {
                    return tip;
                }
            }
            return null;
        }

	    public bool SetTip(Tip Tip)
	    {
	        // A null or empty name returns false without saving anything.
	        string NameO = Tip.Name;
	        bool StateO = Tip.State;

	        if (!string.IsNullOrEmpty(NameO))
	        {
	           return this.SetTip(NameO, StateO);
	        }
	        return false;
	    }
        
        public bool SetTip(string Name, bool Value)
	    {
	        AppTips temp = this.AllTips;

	        if (!string.IsNullOrEmpty(Name))
	        {
                // if it's in the list, then we will need to remove the item first
                Tip userTip = null;
                // If the name appears more than once, only the last match is removed. The new tip
                // is appended, so an updated tip moves to the end of the list and the file.
                foreach (Tip tip in temp)
                {
                    if (tip.Name == Name) userTip = tip;
                }

                if(userTip != null) 
                {
                    temp.Remove(userTip);
                }
					
				// now we can insert it
                temp.Add(new Tip(Name, Value));

                SaveTips();

	            return true;
	        }
	        return false;
	    }
	    #endregion
	}
}
