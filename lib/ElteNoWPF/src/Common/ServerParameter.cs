using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NetClientLib;
using NetParamLibCS;

namespace ElteNoWPF
{
    /// <summary>
    /// A simulator parameter that a view or manager follows and sets: mirrored by name (009's ParameterMaker) on
    /// the application's parameter list, its value read and written in the parameter's own type. Until the
    /// simulator has the parameter (or before connecting) it reads as the default and writes go nowhere.
    /// </summary>
    public class ServerParameter
    {
        /// <summary>The list the application's parameters are subscribed on ("CL"; another application names its own).</summary>
        public static string ListName { get; set; } = "CL";

        private Parameter parameter;

        public ServerParameter(string name, ParameterType type = ParameterType.Doc)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public ParameterType Type { get; }

        /// <summary>The value changed on the simulator (or a doc event was triggered).</summary>
        public event EventHandler Changed;

        public bool IsConnected => parameter != null;

        /// <summary>Mirrors the parameter (again, after a reconnection); false when the simulator doesn't have it.</summary>
        public bool Connect()
        {
            var mirrored = ParameterMaker.sGet().createServerMirrorParameter(ListName, Name, Type);
            if (mirrored != parameter)
            {
                if (parameter != null)
                    parameter.paramValueChanged -= OnChanged;
                parameter = mirrored;
                if (parameter != null)
                    parameter.paramValueChanged += OnChanged;
            }
            return parameter != null;
        }

        private void OnChanged(object sender, EventArgs e)
        {
            Changed?.Invoke(this, e);
        }

        /// <summary>The value in the parameter's type (bool, int, double or string); null when not mirrored.</summary>
        public object Value
        {
            get
            {
                switch (parameter)
                {
                    case ParameterDocValue<bool> p: return p.paramValue;
                    case ParameterDocValue<int> p: return p.paramValue;
                    case ParameterDocValue<double> p: return p.paramValue;
                    case ParameterDocValue<string> p: return p.paramValue;
                    case ParameterVariableInteger p: return p.paramValue;
                    case ParameterVariableDouble p: return p.paramValue;
                    case ParameterVariableEnum p: return p.paramValue;
                    case null: return null;
                    default: return parameter.paramValue;
                }
            }
            set
            {
                var c = CultureInfo.InvariantCulture;
                switch (parameter)
                {
                    case ParameterDocValue<bool> p: p.paramValue = value is string s ? s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(value, c); break;
                    case ParameterDocValue<int> p: p.paramValue = Convert.ToInt32(value, c); break;
                    case ParameterDocValue<double> p: p.paramValue = Convert.ToDouble(value, c); break;
                    case ParameterDocValue<string> p: p.paramValue = Convert.ToString(value, c); break;
                    case ParameterVariableInteger p: p.paramValue = Convert.ToInt32(value, c); break;
                    case ParameterVariableDouble p: p.paramValue = Convert.ToDouble(value, c); break;
                    case ParameterVariableEnum p: p.paramValue = Convert.ToInt32(value, c); break;
                    case null: break;
                    default: parameter.paramValue = Convert.ToString(value, c); break;
                }
            }
        }

        public bool Bool
        {
            get
            {
                var v = Value;
                return v is bool b ? b : v is string s ? s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase) : v != null && Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
            }
            set { Value = parameter is ParameterDocValue<bool> || parameter is ParameterDocValue<string> ? (object)value : value ? 1 : 0; }
        }

        public int Int
        {
            get
            {
                var v = Value;
                return v is bool b ? (b ? 1 : 0) : v is string s ? (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0) : v == null ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture);
            }
            set { Value = parameter is ParameterDocValue<bool> ? (object)(value != 0) : value; }
        }

        public double Double
        {
            get
            {
                var v = Value;
                return v is bool b ? (b ? 1 : 0) : v is string s ? (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0) : v == null ? 0 : Convert.ToDouble(v, CultureInfo.InvariantCulture);
            }
            set { Value = parameter is ParameterDocValue<int> || parameter is ParameterVariableInteger || parameter is ParameterVariableEnum ? (object)(int)Math.Round(value) : value; }
        }

        public string Text
        {
            get { return Convert.ToString(Value, CultureInfo.InvariantCulture) ?? ""; }
            set { Value = value; }
        }

        /// <summary>The items of a list the simulator names (';' between them; "-" while it doesn't know them yet).</summary>
        public List<string> Items
        {
            get { return Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0 && s != "-").ToList(); }
        }

        /// <summary>Triggers a doc event (or turns a bool event parameter over).</summary>
        public void Trigger()
        {
            switch (parameter)
            {
                case ParameterDocEvent p: p.TriggerEvent(this, EventArgs.Empty); break;
                case ParameterDocEventBool p: p.TriggerEvent(this, EventArgs.Empty); break;
                case ParameterDocValue<bool> p: p.paramValue = !p.paramValue; break;
            }
        }
    }
}
