/*
 * Turns a statistics XML document into three views of the same data: an RTF string for display,
 * and two dictionaries keyed by element name, one holding numeric values and one holding
 * non-numeric text. Parse3GData walks the child elements. For each one it writes a translated
 * description label and the element's text, and hands every text and limit attribute to
 * AddParsedParameter, which picks the dictionary. Labels pass through GetRtfUnicodeEscapedString
 * so non-ASCII characters survive the ANSI RTF header. ValueIntOrNull gives callers an integer
 * view of a stored number.
 */
using NetDataLib;
using SapsCommonResources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace InstructorApplication.Misc
{
  class HardwareStatistics
  {
    /// <summary>
    /// Holds values that did not parse as a double; keys are element names, or the element name
    /// plus ".limit" for a limit attribute.
    /// </summary>
    public Dictionary<string, string> Texts { get; } = new Dictionary<string, string>();

    /// <summary>
    /// Numeric counterpart of Texts with the same key scheme; a repeated key keeps the last value
    /// parsed.
    /// </summary>
    public Dictionary<string, double> Values { get; } = new Dictionary<string, double>();

    public int? ValueIntOrNull(string key)
    {
      double val;
      // A missing key gives null; a present value is truncated toward zero by the cast, so 3.9
      // becomes 3 and -3.9 becomes -3.
      return Values.TryGetValue(key, out val) ? new Nullable<int>((int)val) : null;
    }

    /// <summary>
    /// Replaced only when a parse finishes without throwing, so a failed parse leaves the previous
    /// RTF text in place.
    /// </summary>
    public string Rtf = "";

    public void Parse3GData(string data)
    {
      // These placeholder values carry no statistics, so the dictionaries and Rtf are left as they
      // were.
      if (data == "?" || data == "" || data == "*")
        return;
      try
      {
        Log.Info("Hardware stats received");
        var xr = new XmlTextReader(new System.IO.StringReader(data));
        xr.XmlResolver = null;
        string rtf = "";
        // Clearing here means each parse replaces rather than merges; if parsing later throws, the
        // dictionaries keep only what was added before the failure.
        Texts.Clear();
        Values.Clear();
        string name = "";
        // Reads and discards the first node; when that is the root element, its children become
        // the entries and its end tag is later ignored by the EndElement case.
        xr.Read();
        while (xr.Read())
        {
          switch (xr.NodeType)
          {
            case XmlNodeType.Element:
              {
                // For <PwrOnNum limit="500">12</PwrOnNum> this writes the label "Number of times
                // powered on=" (before translation), then "12 (500)\par ", and sets
                // Values["PwrOnNum"] = 12 and Values["PwrOnNum.limit"] = 500.
                rtf += GetRtfUnicodeEscapedString(GetHardwareStatDescription(xr.Name) + "=");
                name = xr.Name;
                // The attribute is read now, while the reader is still on the element, because the
                // next Read moves off it.
                var limit = xr.GetAttribute("limit");
                xr.Read();
                // An element with no text child adds only its label to the RTF and stores nothing.
                if (xr.NodeType == XmlNodeType.Text)
                {
                  rtf += xr.Value;
                  AddParsedParameter(name, xr.Value);

                  if (limit != null)
                  {
                    rtf += " (" + limit + ")";
                    AddParsedParameter(name + ".limit", limit);
                  }
                  rtf += @"\par ";
                  // Each value element is expected to close straight after its text; anything else
                  // is reported, but parsing goes on.
                  xr.Read();
                  if (xr.NodeType != XmlNodeType.EndElement)
                    ClientWarningManager.get().reportError("Malformed statistics XML");

                }
                break;
              }
            case XmlNodeType.EndElement:
              break;
            case XmlNodeType.Whitespace:
              break;
            default:
              // Comments, CDATA and other node kinds between elements are reported as malformed
              // and otherwise skipped.
              ClientWarningManager.get().reportError("Malformed statistics XML");
              break;

          }
        }
        this.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1053\deflangfe1053\deftab1304{\fonttbl{\f0\fscript\fprq2\fcharset0 Tahoma;}{\f1\froman\fprq2\fcharset0 Times New Roman;}}\viewkind4\uc1\pard\f0\fs20 " + rtf + @"\f1\par}";
      }
      catch (Exception ex)
      {
        Log.Error(ex, "Error parsing hardware stats");
      }
    }

    private void AddParsedParameter(string key, string value)
    {
      // Double.TryParse with no format arguments uses the current culture, so the accepted decimal
      // separator depends on the machine; "OK" always lands in Texts.
      var n = 0.0;
      if (Double.TryParse(value, out n))
      {
        Values[key] = n;
      }
      else
      {
        Texts[key] = value;
      }
    }

    private static string GetRtfUnicodeEscapedString(string s)
    {
      var sb = new StringBuilder();
      foreach (var c in s)
      {
        if (c <= 0x7f)
          sb.Append(c);
        else
          sb.Append("\\u" + Convert.ToUInt32(c) + "?");
      }
      return sb.ToString();
    }

    private string GetHardwareStatDescription(string name)
    {
      // Known element names map to fixed English descriptions; any other name is itself passed to
      // the translator instead.
      switch (name)
      {
        case "OnTimeBatt":
          return Translator.gettextTranslate("Number of minutes powered from battery");
        case "OnTimePwr":
          return Translator.gettextTranslate("Number of minutes powered on from mains");
        case "PwrOnNum":
          return Translator.gettextTranslate("Number of times powered on");
        case "CompNum":
          return Translator.gettextTranslate("Number of compressions");
        case "VentNum":
          return Translator.gettextTranslate("Number of ventilations");
        case "DrugsAmnt":
          return Translator.gettextTranslate("Amount of drugs given (uL)");
        case "DrugsTrip":
          return Translator.gettextTranslate("Amount of drugs since last trip reset (filter change) (mL)");
        case "DrugTrpRes":
          return Translator.gettextTranslate("Number of trip resets (filter changes)");
        case "FluidAmnt":
          return Translator.gettextTranslate("Amount of fluid used through system (mL)");
        case "BloodAmnt":
          return Translator.gettextTranslate("Amount of blood used through system (mL)");
        case "Shock1Num":
          return Translator.gettextTranslate("Number of defib shocks 0-100 joule");
        case "Shock2Num":
          return Translator.gettextTranslate("Number of defib shocks 100-200 joule");
        case "Shock3Num":
          return Translator.gettextTranslate("Number of defib shocks 200-300 joule");
        case "Shock4Num":
          return Translator.gettextTranslate("Number of defib shocks over 300 joule");
        case "CompressorOnTime":
          return Translator.gettextTranslate("Internal compressor number of running minutes");
        default:
          return Translator.gettextTranslate(name);
      }
    }
  }
}
