/*
 * Declares a contract for cloneable XML log items that carry a grade both as a number and as text,
 * each grade with its own validity flag.
 */
using System;
using System.Security;
using LiquidTechnologies.Runtime;


namespace Zalrevel.UnifiedLogLib
{
    public interface IGradeableLogItemType : XmlObjectInterface, ICloneable
    {
        #region Properties

        int NumericGrade { get; set; }

        bool IsValidNumericGrade { get; set; }

        string StringGrade { get; set; }

        bool IsValidStringGrade { get; set; }

        #endregion
    }
}
