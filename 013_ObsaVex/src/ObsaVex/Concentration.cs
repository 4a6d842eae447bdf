/*
 * Wraps one DrugAdminInfo record and derives a drug's dose, concentration and amount values from
 * it, along with their step sizes and display decimals. Most getters run lazyInitialization first;
 * on its first call it normalizes the record, copies its fields and picks one of two models. In
 * the fixed model one bolus delivers the default dose; in the concentration model the amount is
 * the dose multiplied or divided by the concentration. getAmountFromDose and getDoseFromAmount
 * convert between the two sides under whichever model was chosen. The static unit helpers split a
 * concentration unit into its upper and lower parts for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetRpcLib;
using NetCommonLib;
using NetClientLib;
using NetParamLibCS;
using SapsCommonResources;
using NetDataLib;

namespace ObsaVex
{
    using UnitValue = DruglibManaged.UnitValue;
    using Unit = DruglibManaged.Unit;
    using UnitElement = DruglibManaged.UnitElement;
    using UnitTypeEnum = DruglibManaged.UnitTypeEnum;
    using UnitPrefix = DruglibManaged.UnitPrefix;
    public class Concentration
    {
        private int _index;

        private UnitValue _doseRate;
        private UnitValue _maxDoseRate;
        private UnitValue _amount;
        private UnitValue _realAmount;

        private AdminType _route;
        private FocusPictureType _picture;
        private string _rfId = "";

        private int _amountDecimals;
        private int _doseDecimals;
        private double _amountIncrement;
        private double _doseIncrement;

        /// <summary>
        /// True when the concentration value is zero, the route is one of the volatile routes, or
        /// the picture is cap-total; the amount is then a count of boluses rather than a quantity
        /// derived from the concentration.
        /// </summary>
        private bool _fixedAmount;
        private bool _doseIsVolume;
        private bool _isInitialized = false;
        private Drug _drug = null;

        private double _conversionFactorToISO;

        /// <summary>
        /// Source record; processDrugAdminInfo edits its picture and displayDecimals in place, so
        /// any other holder of the same object sees those changes.
        /// </summary>
        private DrugAdminInfo _daInfo = null;
        
        /// <summary>
        /// Only stores the record; no derived field is valid until lazyInitialization runs.
        /// </summary>
        public Concentration(DrugAdminInfo dInfo_)
        {
            _isInitialized = false;
            _daInfo = dInfo_;
        }


        /// <summary>
        /// The flag is set before any work, so the later call to getAmountFromDose, which calls
        /// back here, returns at once instead of recursing. That call also needs _amount,
        /// _realAmount and _doseIsVolume to be set before it runs.
        /// </summary>
        private void lazyInitialization()
        {
            if(_isInitialized)
            {
                return;
            }
            _isInitialized = true;
            // Normalizes the record before its picture and displayDecimals are copied below.
            processDrugAdminInfo(_daInfo);
            _index = _daInfo.indexKey;
            _doseDecimals = _daInfo.displayDecimals;
            _doseRate = _daInfo.defaultValue;
            _maxDoseRate = _daInfo.maxValue;
            _route = _daInfo.adminType;
            _picture = _daInfo.picture;
            _rfId = _daInfo.RFID;
            _conversionFactorToISO = _daInfo.conversionFactorToISO;

            _fixedAmount = ( _daInfo.concentrationValue.value == 0 || _route == AdminType.ADMIN_ROUTE_VOLATILE ||
                _route == AdminType.ADMIN_ROUTE_ENFLURANE || _route == AdminType.ADMIN_ROUTE_ISOFLURANE ||
                _route == AdminType.ADMIN_ROUTE_SEVOFLURANE || _picture == FocusPictureType.FOCUS_CAP_TOTAL
            );

            if(_fixedAmount)
            {
                // In the fixed model the amount is one dimensionless bolus, and the concentration
                // slot holds the dose per bolus.
                _amount = new UnitValue(1d, new Unit());
                _realAmount = _doseRate;
                _doseIncrement = _realAmount.value;
                if (_doseIncrement == 0)
                {
                    _doseDecimals = 0;
                }
                else
                {
                    // Decimals follow the magnitude of one bolus dose, and Convert.ToInt32 rounds
                    // the logarithm: 0.05 gives log10 ≈ -1.30, which rounds to -1, so 1 decimal.
                    _doseDecimals = - Convert.ToInt32( Math.Log10(_doseIncrement) );
                }
                if (_doseDecimals < 0)
                {
                    _doseDecimals = 0;
                }
                // A bolus dose of 1 or more, such as 5 (log10 ≈ 0.70, rounded to 1, negated to -1,
                // clamped to 0), still shows one decimal here.
                if (_doseDecimals == 0)
                {
                    _doseDecimals = 1;
                }
                _amountIncrement = 1;
                _amountDecimals = 0;
            
            }
            else
            {
                _realAmount = _daInfo.concentrationValue;
            
                // A volume dose, or the mL picture, is turned into an amount by multiplying with
                // the concentration; any other dose is divided by it, so 10 mg at 2 mg/ml gives 5
                // ml.
                _doseIsVolume = _picture == FocusPictureType.FOCUS_UNIT_ML || _doseRate.unit.unitIsVolume();
                if(_doseIsVolume)
                {
                    _amount = _doseRate.mul( _realAmount );
                }
                else
                {
                    _amount = _doseRate.div( _realAmount );
                }

                

                // With configured decimals the dose step is one unit of the last digit, so 2
                // decimals gives 0.01.
                if(_doseDecimals > 0)
                {
                    _doseIncrement = Math.Pow(10, -_doseDecimals);
                }
                else
                {
                    if(_doseRate.value == 0)
                    {
                        _doseIncrement = 0;
                    }
                    else
                    {
                        // Without them the step is one tenth of the default dose's rounded
                        // magnitude: 250 gives log10 ≈ 2.40, rounded to 2, so the step is 10^1 =
                        // 10.
                        int dDig = Convert.ToInt32( Math.Log10(_doseRate.value) );
                        _doseIncrement = Math.Pow(10, dDig - 1);
                    }
                }

                // The amount step is the dose step mapped through the same conversion as the
                // default values.
                _amountIncrement = getAmountFromDose( _doseIncrement );

                
                if(_amountIncrement == 0)
                {
                    _amountDecimals = 0;
                }
                else
                {
                    // An amount step of 0.02 gives log10 ≈ -1.70, rounded to -2, so 2 decimals;
                    // steps of 1 or more clamp to 0.
                    _amountDecimals = - Convert.ToInt32( Math.Log10(_amountIncrement) );
                }
                if (_amountDecimals < 0)
                {
                    _amountDecimals = 0;
                }
                
                // For these routes, when the default amount already comes out in millilitres, the
                // amount is stepped in tenths whatever step was computed above.
                if (_daInfo.adminType == AdminType.ADMIN_ROUTE_ADENOSINE || _daInfo.adminType == AdminType.ADMIN_ROUTE_AMIODARONE ||
                    _daInfo.adminType == AdminType.ADMIN_ROUTE_LIDOCAINE || _daInfo.adminType == AdminType.ADMIN_ROUTE_ATROPINE ||
                    _daInfo.adminType == AdminType.ADMIN_ROUTE_EPIPEN ||
                    _daInfo.adminType == AdminType.ADMIN_ROUTE_PARAMEDIC )
                {
                    if (isASpecialCase(_daInfo))
                    {
                        _amountDecimals = 1;
                        _amountIncrement = 0.1;
                    }
                }

            }
        }
        
        /// <summary>
        /// Stored only; this and getDrug do not trigger lazy initialization.
        /// </summary>
        public void setDrug(Drug drug_)
        {
            _drug = drug_;
        }

        public Drug getDrug()
        {
            return _drug;
        }


        public AdminType getRoute()
        {
            lazyInitialization();
            return _route;
        }

        public int getIndexKey()
        {
            lazyInitialization();
            return _index;
        }

        /// <summary>
        /// Reads the record directly, so it works before initialization and is unaffected by it.
        /// </summary>
        public string getDisplayName()
        {
            return _daInfo.drugDisplayName;
        }

        public string getTranslatedDisplayName()
        {
            return Translator.drugNameTranslate(_daInfo.drugDisplayName);
        }

        public UnitValue getUnitValue()
        {
            lazyInitialization();
            return _realAmount;
        }

        public double getValue()
        {
            lazyInitialization();
            return _realAmount.value;
        }

        public double getDefaultAmount()
        {
            lazyInitialization();
            return _amount.value;
        }

        public double getDefaultDose()
        {
            lazyInitialization();
            return _doseRate.value;
        }

        public double getConversionFactorToISO()
        {
            lazyInitialization();
            return _conversionFactorToISO;
        }

        /// <summary>
        /// The amount ceiling is a fixed hundred times the default amount, so a 5 ml default allows
        /// up to 500.
        /// </summary>
        public double getMaxAmount()
        {
            lazyInitialization();
            return 100 * _amount.value;
        }

        public UnitValue MaxValue
        {
            get { lazyInitialization(); return _maxDoseRate; }
        }

        public UnitValue DefaultValue
        {
            get { lazyInitialization(); return _doseRate; }
        }

        /// <summary>
        /// A zero maximum dose marks the drug as unspecified.
        /// </summary>
        public bool IsUnspecified
        {
            get
            {
                lazyInitialization();
                return _maxDoseRate.value == 0;
            }
        }

        public double getMaxDose()
        {
            lazyInitialization();
            return _maxDoseRate.value;
        }

        public Unit getRateUnit()
        {
            lazyInitialization();
            return _doseRate.unit;
        }

        /// <summary>
        /// Initialization happens through getValue and getUnitValue. The result reduces to conv
        /// divided by the concentration value, where conv is the concentration times the microlitre
        /// quantity as the unit library computes it. A zero concentration or zero input returns 0
        /// instead of dividing by zero.
        /// </summary>
        public double convertAmountFromMicroL(double amountMicroL)
        {
            UnitValue microLitreUV = new UnitValue(amountMicroL, 
                new Unit(new UnitElement(UnitTypeEnum.UNIT_L, UnitPrefix.MICRO, 1)));

            double conc_from_microL = getValue() * amountMicroL;
            double conv = getUnitValue().mul(microLitreUV).value;

            if (conc_from_microL == 0)
            {
                return 0;
            }
            return amountMicroL * conv / conc_from_microL;
        }
        /// <summary>
        /// Inverse of getAmountFromDose. The mL picture always reports a dose of 1, and the fixed
        /// model multiplies the bolus count by the dose per bolus. Otherwise the amount takes the
        /// default amount's unit, is undone through the concentration and is converted into the
        /// dose unit.
        /// </summary>
        public double getDoseFromAmount(double amount)
        {
            lazyInitialization();
            if (_picture == FocusPictureType.FOCUS_UNIT_ML)
            {
                return 1;
            }
            else
            {
                if (_fixedAmount)
                {
                    return _realAmount.value * amount;
                }
                else
                {
                    UnitValue amountUV = new UnitValue(amount, _amount.unit);
                    if (_doseIsVolume)
                    {
                        return amountUV.div(_realAmount).convertTo(_doseRate.unit).value;
                    }
                    else
                    {
                        return amountUV.mul(_realAmount).convertTo(_doseRate.unit).value;
                    }
                }
            }
        }

        /// <summary>
        /// When the concentration value is zero or negative the dose is returned unchanged, so
        /// nothing divides by zero. In the fixed model a dose of 0.3 at 0.1 per bolus gives 3
        /// boluses.
        /// </summary>
        public double getAmountFromDose(double dose)
        {
            lazyInitialization();

            if (_realAmount.value > 0)
            {
                if (_fixedAmount)
                {
                    return dose / _realAmount.value;
                }
                else
                {
                    UnitValue doseUV = new UnitValue(dose, _doseRate.unit);

                    if (_doseIsVolume)
                    {
                        return doseUV.mul(_realAmount).convertTo(_amount.unit).value;
                    }
                    else
                    {
                        return doseUV.div(_realAmount).convertTo(_amount.unit).value;
                    }
                }
            }
            else
            {
                return dose;
            }
        }

        /// <summary>
        /// Both rate helpers apply the concentration as it stands, with no conversion of the
        /// result's unit.
        /// </summary>
        public UnitValue GetWeightRateFromVolRate(UnitValue volRate)
        {
            lazyInitialization();
            return volRate.mul(_realAmount);
        }

        public UnitValue GetVolRateFromWeightRate(UnitValue weightRate)
        {
            lazyInitialization();
            return weightRate.div(_realAmount);
        }

        public FocusPictureType getRoutePicture()
        {
            lazyInitialization();
            return _picture;
        }

        public string getRF_ID()
        {
            lazyInitialization();
            return _rfId;
        }

        public override string ToString()
        {
            lazyInitialization();
            if (_realAmount.value == 0)
            {
                return "Unspecified";
            }
            else
            {
                return DrugSupportMethods.DefaultDoseToString(_realAmount);
            }
        }

        /// <summary>
        /// Rounds to sigdigits significant figures by scaling to the lowest kept digit: 1234.5 with
        /// 2 digits gives floor(log10) = 3, scale 10^(3-2+1) = 100, round(12.345) = 12, result
        /// 1200. The sign is removed first because Log10 of a negative value is NaN, and zero
        /// returns early because its logarithm is negative infinity.
        /// </summary>
        public static double roundToSignificantDigits(double value, int sigdigits)
        {
            if (value == 0)
            {
                return value;
            }

            bool neg = value < 0;
            if (value < 0)
            {
                value = -value;
            }
            double picNum = Math.Log10(value);
            double tmpVal = Math.Pow(10, Math.Floor(picNum) - sigdigits + 1);
            value = Math.Round(value / tmpVal) * tmpVal;
            if (neg)
            {
                value = -value;
            }
            return value;
        }

        public string getConcentrationUnitDividend() { lazyInitialization(); return dividend(_realAmount.unit.elements).ToString(); }
        public string getConcentrationUnitDivisor() { lazyInitialization(); return divisor(_realAmount.unit.elements).ToString(); }
        /// <summary>
        /// Keeps every positive-exponent element plus every non-positive one except the last. cnt
        /// starts at the number of non-positive elements and reaches 0 on the last one, so mg^1,
        /// kg^-1, min^-1 keeps mg^1 and kg^-1.
        /// </summary>
        public static Unit dividend(UnitElement[] elements)
        {
            Unit tempUnit = new Unit();
            List<UnitElement> tempElements = new List<UnitElement>();
            int cnt;
            foreach (UnitElement elem in elements)
            {
                if (elem.exponent > 0)
                {
                    tempElements.Add(elem);
                }
            }
            cnt = elements.Count() - tempElements.Count();
            foreach (UnitElement elem in elements)
            {
                if (elem.exponent <= 0)
                {
                    cnt = cnt - 1;
                    if (cnt > 0)
                    {
                        tempElements.Add(elem);
                    }
                }
            }
            tempUnit.elements = tempElements.ToArray();
            return tempUnit;
        }
        /// <summary>
        /// Returns only the last non-positive element with its exponent forced to 1, so mg^1,
        /// kg^-1, min^-1 gives min^1; with no such element the unit is empty.
        /// </summary>
        public static Unit divisor(UnitElement[] elements)
        {
            Unit tempUnit = new Unit();
            List<UnitElement> tempElements = new List<UnitElement>();
            int cnt = elements.Count();
            foreach (UnitElement elem in elements)
            {
                if (elem.exponent > 0)
                {
                    cnt = cnt - 1;
                }
            }
            foreach (UnitElement elem in elements)
            {
                if (elem.exponent <= 0)
                {
                    cnt = cnt - 1;
                    if (cnt == 0)
                    {
                        UnitElement tempElem = new UnitElement();
                        tempElem.unitType = elem.unitType;
                        tempElem.prefix = elem.prefix;
                        tempElem.exponent = 1;
                        tempElements.Add(tempElem);
                    }
                }
            }
            tempUnit.elements = tempElements.ToArray();
            return tempUnit;
        }
        public string getConcentrationUnitName()
        {
            lazyInitialization();
            return _realAmount.unit.ToString();
        }

        public string getDoseUnitName()
        {
            lazyInitialization();
            return _doseRate.unit.ToString();
        }

        /// <summary>
        /// Drops the last element of the dose unit and keeps the rest in order, so mg, kg^-1, h^-1
        /// becomes mg, kg^-1; a unit with fewer than two elements gives an empty string.
        /// </summary>
        public string getCapTotalUnitName()
        {
            lazyInitialization();
            if (_doseRate.unit.elements.GetLength(0) < 2)
            {
                return "";
            }
            else
            {
                Unit newUnit = new Unit(_doseRate.unit.elements[0]);
                for (int i = 1; i < _doseRate.unit.elements.GetLength(0) - 1; i++)
                {
                    newUnit.addElement(_doseRate.unit.elements[i]);
                }
                return newUnit.ToString();
            }
        }

        /// <summary>
        /// A fixed amount is a bolus count, so it never counts as a volume.
        /// </summary>
        public bool amountIsVolume() { lazyInitialization(); return !_fixedAmount && _amount.unit.unitIsVolume(); }
        public bool doseIsWeight() { lazyInitialization(); return _doseRate.unit.unitIsWeight(); }
        public bool doseIsUnit() { lazyInitialization(); return _doseRate.unit.unitIsUnit(); }
        public bool doseIsMol() { lazyInitialization(); return _doseRate.unit.unitIsMol(); }
        public bool HasFixedDose { get { lazyInitialization(); return _fixedAmount; } }

        /// <summary>
        /// Fixed amounts are labelled with the translated bolus word instead of a unit.
        /// </summary>
        public string getAmountUnitName()
        {
            lazyInitialization();
            if (_fixedAmount)
            {
                return Translator.drugStringTranslate("Bolus");
            }
            return _amount.unit.ToString();
        }
        public double getAmountIncrement() { lazyInitialization(); return _amountIncrement; }
        public double getDoseIncrement() { lazyInitialization(); return _doseIncrement; }

        public int getDoseDecimals() { lazyInitialization(); return _doseDecimals; }
        public int getAmountDecimals() { lazyInitialization(); return _amountDecimals; }

        /// <summary>
        /// Maps some picture values onto others, and treats every enum value from FOCUS_MARKER_LT
        /// to FOCUS_MARKER_RAP as a plain marker.
        /// </summary>
        private FocusPictureType fixNewPictures(FocusPictureType ft)
        {
            if (ft == FocusPictureType.FOCUS_PARAMEDIC_EPINEPHRINE) return FocusPictureType.FOCUS_DRUG_VIAL;
            if (ft == FocusPictureType.FOCUS_UNIT_P) return FocusPictureType.FOCUS_UNIT_ADIUM;
            if (ft >= FocusPictureType.FOCUS_MARKER_LT && ft <= FocusPictureType.FOCUS_MARKER_RAP) return FocusPictureType.FOCUS_MARKER;
            return ft;
        }

        /// <summary>
        /// Repeats the default amount calculation on the raw record, deciding volume by the dose
        /// unit alone. It returns true only when the result is a volume compatible with millilitres
        /// whose value does not change on conversion to millilitres. The comparison uses exact
        /// floating-point equality.
        /// </summary>
        private bool isASpecialCase(DrugAdminInfo inf)
        {
            UnitValue tmp = inf.defaultValue;
            UnitValue amount;
            if (tmp.unit.unitIsVolume())
            {
                amount = tmp.mul(inf.concentrationValue);
            }
            else
            {
                amount = tmp.div(inf.concentrationValue);
            }

            if (amount.unit.unitIsVolume())
            {
                double val = amount.value;
                Unit newUnit = new Unit(new UnitElement(UnitTypeEnum.UNIT_L, UnitPrefix.MILLI, 1));
                if (amount.unit.compatibleWith(newUnit) && (amount.convertTo(newUnit).value == val))
                {
                    return true;
                }
            }
            return false;
        }

        private void processDrugAdminInfo(DrugAdminInfo inf)
        {
            inf.picture = fixNewPictures(inf.picture);

            // Safegard against zero picture
            if (inf.picture == FocusPictureType.FOCUS_NONE)
            {
                inf.picture = FocusPictureType.FOCUS_VIAL;
                ClientWarningManager.get().reportTrace("Error in Drug class. Zero picture, replace with vial id " + inf.drugId);
            }

            // Volatile or cap-total drugs without a concentration get zero display decimals in the
            // record; the generic volatile route also needs the syringe picture, while the three
            // named agents do not.
            if (inf.displayDecimals > 0 && inf.concentrationValue.value == 0 &&
                ((inf.adminType == AdminType.ADMIN_ROUTE_VOLATILE && inf.picture == FocusPictureType.FOCUS_SYRINGE) ||
                inf.adminType == AdminType.ADMIN_ROUTE_ENFLURANE || inf.adminType == AdminType.ADMIN_ROUTE_ISOFLURANE || inf.adminType == AdminType.ADMIN_ROUTE_SEVOFLURANE ||
                inf.picture == FocusPictureType.FOCUS_CAP_TOTAL))
            {
                inf.displayDecimals = 0;
            }
        }
    }
}
