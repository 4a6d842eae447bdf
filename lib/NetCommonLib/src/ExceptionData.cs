using System;
using System.Globalization;

namespace NetCommonLib
{
    /// <summary>
    /// An exception or warning as the simulator and its clients pass it on: a numeric id, a text and a priority.
    /// Written as "id:text" (e.g. "100124:" for an id without text).
    /// </summary>
    [Serializable]
    public class ExceptionData
    {
        public enum prio_enum
        {
            Low,
            Medium,
            High
        }

        public int mExceptionId;
        public string mText = "";
        public prio_enum mPriority = prio_enum.Medium;
        public string mSender = "";
        public string mStackTrace = "";
        public DateTime mTime = DateTime.Now;

        public ExceptionData()
        {
        }

        public ExceptionData(string aIdAndText)
        {
            var separator = aIdAndText.IndexOf(':');
            if (separator < 0 || !int.TryParse(aIdAndText.Substring(0, separator), NumberStyles.Integer, CultureInfo.InvariantCulture, out mExceptionId))
            {
                mText = aIdAndText;
                return;
            }
            mText = aIdAndText.Substring(separator + 1);
        }

        public override string ToString()
        {
            return mExceptionId.ToString(CultureInfo.InvariantCulture) + ":" + mText;
        }
    }
}
