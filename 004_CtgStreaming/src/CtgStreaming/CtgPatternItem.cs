/*
 * Holds one set of named numeric parameters as doubles. It offers insert-or-replace and
 * insert-only writes, plus lookups that return values narrowed to float.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CtgStreaming
{
    class CtgPatternItem
    {
        private Dictionary<string, double> _parameters = null;
        public CtgPatternItem()
        {
            _parameters = new Dictionary<string, double>();
        }

        public Dictionary<string, double> Parameters { get { return _parameters; } }

        /// <summary>
        /// Keeps any existing entry, so defaults can be laid under values that are already set.
        /// </summary>
        public void AddValueIfNotExists(string id, double value)
        {
            if (!_parameters.ContainsKey(id))
                _parameters[id] = value;
        }

        public void AddValue(string id, double value)
        {
            _parameters[id] = value;
        }

        public void ClearParameters()
        {
            _parameters.Clear();
        }
        public int ParameterCount
        {
            get { return _parameters.Count; }
        }


        /// <summary>
        /// Reads by position in the dictionary's enumeration order via ElementAt, which walks from
        /// the start on each call. Returns false for an out-of-range index.
        /// </summary>
        public bool ParameterAt(int index, ref double value)
        {
            if ((index < ParameterCount) && (index >= 0))
            {
                value = _parameters.ElementAt(index).Value;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Throwing form for callers that expect the key to exist; the bool form below reports a
        /// missing key instead.
        /// </summary>
        public float GetValue(string id)
        {
            float value = 0;

            if (!GetValue(id, ref value))
                throw new ArgumentException("Unknown parameter");

            return value;
        }

        public bool GetValue(string id, ref float value)
        {
            if (_parameters.ContainsKey(id))
            {
                value = (float)_parameters[id];
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
